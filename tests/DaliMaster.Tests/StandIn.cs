using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace DaliMaster.Tests
{
    /// <summary>
    /// Runs the adapter stand-in in a device folder of this test's own, which the HID
    /// replacements are pointed at.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "dali-test-" + Guid.NewGuid().ToString("N"));
        Process process;

        public StandIn(string gear)
        {
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("HID_DEVICE_DIR", folder);
            Start(gear);
        }

        /// <summary>
        /// Starts it with the given gear, TYPE[@ADDRESS] each, and waits for its device file.
        /// </summary>
        public void Start(string gear)
        {
            string device = Path.Combine(folder, "dalimaster");
            File.Delete(device);
            ProcessStartInfo info = new ProcessStartInfo("mono", "DaliMasterStandIn.exe " + gear);
            info.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.EnvironmentVariables["HID_DEVICE_DIR"] = folder;
            process = Process.Start(info);
            process.OutputDataReceived += delegate { };
            process.BeginOutputReadLine();
            for (int wait = 0; !File.Exists(device) && wait < 100; wait++)
            {
                Thread.Sleep(100);
            }
        }

        public void Stop()
        {
            process.Kill();
            process.WaitForExit();
        }

        public void Dispose()
        {
            if (!process.HasExited) Stop();
        }
    }
}
