// Replacement of the Windows file API wrapper that the window calls, for machines without
// Windows: a "device" is a key=value file in the folder named by HID_DEVICE_DIR (default
// /tmp/hid-devices), and CreateFile opens the terminal (tty) that file names.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32.SafeHandles;

namespace GenericHid
{
    sealed class FileIO
    {
        public const UInt32 FILE_SHARE_READ = 1;
        public const UInt32 FILE_SHARE_WRITE = 2;
        public const UInt32 GENERIC_READ = 0x80000000;
        public const UInt32 GENERIC_WRITE = 0x40000000;
        public const UInt32 OPEN_EXISTING = 3;

        /// <summary>
        /// Mono accepts in a FileStream only handles it opened itself, and a stream that is no
        /// longer reachable closes its handle when finalized, so each opened stream is kept here
        /// with the device file it came from until its handle is closed.
        /// </summary>
        private static Dictionary<SafeFileHandle, KeyValuePair<FileStream, string>> opened =
            new Dictionary<SafeFileHandle, KeyValuePair<FileStream, string>>();

        public static string DeviceDirectory
        {
            get { return Environment.GetEnvironmentVariable("HID_DEVICE_DIR") ?? "/tmp/hid-devices"; }
        }

        /// <summary>
        /// Opens the tty of the device file; a null, absent or unopenable device gives an invalid
        /// handle.
        /// </summary>
        public static SafeFileHandle CreateFile(string lpFileName, UInt32 dwDesiredAccess, UInt32 dwShareMode,
            IntPtr lpSecurityAttributes, UInt32 dwCreationDisposition, UInt32 dwFlagsAndAttributes, UInt32 hTemplateFile)
        {
            lock (opened)
            {
                foreach (SafeFileHandle handle in new List<SafeFileHandle>(opened.Keys))
                {
                    if (handle.IsClosed) opened.Remove(handle);
                }
                try
                {
                    FileStream stream = new FileStream(ReadDeviceFile(lpFileName)["tty"], FileMode.Open,
                        FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                    opened[stream.SafeFileHandle] = new KeyValuePair<FileStream, string>(stream, lpFileName);
                    return stream.SafeFileHandle;
                }
                catch (Exception)
                {
                    return new SafeFileHandle(new IntPtr(-1), true);
                }
            }
        }

        /// <summary>
        /// The device file the handle was opened on, or null.
        /// </summary>
        public static string DevicePathOf(SafeFileHandle handle)
        {
            lock (opened)
            {
                KeyValuePair<FileStream, string> entry;
                return opened.TryGetValue(handle, out entry) ? entry.Value : null;
            }
        }

        /// <summary>
        /// The key=value lines of a device file; it throws when the file or its tty is missing.
        /// </summary>
        public static Dictionary<string, string> ReadDeviceFile(string path)
        {
            Dictionary<string, string> keys = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(path))
            {
                int split = line.IndexOf('=');
                if (split > 0) keys[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
            }
            if (!keys.ContainsKey("tty") || !File.Exists(keys["tty"])) throw new FileNotFoundException("No tty", path);
            return keys;
        }

        public static bool IsPresent(string path)
        {
            try
            {
                ReadDeviceFile(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
