// Stand-in for the device (a plain stand-in, not the real firmware): it plays one connected device on a
// pseudo-terminal registered as a CP210x port. The protocol it plays:
/*
LINES  The program sends one command per line, ending in "\n" (a "\r" is ignored). The device sends
  back: the echo of the command line, then its reply lines, then "OK" or "ERROR <reason>" on a line
  of its own. Every line it sends ends in "\r\n". A reply line is "Label: value": the value is the
  text after the first ':' (trimmed); an empty text value is shown as "<empty>". Lines the device
  logs by itself start with '#'. The device's own texts hold neither "OK" nor "ERROR" but for the
  last line and "Selftest OK" after reset (values the program set are shown as set).
  Reasons: unknown command (also: a command the connected group/type does not have), password,
  value (malformed or out of range), not allowed (customer id rules), xor, page, timeout, checksum,
  incomplete.
PASSWORD  <pw> = MASTER_PASSWORD (the device also takes its customer password, default 0000, set by
  cpw). SIR, SAS, Lisa: mode/isp/saf/customerid/cpw/pkey set commands carry <pw> as first
  argument. Obdetix and ObdetixUSB: mode and isp carry no password. Queries never carry one.
GROUPS/TYPES  Obdetix: E EV T TE. ObdetixUSB: E T TE. SIR: SIR80 SIR80_old SIR90 SIR100 SIR120
  SIR120PRO SIR150. SAS: SAS220 SAS250. Lisa: Lisa_Compact Lisa_LCD. An E (Obdetix or ObdetixUSB)
  counts as "old" when its version is below 10100 (start it with --version 10005), else "new".

QUERIES (command -> reply lines, in this order; then OK)
  ver        Device: <group>             group as TproductGroup: Obdetix ObdetixUSB SIR SAS Lisa
             Type: <type>                type as TdeviceType: E EV T TE SIR80 ... Lisa_LCD
             Version: <n>                e.g. 10105 (number; --version)
  status     System status: 1            1 = ready (>0)
             Version: <n>
  serial     Serial number: <text>       (all groups)
  mode       Mode: <1|2|3>
  isp        one line per entry, in ispParameters order, only the lines the type has:
             Provider: <text>|<empty>                     [0]  all
             Number: <text>|<empty>                       [1]  Obdetix(USB) T, TE, new E
             Username: <text>|<empty>                     [2]  "
             Password: <text>|<empty>                     [3]  "
             Number [k]: / Username [k]: / Password [k]: <text>|<empty>, k = 1..3, nine lines
                        right after Password (alternative accounts; the parsers skip [1]..[3] lines)
             IP address (DHCP): <a.b.c.d>   when DHCP     [4]=D,[5]  SIR SAS Lisa, Obdetix(USB) T TE new E
             IP address (fixed): <a.b.c.d>  when static   [4]=S,[5]  "
             Gateway: <a.b.c.d>                           [6]  "
             DNS1: <a.b.c.d>                              [7]  "
             DNS2: <a.b.c.d>                              [8]  "
             Netmask: <a.b.c.d>                           [9]  SIR SAS Lisa only
             Database URL: <url>|<empty>                  [10] SIR SAS Lisa; Obdetix(USB) only in mode 1, 2
             Remote update: Enabled|Disabled              [11] SIR SAS Lisa, ObdetixUSB (all types)
             Update URL: <url>|<empty>                    [12] "
             So per return*statusISP: SIR/SAS/Lisa -> returnSIRstatusISP; Obdetix EV, old E ->
             Provider (+Database URL in mode 1,2); Obdetix T/TE/new E -> Provider..DNS2 (+Database
             URL in mode 1,2); ObdetixUSB old E -> Provider (+Database URL in mode 1,2), Remote
             update, Update URL; ObdetixUSB T/TE/new E -> Provider..DNS2 (+Database URL in mode 1,2),
             Remote update, Update URL.
  lang       Language: NL|EN|DE                           SIR Lisa (index Dutch 0, English 1, German 2)
  volume     Volume: <n>        0..31; SIR150: -100..0 dB SIR Lisa
  gain       Gain: <n>          -100..0                   SIR150 only
  bass       Bass: <n>          0..15                     SIR100 SIR120 SIR120PRO SIR150 Lisa
  treble     Treble: <n>        -8..7                     "
  loglev     Log level: <n>     0..4                      SIR90 SIR100 SIR120 SIR120PRO SIR150 Lisa
  pin        Keylock PIN: <4 digits> (0000 = off)         SIR Lisa
  telnet     Telnet: 0|1                                  SIR120 SIR120PRO SIR150 Lisa SAS250
  rds        RDS: 0|1                                     SAS250
             RDS baudrate: <n>  1200 2400 4800 9600 19200 38400 57600 115200
  proxy      Proxy: Enabled|Disabled                      SIR (not SIR80_old) SAS Lisa
             Proxy URL: <url>|<empty>
  saf        Schedule URL: <url>|<empty>                  SIR100 SIR120 SIR120PRO SIR150 Lisa
             Playlist update URL: <url>|<empty>
  channel    Channels: <n>       n = number of channels (0 = none)      all groups but SAS
             [i] name: <text>    for i = 1..n (decimal, 1-based: slot i-1 of the set command)
             [i] url: <url>      name line, then url line, per channel
  pset 1     (SAS; preset 1 only) in encPar order, only the lines the type has:
             Profile: <1..4>                 SAS250   -> STP_EncProfile=
             Server address: <text>                   -> STP_EncIpAddress=
             Server port: <n>                         -> STP_EncSrvPort=
             Server password: <text>                  -> STP_EncSrvPassword=
             Mountpoint: <text>                       -> STP_EncSrvMount=
             Station name: <text>                     -> STP_EncStName=
             ADC mode: 0x<hex>               SAS220   -> STP_EncAdcMode=   (0x10 MP3, |0x2 mono)
             Encoding parameters: 0x<hex>    SAS220   -> STP_EncBrParameters= (0xE080 = MP3 128)
             Samplerate: <n>                 SAS220   -> STP_EncSamplerate=
             Station description: <text>              -> STP_EncStDescript=
             Station genre: <text>                    -> STP_EncStGenre=
             Streaming mode: Icecast2|Pull by client|SHOUTcast   (always last) -> STP_EncStrMode=
  customerid Customer ID: <0..255>                        SIR (not SIR80_old, SIR90) Lisa
  time       Time: YYYY-MM-DD HH:MM:SS                    same group as customerid

SET COMMANDS (reply: echo, then OK or ERROR <reason>; no other lines)
  mode <pw> <1|2|3>           (Obdetix(USB): mode <1|2|3>)
  isp <pw> <sub> <value>      (Obdetix(USB): isp <sub> <value>); value = rest of line, trimmed:
      1 provider/ISP name, 2 number, 3 username, 4 password, 5 DNS1, 6 DNS2, 7 database URL, 8 netmask,
      9 IP address (Obdetix(USB): "isp 9 <ip>" = static with that address, "isp 9" with an
      empty value = DHCP), A gateway, B update URL, C remote update on/off, D DHCP on/off (on/off:
      T|F or 1|0 on every group; the program sends "D 0" to SIR/SAS for a static address).
      Addresses must be a.b.c.d (0..255) -> else ERROR value.
  lang NL|EN|DE   volume <n>   gain <n>   bass <n>   treble <n>   pin <4 digits>   loglev <n>
  telnet 1 <0|1>   rds 1 <0|1>   rds 2 <baud>
  proxy 1 T|F|1|0   proxy 2 <url>
  saf <pw> 1 <schedule url>   saf <pw> 2 <playlist update url>
  channel 3 0                 delete all channels
  channel 1 <hex slot> <name> / channel 2 <hex slot> <url>   slot 0-based hex ("A" = 11th);
      ERROR value if the slot >= the type's channel count (Obdetix 16, ObdetixUSB 40, SIR 32,
      SIR80_old 20, SIR90 50, Lisa 50) or the text is longer than its limit (name: Obdetix 12, SIR
      and Lisa 16; url: Obdetix 144, ObdetixUSB 65, SIR 254, SIR80_old 144, SIR90 46, Lisa 254)
  pset 1 <hex sub> <value>    3 ADC mode hex (SAS220) / profile 1..4 (SAS250), 5 streaming mode
      0|1|2 (Icecast2, Pull by client, SHOUTcast), 7 server address, 8 port 1..65535, 9 mountpoint,
      A password, B station name, C description, D genre, E samplerate (SAS220), F encoding
      parameters hex (SAS220)
  customerid <pw> <id>        id 0..254 sets the id, only when the device is at 255; id 255 resets
      (any current id); <pw> = MASTER_PASSWORD or the customer password; else ERROR not allowed
  cpw <pw> <new>              sets the customer password; only on a device with customer id 0
  cpw <pw>                    verifies a password: OK when right, else ERROR password
  pkey <pw> <32 hex digits>   stores the private key (PrivateKey.validateKey format)
  time YYYY-MM-DD HH:MM:SS    sets the device clock
  reset                       echo, OK, then the bootloader window (below), then boot:
      "\f", "#boot <type> v<version>", "#net up", "Selftest OK". The device boots (these lines, no
      bootloader window) also each time the program opens the port.

FIRMWARE UPDATE (after reset; not on Lisa) bytes, device D / program P
  D 'U', waits 2 s for 0x55 (other bytes ignored); none -> boots normally.
  D '>'; P '<' (2 s, else boots); D page size letter 'S' (Q=32 R=64 S=128 T=256 V=512).
  Per page: D '!'; P page number hi, lo; if 0xFFFF -> end; else P <page size> bytes and 1 byte =
  plain sum mod 256 of them. Bad sum -> D '@', P sends the same page again (4 bad in a row ->
  abort, boots). End: D '%'; P two lock bytes; D logs pages, size, byte sum; then boots.

KEY UPLOAD (SIR but SIR80_old, SIR90; Lisa)
  s1  -> echo, OK; the device now waits for page 1.       (new upload, page counter = 1)
  sn  -> echo, OK; the device now waits for the next page (same page again after a page ERROR).
  page: "NNN" (3 ASCII digits, the page number) + 256 bytes + 1 byte XOR of the 256 bytes, raw,
        within 2 s -> OK | ERROR page (not the expected number) | ERROR xor | ERROR timeout.
        After page 512 is accepted the device keeps the 131072-byte key.
  sk  -> echo, then OK when all 512 pages are in (else ERROR incomplete and nothing more); then 12
        ASCII digits (four 3-digit values = XOR bytes of pages 1..4, KeyChecksum[0..3]) within 2 s
        -> OK | ERROR checksum | ERROR timeout. sk is an unknown command when version <= 10104 and
        not Lisa (the program sends no sk then).

OPTIONS  mono Device.exe [TYPE] [--version N] [--customerid N] [--silent-after N]
  TYPE: a TdeviceType name (default SIR120); E/EV/T/TE are Obdetix, ObdetixUSB:E|T|TE for the USB
  group (Obdetix:E also accepted). --silent-after N: after N command lines the device answers
  nothing more (read timeouts). Prints its own log ("[dev] ...") on stdout; prints the pty path.
*/
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Win32;
using Mono.Unix;
using Mono.Unix.Native;

