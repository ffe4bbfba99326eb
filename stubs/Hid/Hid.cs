// Replacement of the Windows HID API wrapper that the window calls, for machines without
// Windows: it answers from the device files in HID_DEVICE_DIR (see FileIO).
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace GenericHid
{
    sealed class Hid
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct HIDD_ATTRIBUTES
        {
            public Int32 Size;
            public UInt16 VendorID;
            public UInt16 ProductID;
        }

        public struct HIDP_CAPS
        {
            public Int16 Usage;
            public Int16 UsagePage;
            public Int16 InputReportByteLength;
            public Int16 OutputReportByteLength;
        }

        public HIDD_ATTRIBUTES DeviceAttributes;
        public HIDP_CAPS Capabilities;

        /// <summary>
        /// The folder holds only HID devices, so one fixed GUID stands for their class.
        /// </summary>
        public static void HidD_GetHidGuid(ref Guid HidGuid)
        {
            HidGuid = new Guid("4d1e55b2-f16f-11cf-88cb-001111000030");
        }

        public static Boolean HidD_GetAttributes(SafeFileHandle HidDeviceObject, ref HIDD_ATTRIBUTES Attributes)
        {
            try
            {
                var keys = FileIO.ReadDeviceFile(FileIO.DevicePathOf(HidDeviceObject));
                Attributes.VendorID = UInt16.Parse(keys["vendor"], NumberStyles.HexNumber);
                Attributes.ProductID = UInt16.Parse(keys["product"], NumberStyles.HexNumber);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public HIDP_CAPS GetDeviceCapabilities(SafeFileHandle hidHandle)
        {
            HIDP_CAPS capabilities = new HIDP_CAPS();
            try
            {
                var keys = FileIO.ReadDeviceFile(FileIO.DevicePathOf(hidHandle));
                capabilities.UsagePage = (Int16)UInt16.Parse(keys["usagepage"], NumberStyles.HexNumber);
                capabilities.Usage = (Int16)UInt16.Parse(keys["usage"], NumberStyles.HexNumber);
                capabilities.InputReportByteLength = Int16.Parse(keys["inputlength"]);
                capabilities.OutputReportByteLength = Int16.Parse(keys["outputlength"]);
            }
            catch (Exception)
            {
            }
            return capabilities;
        }

        /// <summary>
        /// Names the generic desktop mouse and keyboard usages, the ones a system keeps for itself.
        /// </summary>
        public string GetHidUsage(HIDP_CAPS MyCapabilities)
        {
            Int32 usage = MyCapabilities.UsagePage * 256 + MyCapabilities.Usage;
            if (usage == 0x102) return "mouse";
            if (usage == 0x106) return "keyboard";
            return usage.ToString("X");
        }

        /// <summary>
        /// A tty queues input bytes, not reports, so the device buffers no report of its own.
        /// </summary>
        public Boolean GetNumberOfInputBuffers(SafeFileHandle hidDeviceObject, ref Int32 numberOfInputBuffers)
        {
            numberOfInputBuffers = 0;
            return !hidDeviceObject.IsInvalid;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int tcflush(int fd, int queue_selector);

        /// <summary>
        /// Discards unread input of the tty; Mono's file handle is the file descriptor.
        /// </summary>
        public Boolean FlushQueue(SafeFileHandle hidHandle)
        {
            return tcflush(hidHandle.DangerousGetHandle().ToInt32(), 0) == 0;
        }
    }
}
