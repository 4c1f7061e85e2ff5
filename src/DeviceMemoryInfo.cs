/*
 * Reports free and total space on a device volume through the Windows CE GetDiskFreeSpaceEx export
 * in coredll, and checks for a storage card by scanning the root folder. Each read of
 * FreeBytesAvailable, TotalBytes or TotalFreeBytes first runs GetStorageSize. That method queries
 * the volume named by the shared DirectoryName and caches all three counts in static fields, and
 * the getter then returns one of them. DirectoryName may be set beforehand. All state is static,
 * so every caller shares one path and the latest figures.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.IO;

namespace GetStorageCard
{
    public class DeviceMemoryInfo
    {
        /// <summary>
        /// Receives the three counts by ref from the native call; they are copied into the static
        /// fields only after success, so a failed call leaves the cached values unchanged.
        /// </summary>
        struct DiskFreeSpace
        {
            public long FreeBytesAvailable;
            public long TotalBytes;
            public long TotalFreeBytes;
        }

        private static long freeBytesAvailable = 0;
        private static long totalBytes = 0;
        private static long totalFreeBytes = 0;
        private static string directoryName = string.Empty;

        /// <summary>
        /// GetDiskFreeSpaceEx lives in coredll on Windows CE.
        /// </summary>
        [DllImport("coredll", SetLastError = true)]
        static extern bool GetDiskFreeSpaceEx(string directoryName, ref long freeBytesAvailable, ref long totalBytes, ref long totalFreeBytes);

        /// <summary>
        /// Detecting the existence of the storage card
        /// </summary>
        public static bool HasStorageCardPresent
        {
            get
            {
                return IsStorageCard();
            }
        }

        /// <summary>
        /// Gets the avaliable space on the volume.
        /// </summary>
        public static long FreeBytesAvailable
        {
            get
            {
                GetStorageSize();
                return freeBytesAvailable;
            }
        }
        /// <summary>
        /// Gets the size of the volume.
        /// </summary>
        public static long TotalBytes
        {
            get
            {
                GetStorageSize();
                return totalBytes;
            }
        }
        /// <summary>
        /// Gets the free space on the volume.
        /// </summary>
        public static long TotalFreeBytes
        {
            get
            {
                GetStorageSize();
                return totalFreeBytes;
            }
        }
        /// <summary>
        /// Gets or sets the name of the directory to enumerate for free space.
        /// Either storage card path("SDMMC Disk") or ROM path("\\Windows") .
        /// </summary>
        public static string DirectoryName
        {
            get
            {
                return directoryName;
            }
            set
            {
                directoryName = value;
            }
        }

        private static void GetStorageSize()
        {
            DiskFreeSpace dfs;

            dfs = new DiskFreeSpace();

            // A null or empty path is replaced by \Windows and stored back, so the DirectoryName
            // getter returns \Windows after the first query.
            if (string.IsNullOrEmpty(directoryName))
            {
                directoryName = @"\Windows";
            }

            bool success = GetDiskFreeSpaceEx(directoryName,
                        ref dfs.FreeBytesAvailable,
                        ref dfs.TotalBytes,
                        ref dfs.TotalFreeBytes);

            // SetLastError lets GetLastWin32Error report the native error code, and the
            // Win32Exception propagates to whoever read the property.
            if (!success)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error(), "Error retrieving free disk space");
            }

            freeBytesAvailable = dfs.FreeBytesAvailable;
            totalBytes = dfs.TotalBytes;
            totalFreeBytes = dfs.TotalFreeBytes;

        }

        private static bool IsStorageCard()
        {
            bool storageCardPresent = false;
            DirectoryInfo directory = new DirectoryInfo(@"\");
            foreach (DirectoryInfo tempDirectory in directory.GetDirectories())
            {
                // This is an equality test, not a flag test: only a root folder whose attributes
                // are exactly Directory plus Temporary counts as a card. The first match ends the
                // scan, and an empty root returns false.
                if (tempDirectory.Attributes == (FileAttributes.Directory | FileAttributes.Temporary))
                {
                    storageCardPresent = true;
                    break;
                }
                else
                {
                    storageCardPresent = false;
                }
            }
            return storageCardPresent;
        }
    }
}
