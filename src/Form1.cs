/*
 * Shows storage figures from DeviceMemoryInfo. On load it sets the progress bar to a 0 to 100
 * percentage and fills it and the two labels, and the R button repeats that refresh. Both Display
 * buttons show the raw byte counts in a message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OpenNETCF.Windows.Forms;


namespace GetStorageCard
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            MessageBox.Show(DeviceMemoryInfo.FreeBytesAvailable.ToString()+" Total free:"+DeviceMemoryInfo.TotalFreeBytes +" Total bytes"+DeviceMemoryInfo.TotalBytes, "for Windows");
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            grpStorage.Text = "Memory Space View";

            progressBar21.Maximum = 100;
            progressBar21.Minimum = 0;
            progressBar21.DrawStyle = DrawStyle.Blocks;

            DisplayMemoryStatus();
        }

        #region Method of the device status, the mandatory update
        private void DisplayMemoryStatus()
        {
            try
            {
                // The free percentage uses integer division, so 30 MB free of 120 MB gives 25. A
                // TotalBytes of zero throws DivideByZeroException, which is caught below.
                long percent = Math.Abs((DeviceMemoryInfo.FreeBytesAvailable * 100) / DeviceMemoryInfo.TotalBytes);
                progressBar21.Value = (int)percent;
                // Bytes are divided by 1048576 (2^20) and rounded to two places, so 52428800 bytes
                // shows as 50.
                double StorageCapacity = Math.Round(DeviceMemoryInfo.TotalBytes / 1048576.0, 2);
                lblTotal.Text = "TotalStorage : " + StorageCapacity.ToString() +" MB";
                // Used size subtracts the bytes available to the caller, not TotalFreeBytes.
                long usedSize = DeviceMemoryInfo.TotalBytes - DeviceMemoryInfo.FreeBytesAvailable;
                double usedMB = Math.Round(usedSize / 1048576.0, 2);
                lblUsed.Text = "Used Size : " + usedMB.ToString() + " MB";
            }
            catch (DivideByZeroException dx)
            {
                MessageBox.Show(dx.Message, "Error");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }
        #endregion

        private void button21_Click(object sender, EventArgs e)
        {
            DisplayMemoryStatus();
        }

    }
}
