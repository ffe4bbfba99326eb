// Stand-in for the USB HID DALI master adapter and the DALI control gear on its bus
// (not the real device): it serves the adapter's reports on a pseudo-terminal.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Mono.Unix;
using Mono.Unix.Native;

namespace DaliMasterStandIn
{
    internal class Gear
    {
        public byte DeviceType;
        public byte ShortAddress = 0xFF;
        public ushort Groups;
        public byte Level;
        public byte Dtr;
        public int RandomAddress = 0xFFFFFF;
        public int SearchAddress = 0xFFFFFF;
        public bool Initialised;
        public bool Withdrawn;

        public bool Found
        {
            get { return Initialised && RandomAddress == SearchAddress; }
        }
    }

    internal static class Program
    {
        private const int O_RDWR = 2;
        private const int O_NOCTTY = 0x100;
        private const int EINTR = 4;
        private const byte Yes = 0xFF;

        [DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] private static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc", SetLastError = true)] private static extern int tcsetattr(int fd, int actions, byte[] termios);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern int rename(string from, string to);

        private static readonly List<Gear> bus = new List<Gear>();
        private static readonly Random random = new Random();
        private static readonly object exitLock = new object();
        private static string deviceFile;
        private static int master = -1;
        private static int slave = -1;

        private static int Main(string[] args)
        {
            Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
            if (!ParseGear(args))
            {
                Console.WriteLine("usage: DaliMasterStandIn.exe [TYPE[@ADDRESS]]...  (TYPE 0..255, ADDRESS 0..63)");
                return 2;
            }

            string folder = Environment.GetEnvironmentVariable("HID_DEVICE_DIR");
            if (string.IsNullOrEmpty(folder))
            {
                folder = "/tmp/hid-devices";
            }
            Directory.CreateDirectory(folder);
            // Ctrl+C (SIGINT) and SIGTERM: remove the device file and end at once.
            var signals = new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) };
            string tty = OpenTerminal();
            deviceFile = Path.Combine(folder, "dalimaster");
            WriteDeviceFile(tty);

            AppDomain.CurrentDomain.ProcessExit += (sender, e) => RemoveDeviceFile();
            var reader = new Thread(ReadFrames) { IsBackground = true };
            reader.Start();

            Console.WriteLine("DALI master stand-in on {0}, device file {1}", tty, deviceFile);
            foreach (Gear g in bus)
            {
                Console.WriteLine("gear: device type {0}, short address {1}", g.DeviceType,
                    g.ShortAddress == 0xFF ? "none" : g.ShortAddress.ToString());
            }

