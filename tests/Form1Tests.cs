/*
 * Exercises Form1 and DeviceMemoryInfo through xUnit. Each test points DeviceMemoryInfo's static
 * DirectoryName at a fresh temporary folder, which the constructor creates and Dispose removes.
 * Form tests show the form or click its buttons through CloseMessageBox, which closes any message
 * box raised and returns its caption and text, so a test can tell a failed load from a clean one.
 * Labels and the progress bar are looked up by name inside grpStorage and compared with sizes read
 * from DeviceMemoryInfo and converted by MegaBytes. The remaining tests read DeviceMemoryInfo
 * directly: its counts, its empty-name default, its error on a bad path and its storage-card
 * check.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace GetStorageCard.Tests
{
    /// <summary>
    /// One class, so that no two tests share DeviceMemoryInfo's static volume at once. Each test
    /// starts on a folder of its own as the volume.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Each test gets its own temporary folder, and the GUID suffix keeps folders from
        /// different tests and runs apart.
        /// </summary>
        private readonly string volume;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test begins with DirectoryName on
        /// its own just-created folder; tests that need another path set it after this.
        /// </summary>
        public Form1Tests()
        {
            volume = Path.Combine(Path.GetTempPath(), "MemorySpaceView" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(volume);
            DeviceMemoryInfo.DirectoryName = volume;
        }

        /// <summary>
        /// Deletes recursively, so files a test writes inside the folder, such as
        /// MissingVolumeThrows' file, are removed with it.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(volume, true);
        }

        /// <summary>
        /// Runs the action and closes the message box that it shows; returns the box's caption and
        /// text, or null when it showed none.
        /// </summary>
        private static string[] CloseMessageBox(Action action)
        {
            string[] box = null;
            using (Timer timer = new Timer())
            {
                // This is a Windows Forms timer, so Tick runs on the UI thread; it still fires
                // while action is blocked, because the modal message box pumps messages.
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            // Mono's message box keeps its text in this field.
                            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                            box = new string[] { form.Text, (string)text.GetValue(form) };
                            form.Close();
                            break;
                        }
                    }
                };
                timer.Start();
                action();
            }
            // Null means no box appeared while action ran; leaving the using block disposes the
            // timer, which stops any further ticks.
            return box;
        }

        /// <summary>
        /// Converts bytes to megabytes rounded to two places, e.g. 1572864 gives 1.5; expected
        /// label text is built from this, so it must format as the form's labels do.
        /// </summary>
        private static double MegaBytes(long bytes)
        {
            return Math.Round(bytes / 1048576.0, 2);
        }

        [Fact]
        public void LoadShowsTheVolumesFreePercentageTotalAndUsedSize()
        {
            using (Form1 form = new Form1())
            {
                // Loading a folder that exists must raise no error box.
                Assert.Null(CloseMessageBox(form.Show));
                Control group = form.Controls["grpStorage"];
                long total = DeviceMemoryInfo.TotalBytes;
                long free = DeviceMemoryInfo.FreeBytesAvailable;

                Assert.Equal("Memory Space View", group.Text);
                Assert.Equal("TotalStorage : " + MegaBytes(total) + " MB", group.Controls["lblTotal"].Text);
                Match used = Regex.Match(group.Controls["lblUsed"].Text, "^Used Size : (.+) MB$");
                Assert.True(used.Success);
                // The free space may move a little between the form's reads and these.
                Assert.InRange(double.Parse(used.Groups[1].Value), MegaBytes(total - free) - 16, MegaBytes(total - free) + 16);
                // Free space as a whole percentage with one point of slack either way, e.g. free
                // 30 of total 120 gives 25, so 24 to 26 passes.
                Assert.InRange(((ProgressBar)group.Controls["progressBar21"]).Value, free * 100 / total - 1, free * 100 / total + 1);
            }
        }

        [Fact]
        public void RefreshButtonFillsTheLabelsAfterAFailedLoad()
        {
            // A folder that does not exist makes the load fail, so the form shows an Error box and
            // the labels keep their designer text label2.
            DeviceMemoryInfo.DirectoryName = Path.Combine(volume, "missing");
            using (Form1 form = new Form1())
            {
                Assert.Equal("Error", CloseMessageBox(form.Show)[0]);
                Control group = form.Controls["grpStorage"];
                Assert.Equal("label2", group.Controls["lblTotal"].Text);
                Assert.Equal("label2", group.Controls["lblUsed"].Text);

                // Points back at the real folder before the click, so the button's fresh read
                // succeeds and shows no box.
                DeviceMemoryInfo.DirectoryName = volume;
                Assert.Null(CloseMessageBox(((Button)group.Controls["button21"]).PerformClick));
                Assert.Equal("TotalStorage : " + MegaBytes(DeviceMemoryInfo.TotalBytes) + " MB", group.Controls["lblTotal"].Text);
                Assert.StartsWith("Used Size : ", group.Controls["lblUsed"].Text);
            }
        }

        [Fact]
        public void DisplayButtonShowsTheRawCounts()
        {
            using (Form1 form = new Form1())
            {
                Assert.Null(CloseMessageBox(form.Show));
                string[] box = CloseMessageBox(((Button)form.Controls["btnDisplay"]).PerformClick);

                Assert.Equal("for Windows", box[0]);
                // The box text is two numbers with no space before the total, and the total must
                // equal TotalBytes exactly.
                Assert.Matches("^[0-9]+ Total free:[0-9]+ Total bytes" + DeviceMemoryInfo.TotalBytes + "$", box[1]);
            }
        }

        [Fact]
        public void LoadOfAVolumeWithNoSizeShowsTheDivisionError()
        {
            // The test expects this path to report a total of zero, so the form's percentage
            // divides by zero and that exception's message becomes the box text.
            DeviceMemoryInfo.DirectoryName = @"\proc";
            using (Form1 form = new Form1())
            {
                string[] box = CloseMessageBox(form.Show);

                Assert.Equal(new string[] { "Error", new DivideByZeroException().Message }, box);
                Assert.Equal("label2", form.Controls["grpStorage"].Controls["lblTotal"].Text);
                Assert.Equal("label2", form.Controls["grpStorage"].Controls["lblUsed"].Text);
            }
        }

        [Fact]
        public void NamedVolumeHasItsThreeCounts()
        {
            long freeBytesAvailable = DeviceMemoryInfo.FreeBytesAvailable;
            long totalFreeBytes = DeviceMemoryInfo.TotalFreeBytes;
            long totalBytes = DeviceMemoryInfo.TotalBytes;

            Assert.True(totalBytes > 0);
            // Expected order: zero, then bytes free to the caller, then total free bytes, then
            // total bytes.
            Assert.InRange(freeBytesAvailable, 0, totalFreeBytes);
            Assert.InRange(totalFreeBytes, freeBytesAvailable, totalBytes);
        }

        [Fact]
        public void EmptyNameReadsTheWindowsVolume()
        {
            // An empty name makes DeviceMemoryInfo fall back to \Windows, and the property then
            // reads back that path.
            DeviceMemoryInfo.DirectoryName = string.Empty;

            Assert.True(DeviceMemoryInfo.TotalBytes > 0);
            Assert.Equal(@"\Windows", DeviceMemoryInfo.DirectoryName);
        }

        [Fact]
        public void MissingVolumeThrows()
        {
            // A folder under a file: the call fails with ENOTDIR (20), which no other call of the
            // test leaves behind, so only the failed call's own error can give it.
            string file = Path.Combine(volume, "file");
            File.WriteAllText(file, string.Empty);
            DeviceMemoryInfo.DirectoryName = Path.Combine(file, "missing");

            Win32Exception exception = Assert.Throws<Win32Exception>(() => DeviceMemoryInfo.TotalBytes);
            Assert.Equal(20, exception.NativeErrorCode);
        }

        [Fact]
        public void NoStorageCardOnThisMachine()
        {
            // The test machine is expected to have no storage card.
            Assert.False(DeviceMemoryInfo.HasStorageCardPresent);
        }
    }
}
