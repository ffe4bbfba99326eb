// Replacement of the Windows device management wrapper that the window calls, for machines
// without Windows: it lists the device files in HID_DEVICE_DIR (see FileIO) and watches one of
// them, posting WM_DEVICECHANGE to the window as Windows does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace GenericHid
{
    sealed class DeviceManagement
    {
        public const Int32 WmDevicechange = 0x219;
        public const Int32 DbtDeviceArrival = 0x8000;
        public const Int32 DbtDeviceRemovecomplete = 0x8004;

        private static List<string> watched = new List<string>();

        /// <summary>
        /// Fills devicePathName with the paths of the devices present, in name order.
        /// </summary>
        public Boolean FindDeviceFromGuid(Guid myGuid, ref String[] devicePathName)
        {
            Int32 index = 0;
            if (Directory.Exists(FileIO.DeviceDirectory))
            {
                string[] files = Directory.GetFiles(FileIO.DeviceDirectory);
                Array.Sort(files);
                foreach (string file in files)
                {
                    // A name starting with a dot is a device file still being written.
                    if (index < devicePathName.Length && !Path.GetFileName(file).StartsWith(".") && FileIO.IsPresent(file))
                    {
                        devicePathName[index++] = file;
                    }
                }
            }
            return index > 0;
        }

        /// <summary>
        /// Watches the device from a background thread and delivers its removal and arrival to the
        /// window's WndProc on the window's thread, the device path in LParam. A device already
        /// watched for the window is not watched twice.
        /// </summary>
        public Boolean RegisterForDeviceNotifications(String devicePathName, IntPtr formHandle, Guid classGuid, ref IntPtr deviceNotificationHandle)
        {
            Control form = Control.FromHandle(formHandle);
            if (form == null) return false;
            lock (watched)
            {
                string key = devicePathName + "|" + formHandle;
                if (!watched.Contains(key))
                {
                    watched.Add(key);
                    Thread watcher = new Thread(delegate () { Watch(devicePathName, form); });
                    watcher.IsBackground = true;
                    watcher.Start();
                }
                deviceNotificationHandle = new IntPtr(watched.IndexOf(key) + 1);
            }
            return true;
        }

        private static void Watch(string devicePathName, Control form)
        {
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            bool present = FileIO.IsPresent(devicePathName);
            while (!form.IsDisposed)
            {
                Thread.Sleep(200);
                if (FileIO.IsPresent(devicePathName) == present) continue;
                present = !present;
                IntPtr wParam = new IntPtr(present ? DbtDeviceArrival : DbtDeviceRemovecomplete);
                try
                {
                    form.BeginInvoke(new MethodInvoker(delegate ()
                    {
                        IntPtr lParam = Marshal.StringToHGlobalUni(devicePathName);
                        try
                        {
                            wndProc.Invoke(form, new object[] { Message.Create(form.Handle, WmDevicechange, wParam, lParam) });
                        }
                        finally
                        {
                            Marshal.FreeHGlobal(lParam);
                        }
                    }));
                }
                catch (InvalidOperationException)
                {
                    return;
                }
            }
        }

        public Boolean DeviceNameMatch(Message m, String mydevicePathName)
        {
            return mydevicePathName != null &&
                String.Compare(Marshal.PtrToStringUni(m.LParam), mydevicePathName, StringComparison.OrdinalIgnoreCase) == 0;
        }
    }
}