namespace Device
{
    internal static class Program
    {
        [DllImport("libc")] private static extern int posix_openpt(int flags);
        [DllImport("libc")] private static extern int grantpt(int fd);
        [DllImport("libc")] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern IntPtr ptsname(int fd);
        [DllImport("libc")] private static extern int open(string path, int flags);
        [DllImport("libc")] private static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] private static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] private static extern int tcsetattr(int fd, int action, byte[] termios);

        private const string PW = "MASTER_PASSWORD";
        private const string HK_UNINSTALL = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\9437A0D535B29915072FCF153C7CA9B5FD547A24";
        private const string HK_SERIALCOMM = @"HARDWARE\DEVICEMAP\SERIALCOMM";
        private const string HK_ENUM = @"System\CurrentControlSet\Enum\USB\VID_10C4&PID_EA60\";
        private static readonly Dictionary<string, string[]> groups = new Dictionary<string, string[]>
        {
            { "Obdetix", new[] { "E", "EV", "T", "TE" } },
            { "ObdetixUSB", new[] { "E", "T", "TE" } },
            { "SIR", new[] { "SIR80", "SIR80_old", "SIR90", "SIR100", "SIR120", "SIR120PRO", "SIR150" } },
            { "SAS", new[] { "SAS220", "SAS250" } },
            { "Lisa", new[] { "Lisa_Compact", "Lisa_LCD" } }
        };
        // "command" or "command sub" -> "storage key" + " " + value kind (see check)
        private static readonly Dictionary<string, string> setTable = new Dictionary<string, string>
        {
            { "mode", "mode 1:3" }, { "lang", "lang lang" }, { "volume", "volume vol" }, { "gain", "volume vol" },
            { "bass", "bass 0:15" }, { "treble", "treble -8:7" }, { "pin", "pin pin" }, { "loglev", "loglev 0:4" },
            { "telnet 1", "telnet 0:1" }, { "rds 1", "rds 0:1" }, { "rds 2", "baud baud" },
            { "proxy 1", "proxy onoff" }, { "proxy 2", "proxyurl text" }, { "saf 1", "sched text" }, { "saf 2", "plsurl text" },
            { "isp 1", "provider text" }, { "isp 2", "number text" }, { "isp 3", "username text" }, { "isp 4", "password text" },
            { "isp 5", "dns1 ip" }, { "isp 6", "dns2 ip" }, { "isp 7", "dburl text" }, { "isp 8", "netmask ip" },
            { "isp 9", "ip ip" }, { "isp A", "gateway ip" }, { "isp B", "rfuurl text" }, { "isp C", "rfu onoff" }, { "isp D", "dhcp flag" },
            { "pset 3", "p3 p3" }, { "pset 5", "p5 0:2" }, { "pset 7", "p7 text" }, { "pset 8", "p8 1:65535" }, { "pset 9", "p9 text" },
            { "pset A", "pA text" }, { "pset B", "pB text" }, { "pset C", "pC text" }, { "pset D", "pD text" },
            { "pset E", "pE 8000:48000" }, { "pset F", "pF hex" }, { "pkey", "pkey pkey" }
        };
        // query -> "Label|storage key" lines
        private static readonly Dictionary<string, string[]> queryTable = new Dictionary<string, string[]>
        {
            { "ver", new[] { "Device|group", "Type|type", "Version|version" } }, { "status", new[] { "System status|status", "Version|version" } },
            { "serial", new[] { "Serial number|serial" } }, { "mode", new[] { "Mode|mode" } }, { "lang", new[] { "Language|lang" } },
            { "volume", new[] { "Volume|volume" } }, { "gain", new[] { "Gain|volume" } }, { "bass", new[] { "Bass|bass" } },
            { "treble", new[] { "Treble|treble" } }, { "loglev", new[] { "Log level|loglev" } }, { "pin", new[] { "Keylock PIN|pin" } },
            { "telnet", new[] { "Telnet|telnet" } }, { "rds", new[] { "RDS|rds", "RDS baudrate|baud" } },
            { "proxy", new[] { "Proxy|proxy", "Proxy URL|proxyurl" } }, { "saf", new[] { "Schedule URL|sched", "Playlist update URL|plsurl" } },
            { "customerid", new[] { "Customer ID|cid" } }
        };
        private static readonly string[] subCmds = { "isp", "proxy", "telnet", "rds", "saf", "pset" };
        private static readonly string[] pwCmds = { "mode", "isp", "saf", "customerid", "cpw", "pkey" };

        private static readonly BlockingCollection<byte> rx = new BlockingCollection<byte>();
        private static volatile bool powerUp;
        private static readonly Encoding latin1 = Encoding.GetEncoding(28591);
        private static Dictionary<string, string> s;
        private static Dictionary<string, bool> has;
        private static string grp, type = "SIR120", commName, instance;
        private static int master, silentAfter = -1, commands, maxCh, nameLen, urlLen, keyNext;
        private static string[,] ch;
        private static readonly byte[] key = new byte[131072];
        private static TimeSpan clock;
        private static Action after;

        private static int Main(string[] args)
        {
            string version = "10105", cid = "255";
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--version") version = args[++i];
                else if (args[i] == "--customerid") cid = args[++i];
                else if (args[i] == "--silent-after") silentAfter = int.Parse(args[++i]);
                else
                {
                    string[] g = args[i].Split(':');
                    type = g.Last();
                    grp = g.Length > 1 ? g[0] : null;
                }
            }
            grp = grp ?? groups.FirstOrDefault(g => g.Value.Contains(type)).Key ?? "";
            if (!groups.ContainsKey(grp) || !groups[grp].Contains(type))
            {
                Console.WriteLine("usage: mono Device.exe [TYPE|Obdetix:T|ObdetixUSB:E ...] [--version N] [--customerid N] [--silent-after N]");
                return 1;
            }
            int sir = grp == "SIR" ? Array.IndexOf(groups["SIR"], type) : -1;
            bool lisa = grp == "Lisa", sas = grp == "SAS", ext = (sir >= 0 && sir != 1 && sir != 2) || lisa;
            has = new Dictionary<string, bool>
            {
                { "ver", true }, { "status", true }, { "serial", true }, { "mode", true }, { "isp", true }, { "reset", true },
                { "lang", sir >= 0 || lisa }, { "volume", sir >= 0 || lisa }, { "pin", sir >= 0 || lisa }, { "gain", type == "SIR150" },
                { "bass", sir > 2 || lisa }, { "treble", sir > 2 || lisa }, { "saf", sir > 2 || lisa }, { "loglev", sir > 1 || lisa },
                { "telnet", sir > 3 || lisa || type == "SAS250" }, { "rds", type == "SAS250" }, { "proxy", sir >= 0 && sir != 1 || sas || lisa },
                { "customerid", ext }, { "cpw", ext }, { "pkey", ext }, { "time", ext }, { "s1", ext }, { "sn", ext },
                { "sk", ext && (int.Parse(version) > 10104 || lisa) }, { "channel", !sas }, { "pset", sas }
            };
            maxCh = grp == "Obdetix" ? 16 : grp == "ObdetixUSB" ? 40 : type == "SIR80_old" ? 20 : type == "SIR90" || lisa ? 50 : sas ? 0 : 32;
            nameLen = grp.StartsWith("Obdetix") ? 12 : 16;
            urlLen = grp == "Obdetix" || type == "SIR80_old" ? 144 : grp == "ObdetixUSB" ? 65 : type == "SIR90" ? 46 : 254;
            ch = new string[maxCh, 2];
            for (int i = 0; i < Math.Min(3, maxCh); i++)
            {
                ch[i, 0] = "Radio " + (i + 1);
                ch[i, 1] = "http://stream.example.com/radio" + (i + 1) + ".mp3";
            }
            s = new Dictionary<string, string>
            {
                { "group", grp }, { "type", type }, { "version", version }, { "status", "1" }, { "serial", "0012345678" }, { "mode", "3" },
                { "provider", "" }, { "number", "0676012345" }, { "username", "guest" }, { "password", "" }, { "dhcp", "1" },
                { "ip", "192.168.1.23" }, { "gateway", "192.168.1.1" }, { "dns1", "192.168.1.1" }, { "dns2", "8.8.8.8" },
                { "netmask", "255.255.255.0" }, { "dburl", "http://isp.example.com/db" }, { "rfu", "Enabled" },
                { "rfuurl", "http://update.example.com/fw" }, { "lang", "EN" }, { "volume", type == "SIR150" ? "-20" : "12" },
                { "bass", "7" }, { "treble", "0" }, { "pin", "0000" }, { "loglev", "1" }, { "telnet", "0" }, { "rds", "0" },
                { "baud", "9600" }, { "proxy", "Disabled" }, { "proxyurl", "http://proxy.example.com:8080" },
                { "sched", "http://schedule.example.com/schedule.xml" }, { "plsurl", "http://schedule.example.com/playlist.xml" },
                { "cid", cid }, { "cpw", "0000" }, { "pkey", "" }, { "p3", type == "SAS220" ? "10" : "4" }, { "p5", "0" },
                { "p7", "192.168.1.10" }, { "p8", "8000" }, { "p9", "/live" }, { "pA", "hackme" }, { "pB", "Studio" },
                { "pC", "Live audio" }, { "pD", "Various" }, { "pE", "44100" }, { "pF", "E080" }
            };

            master = posix_openpt(2 | 0x100);
            grantpt(master);
            unlockpt(master);
            string pty = Marshal.PtrToStringAnsi(ptsname(master));
            int slave = open(pty, 2 | 0x100);
            byte[] tio = new byte[256];
            tcgetattr(slave, tio);
            cfmakeraw(tio);
            tcsetattr(slave, 0, tio);
            // Closed again, so the pty hangs up (POLLHUP) until the program opens the port.
            Syscall.close(slave);
            string n = pty.Substring(pty.LastIndexOf('/') + 1);
            instance = HK_ENUM + n.PadLeft(4, '0');
            commName = @"\Device\Silabser" + n;
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(HK_UNINSTALL)) k.SetValue("DisplayVersion", "6.7.3.350");
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(instance + @"\Device Parameters")) k.SetValue("PortName", pty);
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(HK_SERIALCOMM)) k.SetValue(commName, pty);
            log("registered " + pty + " as " + grp + " " + type + " v" + version);

            new Thread(() =>
            {
                UnixSignal.WaitAny(new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM), new UnixSignal(Signum.SIGHUP) });
                using (RegistryKey k = Registry.LocalMachine.OpenSubKey(HK_SERIALCOMM, true)) k.DeleteValue(commName, false);
                Registry.LocalMachine.DeleteSubKeyTree(instance, false);
                log("unregistered " + pty);
                Environment.Exit(0);
            }) { IsBackground = true }.Start();
            new Thread(() =>
            {
                byte[] b = new byte[4096];
                bool opened = false;
                while (true)
                {
                    Pollfd[] p = { new Pollfd { fd = master, events = PollEvents.POLLIN } };
                    Syscall.poll(p, 100);
                    bool now = (p[0].revents & PollEvents.POLLHUP) == 0;
                    if (now && !opened) powerUp = true;
                    opened = now;
                    if (!now) Thread.Sleep(100);
                    if ((p[0].revents & PollEvents.POLLIN) == 0) continue;
                    int got = (int)read(master, b, (IntPtr)b.Length);
                    for (int i = 0; i < got; i++) rx.Add(b[i]);
                    if (got <= 0) Thread.Sleep(50);
                }
            }) { IsBackground = true }.Start();

            StringBuilder line = new StringBuilder();
            while (true)
            {
                int c = get(100);
                if (powerUp)
                {
                    // The port was opened: the device, powered over the cable, boots.
                    powerUp = false;
                    bootLog();
                }
                if (c == -1) continue;
                if (c == '\n')
                {
                    command(line.ToString());
                    line.Clear();
                }
                else if (c != '\r')
                {
                    line.Append((char)c);
                }
            }
        }

        private static void log(string msg)
        {
            Console.WriteLine("[dev] " + msg);
        }

        private static int get(int ms)
        {
            byte b;
            return rx.TryTake(out b, ms) ? b : -1;
        }

        private static byte[] take(int count, int ms)
        {
            byte[] d = new byte[count];
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            for (int i = 0; i < count; i++)
            {
                int b = get(Math.Max(0, (int)(end - DateTime.Now).TotalMilliseconds));
                if (b < 0) return null;
                d[i] = (byte)b;
            }
            return d;
        }

        private static bool waitFor(int want, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            int b;
            while ((b = get(Math.Max(0, (int)(end - DateTime.Now).TotalMilliseconds))) >= 0)
            {
                if (b == want) return true;
            }
            return false;
        }

        private static void sendRaw(string text)
        {
            byte[] b = latin1.GetBytes(text);
            write(master, b, (IntPtr)b.Length);
        }

        private static void send(string line)
        {
            sendRaw(line + "\r\n");
        }

        private static string pop(ref string rest)
        {
            rest = rest.TrimStart(' ');
            int i = rest.IndexOf(' ');
            string tok = i < 0 ? rest : rest.Substring(0, i);
            rest = i < 0 ? "" : rest.Substring(i + 1);
            return tok;
        }

        private static bool pwOk(string p)
        {
            return p == PW || p == s["cpw"];
        }

        private static string show(string v)
        {
            return v == "" ? "<empty>" : v;
        }

        private static byte xor(byte[] d, int from, int count)
        {
            byte x = 0;
            for (int i = from; i < from + count; i++) x ^= d[i];
            return x;
        }

        private static void command(string l)
        {
            if (silentAfter >= 0 && commands++ >= silentAfter)
            {
                log("silent, ignored: " + l);
                return;
            }
            send(l);
            List<string> o = new List<string>();
            string r;
            try
            {
                r = run(l, o);
            }
            catch (Exception)
            {
                r = "value";
            }
            foreach (string x in o) send(x);
            send(r == null ? "OK" : "ERROR " + r);
            if (l != "sn" || r != null) log(l + " -> " + (r == null ? "OK" : "ERROR " + r));
            Action a = after;
            after = null;
            if (r == null && a != null) a();
        }

        private static string run(string l, List<string> o)
        {
            string rest = l, c = pop(ref rest);
            bool ok, prot = !grp.StartsWith("Obdetix");
            if (!has.TryGetValue(c, out ok) || !ok) return "unknown command";
            bool q = rest.Trim() == "" || (c == "pset" && rest.Trim() == "1");
            switch (c)
            {
                case "reset":
                    after = boot;
                    return null;
                case "s1":
                    keyNext = 1;
                    after = keyPage;
                    return null;
                case "sn":
                    if (keyNext < 1 || keyNext > 512) return "value";
                    after = keyPage;
                    return null;
                case "sk":
                    if (keyNext != 513) return "incomplete";
                    after = keyChecksum;
                    return null;
                case "isp":
                    if (q) isp(o);
                    break;
                case "channel":
                    return channel(rest, o);
                case "pset":
                    if (q) pset(o);
                    else if (pop(ref rest) != "1") return "value";
                    break;
                case "time":
                    if (q) o.Add("Time: " + (DateTime.Now + clock).ToString("yyyy-MM-dd HH:mm:ss"));
                    else
                    {
                        clock = DateTime.ParseExact(rest.Trim(), "yyyy-MM-dd HH:mm:ss", null) - DateTime.Now;
                        log("clock set to " + rest.Trim());
                    }
                    return null;
                case "customerid":
                case "cpw":
                    if (q) break;
                    string p = pop(ref rest), v = rest.Trim();
                    if (!pwOk(p)) return "password";
                    if (c == "cpw" && v == "") return null;
                    if (c == "cpw" ? s["cid"] != "0" : int.Parse(v) != 255 && s["cid"] != "255") return "not allowed";
                    set(c == "cpw" ? "cpw" : "cid", c == "cpw" ? v : check("0:255", v));
                    return null;
            }
            if (q)
            {
                if (queryTable.ContainsKey(c))
                {
                    foreach (string x in queryTable[c]) o.Add(x.Split('|')[0] + ": " + show(s[x.Split('|')[1]]));
                }
                return null;
            }
            if (prot && pwCmds.Contains(c) && !pwOk(pop(ref rest))) return "password";
            string id = subCmds.Contains(c) ? c + " " + pop(ref rest) : c, ks;
            if (!setTable.TryGetValue(id, out ks) || (type == "SAS250" && (id == "pset E" || id == "pset F"))) return "value";
            string k = ks.Split(' ')[0], val = rest.Trim();
            if (id == "isp 9" && !prot)
            {
                set("dhcp", val == "" ? "1" : "0");
                if (val == "") return null;
            }
            set(k, check(ks.Split(' ')[1], val));
            return null;
        }

        private static void set(string k, string v)
        {
            s[k] = v;
            log("set " + k + " " + v);
        }

        // Returns the value to store, or throws when it is not acceptable (-> ERROR value).
        private static string check(string kind, string v)
        {
            string[] r = kind.Split(':');
            if (r.Length == 2)
            {
                int x = int.Parse(v);
                if (x < int.Parse(r[0]) || x > int.Parse(r[1])) throw new FormatException();
                return x.ToString();
            }
            switch (kind)
            {
                case "text": return v;
                case "ip": if (!Regex.IsMatch(v, @"^\d+\.\d+\.\d+\.\d+$") || v.Split('.').Any(b => int.Parse(b) > 255)) throw new FormatException(); return v;
                case "flag": if ("T1F0".IndexOf(v) < 0 || v.Length != 1) throw new FormatException(); return "T1".Contains(v) ? "1" : "0";
                case "onoff": return check("flag", v) == "1" ? "Enabled" : "Disabled";
                case "lang": if (v != "NL" && v != "EN" && v != "DE") throw new FormatException(); return v;
                case "vol": return check(type == "SIR150" ? "-100:0" : "0:31", v);
                case "pin": if (!Regex.IsMatch(v, @"^\d{4}$")) throw new FormatException(); return v;
                case "baud": if (!new[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" }.Contains(v)) throw new FormatException(); return v;
                case "hex": return Convert.ToUInt16(v, 16).ToString("X");
                case "p3": return type == "SAS220" ? check("hex", v) : check("1:4", v);
                case "pkey": if (!Regex.IsMatch(v, "^[0-9A-Fa-f]{32}$")) throw new FormatException(); return v;
            }
            throw new FormatException();
        }

        private static void isp(List<string> o)
        {
            bool obd = grp.StartsWith("Obdetix"), acct = obd && (type.StartsWith("T") || (type == "E" && int.Parse(s["version"]) >= 10100));
            o.Add("Provider: " + show(s["provider"]));
            if (acct)
            {
                o.Add("Number: " + show(s["number"]));
                o.Add("Username: " + show(s["username"]));
                o.Add("Password: " + show(s["password"]));
                for (int i = 1; i < 4; i++)
                {
                    o.Add("Number [" + i + "]: <empty>");
                    o.Add("Username [" + i + "]: <empty>");
                    o.Add("Password [" + i + "]: <empty>");
                }
            }
            if (acct || !obd)
            {
                o.Add((s["dhcp"] == "1" ? "IP address (DHCP): " : "IP address (fixed): ") + s["ip"]);
                o.Add("Gateway: " + s["gateway"]);
                o.Add("DNS1: " + s["dns1"]);
                o.Add("DNS2: " + s["dns2"]);
            }
            if (!obd) o.Add("Netmask: " + s["netmask"]);
            if (!obd || s["mode"] != "3") o.Add("Database URL: " + show(s["dburl"]));
            if (grp != "Obdetix")
            {
                o.Add("Remote update: " + s["rfu"]);
                o.Add("Update URL: " + show(s["rfuurl"]));
            }
        }

        private static void pset(List<string> o)
        {
            bool sas220 = type == "SAS220";
            if (!sas220) o.Add("Profile: " + s["p3"]);
            o.Add("Server address: " + show(s["p7"]));
            o.Add("Server port: " + s["p8"]);
            o.Add("Server password: " + show(s["pA"]));
            o.Add("Mountpoint: " + show(s["p9"]));
            o.Add("Station name: " + show(s["pB"]));
            if (sas220)
            {
                o.Add("ADC mode: 0x" + s["p3"]);
                o.Add("Encoding parameters: 0x" + s["pF"]);
                o.Add("Samplerate: " + s["pE"]);
            }
            o.Add("Station description: " + show(s["pC"]));
            o.Add("Station genre: " + show(s["pD"]));
            o.Add("Streaming mode: " + new[] { "Icecast2", "Pull by client", "SHOUTcast" }[int.Parse(s["p5"])]);
        }

        private static string channel(string rest, List<string> o)
        {
            if (rest.Trim() == "")
            {
                int count = 0;
                while (count < maxCh && ch[count, 0] != null) count++;
                o.Add("Channels: " + count);
                for (int i = 0; i < count; i++)
                {
                    o.Add("[" + (i + 1) + "] name: " + show(ch[i, 0]));
                    o.Add("[" + (i + 1) + "] url: " + show(ch[i, 1] ?? ""));
                }
                return null;
            }
            string sub = pop(ref rest);
            if (sub == "3")
            {
                ch = new string[maxCh, 2];
                log("channels deleted");
                return null;
            }
            int slot = Convert.ToInt32(pop(ref rest), 16);
            string v = rest.Trim();
            if ((sub != "1" && sub != "2") || slot >= maxCh || v.Length > (sub == "1" ? nameLen : urlLen)) return "value";
            ch[slot, sub == "1" ? 0 : 1] = v;
            log("set channel " + (slot + 1) + (sub == "1" ? " name " : " url ") + v);
            return null;
        }

        private static void boot()
        {
            if (grp != "Lisa")
            {
                sendRaw("U");
                if (waitFor(0x55, 2000)) bootloader();
            }
            bootLog();
        }

        private static void bootLog()
        {
            send("\f");
            send("#boot " + type + " v" + s["version"]);
            send("#net up");
            send("Selftest OK");
            log("booted");
        }

        private static void bootloader()
        {
            const int size = 128;
            byte[] flash = Enumerable.Repeat((byte)0xFF, 262144).ToArray();
            int pages = 0, top = 0, bad = 0;
            string req = "!";
            log("bootloader");
            sendRaw(">");
            if (!waitFor('<', 2000)) return;
            sendRaw("S");
            while (true)
            {
                sendRaw(req);
                byte[] h = take(2, 2000);
                if (h == null || (h[0] == 0xFF && h[1] == 0xFF)) break;
                int page = (h[0] << 8) | h[1];
                byte[] d = take(size + 1, 2000);
                if (d == null) break;
                if ((byte)d.Take(size).Sum(b => b) != d[size])
                {
                    log("page " + page + ": bad sum");
                    req = "@";
                    if (++bad > 3) return;
                    continue;
                }
                Array.Copy(d, 0, flash, page * size, size);
                pages++;
                top = Math.Max(top, (page + 1) * size);
                req = "!";
                bad = 0;
            }
            sendRaw("%");
            byte[] lk = take(2, 2000) ?? new byte[2];
            if (pages == 0) log("no firmware received");
            else log(string.Format("firmware stored: {0} pages of {1}, {2} bytes, byte sum 0x{3:X}, lock bytes {4:X2} {5:X2}",
                pages, size, top, flash.Take(top).Sum(b => b), lk[0], lk[1]));
        }

        private static void keyPage()
        {
            byte[] p = take(260, 2000);
            string r = null;
            if (p == null) r = "timeout";
            else if (latin1.GetString(p, 0, 3) != keyNext.ToString("D3")) r = "page";
            else if (xor(p, 3, 256) != p[259]) r = "xor";
            else
            {
                Array.Copy(p, 3, key, (keyNext - 1) * 256, 256);
                if (++keyNext == 513) log("key stored: " + key.Length + " bytes, byte sum 0x" + key.Sum(b => b).ToString("X"));
            }
            send(r == null ? "OK" : "ERROR " + r);
            if (r != null || keyNext == 513) log("key page " + (r == null ? "512 OK" : (keyNext + ": ERROR " + r)));
        }

        private static void keyChecksum()
        {
            byte[] d = take(12, 2000);
            string r = d == null ? "timeout" : null;
            for (int i = 0; r == null && i < 4; i++)
            {
                if (latin1.GetString(d, i * 3, 3) != xor(key, i * 256, 256).ToString("D3")) r = "checksum";
            }
            send(r == null ? "OK" : "ERROR " + r);
            log("key checksum -> " + (r == null ? "OK" : "ERROR " + r));
        }
    }
}
