// Stand-in for the OpenNETCF Smart Device Framework's controls (OpenNETCF.Windows.Forms), which
// no registry reached here serves: only what Form1 uses, built on System.Windows.Forms' own
// controls so that they draw and click.
namespace OpenNETCF.Windows.Forms
{
    /// <summary>
    /// How a ProgressBar2 draws its bar.
    /// </summary>
    public enum DrawStyle
    {
        Blocks
    }

    public class GroupBox : System.Windows.Forms.GroupBox
    {
    }

    public class Button2 : System.Windows.Forms.Button
    {
    }

    /// <summary>
    /// Minimum, Maximum and Value come from System.Windows.Forms.ProgressBar.
    /// </summary>
    public class ProgressBar2 : System.Windows.Forms.ProgressBar
    {
        private DrawStyle drawStyle;

        public DrawStyle DrawStyle
        {
            get
            {
                return drawStyle;
            }
            set
            {
                drawStyle = value;
                Style = System.Windows.Forms.ProgressBarStyle.Blocks;
            }
        }
    }
}
