// Stand-in for the flow-meter devices the toolkit configures (Cerberus, RT50, FIP, MX9000). It is
// not the devices' firmware: it answers each family's serial protocol from a register store seeded
// with in-range defaults, and computes only what the windows read back (live frequency, rate,
// totals, forced outputs, the RT50 clock, bootloader echoes and page checks, the MX9000 "DISP VALS"
// line and linearization string).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace DrasaNex.Stubs
{
    public class SimDevice
    {
        public static readonly string[] Families = { "cerberus", "rt50", "fip", "mx9000" };

        public readonly string Family;
        /// <summary>Register values by address, as the device stores them.</summary>
        public readonly ConcurrentDictionary<int, string> Store = new ConcurrentDictionary<int, string>();
        /// <summary>Every command line received, in order.</summary>
        public readonly ConcurrentQueue<string> Received = new ConcurrentQueue<string>();
        /// <summary>Page numbers whose data passed the CRC check, in the order written.</summary>
        public readonly ConcurrentQueue<int> PagesWritten = new ConcurrentQueue<int>();
        /// <summary>"$" families: ten rows of frequency and k-factor (k-factor -1 is an empty row).</summary>
        public readonly string[,] Table = new string[10, 2];
        /// <summary>MX9000: the linearization rows, frequency then k-factor, 1-based on the wire.</summary>
        public readonly List<string[]> MxTable = new List<string[]>();
        /// <summary>While set, commands are received but not answered, as by a device that hangs.</summary>
        public volatile bool Silent;
        /// <summary>"$" families: a $set of this address is neither stored nor answered, as by a device that refuses it.</summary>
        public volatile int Refused = -1;

        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        // Per gallon, in the order of volume_base: pulses (k-factor), oz, gal, bbl, cc, m^3, mL, L.
        static readonly double[] VolumePerGallon = { double.NaN, 128, 1, 1 / 42.0, 3785.411784, 0.003785411784, 3785.411784, 3.785411784 };
        static readonly double[] SecondsPerTimeBase = { 1, 60, 3600, 86400 };
        // MX9000 total unit names and colours, by the indexes the window sets.
        static readonly string[] MxTotalUnits = { "Gal", "L", "cc", "bbl", "mL", "m^3", "oz", "Pulses", "Custom" };
        static readonly string[] MxColours = { "Green", "Blue", "Red" };

        readonly DateTime started = DateTime.Now;
        DateTime totalFrom, grandTotalFrom;
        TimeSpan clockOffset = TimeSpan.Zero;
        bool allPagesPassed = true;

        public SimDevice(string family)
        {
            Family = family;
            totalFrom = grandTotalFrom = started;
            for (int i = 0; i < 10; i++) { Table[i, 0] = "0"; Table[i, 1] = "-1"; }
            if (family == "mx9000")
            {
                Seed("1=90001234", "2=1", "3=2", "4=1", "17=100.0", "18=50.0", "21=1.0", "22=1.0", "26=0", "27=0",
                     "28=1", "29=1", "30=0", "31=0", "34=2", "35=1", "36=3", "37=2", "38=1.0", "50=2", "52=50", "53=5", "54=1000", "55=5000", "56=10",
                     "57=0", "59=25", "60=2", "61=1000", "62=5000", "63=10", "101=1");
                MxTable.Add(new[] { "1", "51" });
                MxTable.Add(new[] { "2", "51" });
            }
            else
            {
                Seed("0=1.05", "1=DrasaNex", "2=1", "3=2", "4=12345678", "10=2", "11=2", "12=1", "15=1",
                     "41=-1", "42=0", "61=-1", "62=4", "101=100.0", "102=1", "103=100.0",
                     "217=00:11:22:33:44:55", "218=1.02", "251=0000");
                Store[210] = family == "cerberus" ? "3" : "1";
            }
        }

        void Seed(params string[] pairs)
        {
            foreach (string p in pairs)
            {
                string[] kv = p.Split(new[] { '=' }, 2);
                Store[int.Parse(kv[0])] = kv[1];
            }
        }

        public string Value(int address)
        {
            string v;
            return Store.TryGetValue(address, out v) ? v : "0";
        }

        double Number(int address, double fallback = 0)
        {
            double d;
            return double.TryParse(Value(address), NumberStyles.Float, Inv, out d) ? d : fallback;
        }

        int Index(int address, int count)
        {
            int i = (int)Number(address);
            return i >= 0 && i < count ? i : 0;
        }

        static string Format(double d) { return d.ToString("0.00", Inv); }

        int PageSize { get { return Family == "fip" ? 2048 : 128; } }

        /// <summary>Reads commands from input and writes replies to output until input ends.</summary>
        public void Run(Stream input, Stream output)
        {
            StringBuilder line = new StringBuilder();
            bool lastWasCR = false;
            int b;
            while ((b = input.ReadByte()) != -1)
            {
                if (b == '\r' || b == '\n')
                {
                    bool skip = b == '\n' && lastWasCR;
                    lastWasCR = b == '\r';
                    if (skip || line.Length == 0) continue;
                    string command = line.ToString();
                    line.Clear();
                    Received.Enqueue(command);
                    string reply = Handle(command);
                    if (reply != null && !Silent) Write(output, reply);
                    if (reply == "$sotFW") Write(output, ReadPage(input, lastWasCR));
                    continue;
                }
                lastWasCR = false;
                line.Append((char)b);
            }
        }

        static void Write(Stream output, string reply)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(reply + "\n");
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }

        /// <summary>
        /// Reads the raw page that follows "$sotFW" and passes it only when its CRC matches the one
        /// last set on 201. A line ended by CR may still have its LF ahead of the page.
        /// </summary>
        string ReadPage(Stream input, bool lfMayFollow)
        {
            byte[] page = new byte[PageSize];
            int n = 0;
            while (n < page.Length)
            {
                int b = input.ReadByte();
                if (b == -1) return "$Page Write FAIL";
                if (n == 0 && lfMayFollow && b == '\n') { lfMayFollow = false; continue; }
                page[n++] = (byte)b;
            }
            uint expected;
            if (uint.TryParse(Value(201), out expected) && Crc32Mpeg2(page) == expected)
            {
                PagesWritten.Enqueue((int)Number(200));
                return "$Page Write PASS";
            }
            allPagesPassed = false;
            return "$Page Write FAIL";
        }

        /// <summary>CRC-32/MPEG-2: polynomial 0x04C11DB7, initial value 0xFFFFFFFF, MSB first, no final XOR.</summary>
        public static uint Crc32Mpeg2(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte d in data)
            {
                crc ^= (uint)d << 24;
                for (int i = 0; i < 8; i++)
                    crc = (crc & 0x80000000) != 0 ? (crc << 1) ^ 0x04C11DB7 : crc << 1;
            }
            return crc;
        }

        /// <summary>Answers one command line; null when the command awaits no reply.</summary>
        public string Handle(string command)
        {
            return Family == "mx9000" ? HandleMx(command.Trim()) : HandleDollar(command.Trim());
        }

        string HandleDollar(string command)
        {
            string[] parts = command.Split(',');
            int address;
            switch (parts[0])
            {
                case "$get":
                    if (parts.Length == 2 && int.TryParse(parts[1], out address))
                        return "$got," + address + "," + Get(address);
                    return null;
                case "$set":
                    if (parts.Length >= 3 && int.TryParse(parts[1], out address) && address != Refused)
                    {
                        Set(address, string.Join(",", parts.Skip(2)));
                        return "$sot," + address;
                    }
                    return null;
                case "$getLT":
                    if (parts.Length == 2 && int.TryParse(parts[1], out address) && address >= 0 && address < 10)
                        return string.Format("$gotLT,{0},{1},{2}", address, Table[address, 0], Table[address, 1]);
                    return null;
                case "$setLT":
                    if (parts.Length == 4 && int.TryParse(parts[1], out address) && address >= 0 && address < 10)
                    {
                        Table[address, 0] = parts[2];
                        Table[address, 1] = parts[3];
                    }
                    return null;
                case "$setFW":
                    return "$sotFW";
            }
            return null;
        }

        void Set(int address, string value)
        {
            Store[address] = value;
            DateTime now = DateTime.Now;
            DateTime clock = now + clockOffset;
            switch (address)
            {
                case 25: totalFrom = now; break;
                case 26: grandTotalFrom = now; break;
                case 110:   // apply the time set on 111-113
                    clockOffset = clock.Date.AddHours(Number(113)).AddMinutes(Number(112)).AddSeconds(Number(111)) - now;
                    break;
                case 106:   // apply the date set on 107-109 (two-digit year)
                    clockOffset = new DateTime(2000 + (int)Number(107), (int)Number(108), (int)Number(109)) + clock.TimeOfDay - now;
                    break;
                case 202:   // memory verify
                    Store[202] = allPagesPassed ? "true" : "false";
                    break;
                case 203:   // bootloader mode starts a new image
                    allPagesPassed = true;
                    break;
            }
        }

        double Frequency()
        {
            return 100 + 5 * Math.Sin((DateTime.Now - started).TotalSeconds * Math.PI / 30);
        }

        /// <summary>Flow in gallons per second: frequency / k-factor (pulses per gallon).</summary>
        double GallonsPerSecond()
        {
            double k = Number(101, 1);
            return k == 0 ? 0 : Frequency() / k;
        }

        double InVolumeUnits(double gallons, int unitAddress)
        {
            int unit = Index(unitAddress, VolumePerGallon.Length);
            return unit == 0 ? gallons * Number(101, 1) : gallons * VolumePerGallon[unit];
        }

        double RateInUserUnits()
        {
            return InVolumeUnits(GallonsPerSecond(), 3) * SecondsPerTimeBase[Index(2, 4)];
        }

        /// <summary>An output follows the rate across its range (output_scale), unless forced.</summary>
        string Output(int forcedAddress, int typeAddress)
        {
            if (Number(forcedAddress, -1) >= 0) return Value(forcedAddress);
            double[,] range = { { 0, 5 }, { 1, 5 }, { 0, 10 }, { 2, 10 }, { 4, 20 } };
            int type = Index(typeAddress, 5);
            double max = Number(103, 1);
            double share = max <= 0 ? 0 : Math.Min(1, RateInUserUnits() / max);
            return Format(range[type, 0] + (range[type, 1] - range[type, 0]) * share);
        }

        string Get(int address)
        {
            DateTime now = DateTime.Now;
            DateTime clock = now + clockOffset;
            switch (address)
            {
                case 20: return Format(Frequency());
                case 21: return Format(GallonsPerSecond());
                case 22: return Format(RateInUserUnits());
                case 23: return Format(InVolumeUnits(GallonsPerSecond() * (now - totalFrom).TotalSeconds, 10));
                case 24: return Format(InVolumeUnits(GallonsPerSecond() * (now - grandTotalFrom).TotalSeconds, 10));
                case 40: return Output(41, 42);
                case 60: return Output(61, 62);
            }
            if (Family == "rt50")
            {
                switch (address)
                {
                    case 120: return (clock.Year - 2000).ToString(Inv);
                    case 121: return clock.Month.ToString(Inv);
                    case 122: return clock.Day.ToString(Inv);
                    case 123: return clock.Second.ToString(Inv);
                    case 124: return clock.Minute.ToString(Inv);
                    case 125: return clock.Hour.ToString(Inv);
                }
            }
            return Value(address);
        }

        string HandleMx(string command)
        {
            string[] parts = command.Split(new[] { ' ' }, 3);
            int address;
            if (command == "version") return "V1.1.2";
            if (command == "DISP VALS") return "dispvals:" + string.Join(",", DisplayValues());
            if (parts[0] == "GET" && parts.Length == 2 && int.TryParse(parts[1], out address))
                return "GOT " + address + ":" + (address == 163 ? "table:" + string.Join(",", MxTable.Select(r => r[0] + "," + r[1])) : Value(address));
            if (parts[0] == "SET" && parts.Length == 3 && int.TryParse(parts[1], out address))
            {
                SetMx(address, parts[2]);
                return "SET " + address + " " + parts[2];
            }
            return null;
        }

        /// <summary>
        /// Linearization: 161 picks a 1-based row (adding rows up to it), 162/163 set its frequency
        /// and k-factor, 164 clears the rows after it, 165 clears the table.
        /// </summary>
        void SetMx(int address, string value)
        {
            Store[address] = value;
            int row = (int)Number(161);
            switch (address)
            {
                case 161:
                    while (MxTable.Count < row) MxTable.Add(new[] { "0", "0" });
                    break;
                case 162:
                case 163:
                    if (row >= 1 && row <= MxTable.Count) MxTable[row - 1][address - 162] = value;
                    break;
                case 164:
                    if (row >= 0 && row < MxTable.Count) MxTable.RemoveRange(row, MxTable.Count - row);
                    break;
                case 165:
                    MxTable.Clear();
                    break;
            }
        }

        /// <summary>Colours are stored 1 Green, 2 Blue, 3 Red.</summary>
        string Colour(int address)
        {
            return MxColours[Math.Max(0, Index(address, 4) - 1)];
        }

        /// <summary>The 23 "DISP VALS" fields, from the store and the running totals.</summary>
        string[] DisplayValues()
        {
            double seconds = (DateTime.Now - started).TotalSeconds;
            double[] rate = new double[2], total = new double[2];
            for (int ch = 0; ch < 2; ch++)
            {
                double k = Number(17 + ch, 1);
                double perSecond = k == 0 ? 0 : Frequency() / (ch + 1) / k;
                rate[ch] = perSecond * SecondsPerTimeBase[Index(28 + ch, 4)];
                total[ch] = perSecond * seconds;
            }
            string limit1 = Value(50) == "2" && rate[0] >= Number(52) ? "On" : "Off";
            string limit2 = Value(57) == "2" && rate[0] >= Number(59) ? "On" : "Off";
            return new[]
            {
                Format(rate[0]), Format(rate[1]), Format(total[0]), Format(total[1]),
                Format(total[0] + 1000), Format(total[1] + 1000),
                Value(17), Value(18), Value(21), Value(22), Value(26), Value(27), Value(28), Value(29),
                MxTotalUnits[Index(30, 9)], MxTotalUnits[Index(31, 9)],
                Colour(35), Colour(36), Colour(37),
                limit1, limit2, Value(34), Value(1)
            };
        }
    }
}
