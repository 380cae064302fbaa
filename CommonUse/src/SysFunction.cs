using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace CommonUse
{
    public class SysFunction
    {
        /// <summary>Folder of the running program, without a trailing separator.</summary>
        public static string GetAPPath()
        {
            return Application.StartupPath;
        }

        /// <summary>File name of the running program without its extension.</summary>
        public static string GetAPName()
        {
            return Path.GetFileNameWithoutExtension(Application.ExecutablePath);
        }

        public static string GetAPVersion()
        {
            return Application.ProductVersion;
        }

        /// <summary>Root (drive) of a path, e.g. "C:\" for "C:\a\b.tmp".</summary>
        public static string GetDiscName(string path)
        {
            return Path.GetPathRoot(Path.GetFullPath(path));
        }

        /// <summary>Free bytes on a drive that the current user may use.</summary>
        public static long GetHardDiskFreeSpace(string disc)
        {
            return new DriveInfo(disc).AvailableFreeSpace;
        }

        /// <summary>Folder part of a file path.</summary>
        public static string GetPathName(string file)
        {
            return Path.GetDirectoryName(file);
        }

        /// <summary>Waits ms milliseconds while the UI keeps processing its messages.</summary>
        public static void Delay(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(1);
            }
        }
    }
}