            UnixSignal.WaitAny(signals);
            Quit(0);
            return 0;
        }

        private static bool ParseGear(string[] args)
        {
            if (args.Length == 0)
            {
                for (int i = 0; i < 3; i++)
                {
                    bus.Add(new Gear { DeviceType = 6 });
                }
                return true;
            }
            foreach (string arg in args)
            {
                string[] parts = arg.Split('@');
                byte type, address = 0xFF;
                if (parts.Length > 2 || !byte.TryParse(parts[0], out type)
                    || (parts.Length == 2 && (!byte.TryParse(parts[1], out address) || address > 63)))
                {
                    return false;
                }
                bus.Add(new Gear { DeviceType = type, ShortAddress = address });
            }
            return true;
        }

        private static string OpenTerminal()
        {
            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
            {
                throw new IOException("cannot open a pseudo-terminal, errno " + Marshal.GetLastWin32Error());
            }
            string tty = Marshal.PtrToStringAnsi(ptsname(master));
            // Keep the slave open too, so the master never sees a hang-up when a client closes it.
            slave = open(tty, O_RDWR | O_NOCTTY);
            var termios = new byte[256];
            if (slave < 0 || tcgetattr(slave, termios) != 0)
            {
                throw new IOException("cannot open " + tty + ", errno " + Marshal.GetLastWin32Error());
            }
            cfmakeraw(termios);
            if (tcsetattr(slave, 0, termios) != 0)
            {
                throw new IOException("cannot set " + tty + " raw, errno " + Marshal.GetLastWin32Error());
            }
            return tty;
        }

        private static void WriteDeviceFile(string tty)
        {
            string temp = Path.Combine(Path.GetDirectoryName(deviceFile), ".dalimaster.tmp");
            File.WriteAllText(temp, "tty=" + tty + "\nvendor=04cc\nproduct=0802\nusagepage=ff00\nusage=0001\n"
                + "inputlength=3\noutputlength=3\n");
            if (rename(temp, deviceFile) != 0)
            {
                throw new IOException("cannot rename " + temp + ", errno " + Marshal.GetLastWin32Error());
            }
        }

        private static void RemoveDeviceFile()
        {
            lock (exitLock)
            {
                if (deviceFile != null && File.Exists(deviceFile))
                {
                    File.Delete(deviceFile);
                }
                deviceFile = null;
            }
        }

        private static void Quit(int code)
        {
            RemoveDeviceFile();
            Console.WriteLine("DALI master stand-in stopped");
            Environment.Exit(code);
        }

        private static void ReadFrames()
        {
            var buffer = new byte[64];
            var frame = new List<byte>();
            while (true)
            {
                long n = read(master, buffer, (IntPtr)buffer.Length).ToInt64();
                if (n < 0 && Marshal.GetLastWin32Error() == EINTR)
                {
                    continue;
                }
                if (n <= 0)
                {
                    Console.WriteLine("read from the pseudo-terminal failed, errno " + Marshal.GetLastWin32Error());
                    Quit(1);
                }
                for (int i = 0; i < n; i++)
                {
                    frame.Add(buffer[i]);
                    if (frame.Count == 3)
                    {
                        HandleFrame(frame[1], frame[2]);
                        frame.Clear();
                    }
                }
            }
        }

        private static void HandleFrame(byte address, byte data)
        {
            string text;
            List<byte> answers = null;
            if (address >= 0xA1 && address <= 0xCB && (address & 1) == 1)
            {
                text = Special(address, data, ref answers);
            }
            else if (address <= 0x9F || address >= 0xFC)
            {
                List<Gear> targets = Select(address);
                string target = DescribeTarget(address);
                if ((address & 1) == 0)
                {
                    if (data != 0xFF)
                    {
                        // The level is set at once and exactly as sent, whereas real gear fades to
                        // it and keeps it within its own minimum and maximum levels.
                        targets.ForEach(g => g.Level = data);
                    }
                    text = "DAPC " + target + ": " + (data == 0xFF ? "mask, no change" : "level " + data);
                }
                else
                {
                    text = Command(targets, data, ref answers) + " " + target;
                }
                if (targets.Count == 0)
                {
                    text += " (no gear)";
                }
            }
            else
            {
                text = "reserved address byte, ignored";
            }

            if (answers != null)
            {
                byte status = 1, answer = 0;
                if (answers.Count > 0)
                {
                    bool same = answers.All(a => a == answers[0]);
                    status = (byte)(same ? 2 : 3);
                    answer = same ? answers[0] : (byte)0;
                }
                text += string.Format(" -> {0} {1:X2}", status, answer);
                var report = new byte[] { 0, status, answer };
                write(master, report, (IntPtr)report.Length);
            }
            Console.WriteLine("{0:X2} {1:X2} {2}", address, data, text);
        }

        private static List<Gear> Select(byte address)
        {
            if (address >= 0xFE)
            {
                return bus.ToList();
            }
            if (address >= 0xFC)
            {
                return bus.Where(g => g.ShortAddress == 0xFF).ToList();
            }
            if (address >= 0x80)
            {
                int group = (address >> 1) & 0x0F;
                return bus.Where(g => (g.Groups & (1 << group)) != 0).ToList();
            }
            return bus.Where(g => g.ShortAddress == address >> 1).ToList();
        }

        private static string DescribeTarget(byte address)
        {
            if (address >= 0xFE)
            {
                return "broadcast";
            }
            if (address >= 0xFC)
            {
                return "broadcast unaddressed";
            }
            if (address >= 0x80)
            {
                return "group " + ((address >> 1) & 0x0F);
            }
            return "short " + (address >> 1);
        }

        private static string Command(List<Gear> targets, byte command, ref List<byte> answers)
        {
            if (command >= 0x90 && command <= 0xC4)
            {
                answers = new List<byte>();
            }
            switch (command)
            {
                case 0x00:
                    targets.ForEach(g => g.Level = 0);
                    return "OFF";
                case 0x05:
                    // A fixed 254 here, whereas real gear goes to its own stored maximum level,
                    // which can be lower.
                    targets.ForEach(g => g.Level = 254);
                    return "RECALL MAX LEVEL";
                // One frame is enough here, whereas real gear only acts on configuration commands
                // such as this one when the same frame arrives twice within 100 ms.
                case 0x80:
                    foreach (Gear g in targets)
                    {
                        if (g.Dtr == 0xFF)
                        {
                            g.ShortAddress = 0xFF;
                        }
                        else if ((g.Dtr & 0x81) == 0x01)
                        {
                            g.ShortAddress = (byte)((g.Dtr >> 1) & 0x3F);
                        }
                    }
                    return "STORE DTR AS SHORT ADDRESS";
                case 0x90:
                    // Only the lamp-on and missing-short-address bits are ever set here, whereas
                    // real gear also reports other status bits, such as a power cycle seen since
                    // start-up.
                    answers.AddRange(targets.Select(g => (byte)((g.Level > 0 ? 0x04 : 0) | (g.ShortAddress == 0xFF ? 0x40 : 0))));
                    return "QUERY STATUS";
                case 0x91:
                    answers.AddRange(targets.Select(g => Yes));
                    return "QUERY CONTROL GEAR";
                case 0x97:
                    // Every gear answers the same fixed 8, unlike real gear, which reports the
                    // version it implements.
                    answers.AddRange(targets.Select(g => (byte)8));
                    return "QUERY VERSION NUMBER";
                case 0x99:
                    answers.AddRange(targets.Select(g => g.DeviceType));
                    return "QUERY DEVICE TYPE";
                case 0xA0:
                    answers.AddRange(targets.Select(g => g.Level));
                    return "QUERY ACTUAL LEVEL";
            }
            if (command >= 0x60 && command <= 0x7F)
            {
                int group = command & 0x0F;
                bool add = command < 0x70;
                foreach (Gear g in targets)
                {
                    g.Groups = (ushort)(add ? g.Groups | (1 << group) : g.Groups & ~(1 << group));
                }
                return (add ? "ADD TO GROUP " : "REMOVE FROM GROUP ") + group;
            }
            // Any command not handled above, such as a scene or up/down command, is only logged
            // here, whereas real gear acts on it.
            return string.Format("ignored command {0:X2}", command);
        }

        private static string Special(byte address, byte data, ref List<byte> answers)
        {
            List<Gear> initialised = bus.Where(g => g.Initialised).ToList();
            List<Gear> found = bus.Where(g => g.Found).ToList();
            switch (address)
            {
                case 0xA1:
                    bus.ForEach(g => { g.Initialised = false; g.Withdrawn = false; });
                    return "TERMINATE";
                case 0xA3:
                    bus.ForEach(g => g.Dtr = data);
                    return "DTR " + data;
                // One frame is enough here, and the initialised state lasts until TERMINATE,
                // whereas real gear needs INITIALISE twice within 100 ms and leaves that state
                // after 15 minutes.
                case 0xA5:
                    List<Gear> chosen = bus.Where(g => data == 0x00 || (data == 0xFF && g.ShortAddress == 0xFF)
                        || ((data & 0x81) == 0x01 && g.ShortAddress == ((data >> 1) & 0x3F))).ToList();
                    chosen.ForEach(g => { g.Initialised = true; g.Withdrawn = false; });
                    return "INITIALISE: " + chosen.Count + " gear initialised";
                case 0xA7:
                    // Real gear also needs RANDOMISE twice within 100 ms before it picks a new
                    // random address, while here one frame is enough.
                    initialised.ForEach(g => g.RandomAddress = random.Next(0x1000000));
                    return "RANDOMISE: " + string.Join(" ", initialised.Select(g => g.RandomAddress.ToString("X6")));
                case 0xA9:
                    answers = bus.Where(g => g.Initialised && !g.Withdrawn && g.RandomAddress <= g.SearchAddress)
                        .Select(g => Yes).ToList();
                    return "COMPARE";
                case 0xAB:
                    found.ForEach(g => g.Withdrawn = true);
                    return "WITHDRAW: " + found.Count + " gear withdrawn";
                case 0xB1:
                case 0xB3:
                case 0xB5:
                    int shift = address == 0xB1 ? 16 : address == 0xB3 ? 8 : 0;
                    bus.ForEach(g => g.SearchAddress = (g.SearchAddress & ~(0xFF << shift)) | (data << shift));
                    return (address == 0xB1 ? "SEARCHADDRH" : address == 0xB3 ? "SEARCHADDRM" : "SEARCHADDRL")
                        + (bus.Count > 0 ? ": " + bus[0].SearchAddress.ToString("X6") : "");
                case 0xB7:
                    if (data == 0xFF || (data & 0x81) == 0x01)
                    {
                        found.ForEach(g => g.ShortAddress = data == 0xFF ? (byte)0xFF : (byte)((data >> 1) & 0x3F));
                    }
                    return "PROGRAM SHORT ADDRESS: " + found.Count + " gear";
                case 0xB9:
                    answers = initialised.Where(g => (data & 0x81) == 0x01 && g.ShortAddress == ((data >> 1) & 0x3F))
                        .Select(g => Yes).ToList();
                    return "VERIFY SHORT ADDRESS " + ((data >> 1) & 0x3F);
                case 0xBB:
                    answers = found.Select(g => g.ShortAddress == 0xFF ? (byte)0xFF : (byte)((g.ShortAddress << 1) | 1)).ToList();
                    return "QUERY SHORT ADDRESS";
            }
            return "special command ignored";
        }
    }
}
