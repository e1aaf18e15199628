/*
 * Declares the static state and nested types that the STP form's methods share. Registry subkeys,
 * a hardware ID and an installer path describe a USB serial driver. Enums list device models and
 * product groups, and fields hold login state and per-model limits. Arrays buffer channel lists,
 * ISP settings and encoder settings, with key prefixes of the form "Name=". Because the fields are
 * static, every STPform instance sees one copy.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;

namespace STP
{
    public partial class STPform : Form
    {
        private static readonly string HK_SUBKEY_VCP_UNINSTALL = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\9437A0D535B29915072FCF153C7CA9B5FD547A24";
        /// <summary>
        /// This well-known Windows key maps serial device names to COM port names.
        /// </summary>
        private static readonly string HK_SUBKEY_SERIALCOMM = @"HARDWARE\DEVICEMAP\SERIALCOMM";
        private static readonly string HK_SUBKEY_ENUM_USB = @"System\CurrentControlSet\Enum\USB";
        /// <summary>
        /// Written in the VID_xxxx&amp;PID_xxxx form of the subkey names under Enum\USB.
        /// </summary>
        private static readonly string SILABS_VCP_REG_ID = @"VID_10C4&PID_EA60";
        private static readonly string VCP_DRIVER_VERSION = @"6.7.3.350";
        /// <summary>
        /// Built once at type initialization, so its suffix is whatever windowsbits() returns at
        /// that moment.
        /// </summary>
        private static readonly string VCP_INSTALLER_PATH = Application.StartupPath + @"\VCPdriver\CP210xVCPInstaller" + windowsbits() + ".exe";
        /// <summary>
        /// Made of TfillObdetixDevices, TfillSirDevices, TfillSasDevices and TfillLisaDevices in
        /// that order, plus unknown: E=0, SIR80=4, SAS220=11, Lisa_Compact=13, unknown=15.
        /// </summary>
        private enum TdeviceType
        {
            E,
            EV,
            T,
            TE,
            SIR80,
            SIR80_old,
            SIR90,
            SIR100,
            SIR120,
            SIR120PRO,
            SIR150,
            SAS220,
            SAS250,
            Lisa_Compact,
            Lisa_LCD,
            unknown
        }

        /// <summary>
        /// Same order as TproductGroup without unknown, so ordinals 0–4 match, but the names differ
        /// (Obdetix_USB against ObdetixUSB).
        /// </summary>
        private enum TfillProductGroup
        {
            Obdetix,
            Obdetix_USB,
            SIR,
            SAS,
            Lisa
        }

        private enum TfillObdetixDevices
        {
            E,
            EV,
            T,
            TE
        }

        /// <summary>
        /// Has no EV, so T is 1 here but 2 in TdeviceType.
        /// </summary>
        private enum TfillObdetixUsbDevices
        {
            E,
            T,
            TE
        }

        /// <summary>
        /// Ordinals are 4 lower than in TdeviceType, so SIR90 is 2 here and 6 there.
        /// </summary>
        private enum TfillSirDevices
        {
            SIR80,
            SIR80_old,
            SIR90,
            SIR100,
            SIR120,
            SIR120PRO,
            SIR150
        }

        /// <summary>
        /// Offset to TdeviceType is 11, so SAS250 is 1 here and 12 there.
        /// </summary>
        private enum TfillSasDevices
        {
            SAS220,
            SAS250
        }

        /// <summary>
        /// Offset to TdeviceType is 13.
        /// </summary>
        private enum TfillLisaDevices
        {
            Lisa_Compact,
            Lisa_LCD
        }

        private enum TproductGroup
        {
            Obdetix,
            ObdetixUSB,
            SIR,
            SAS,
            Lisa,
            unknown
        }

        private enum TshowPanel
        {
            device,
            channels,
            connection,
            scheduler,
            advanced,
            presets
        }

        public enum TloggedAs
        {
            CustomerZero,
            Telleza,
            AlteMex,
            Obredex,
            unknown
        }

        private enum Tstatus
        {
            tOK,
            tError
        }

        /// <summary>
        /// Public statics: the login state below lives once for the whole application, not per
        /// form.
        /// </summary>
        public static int wizardstarted = 0;

        public static bool wizardcanceled = false;
        public static bool customerIsLogged = false;
        /// <summary>
        /// Starts at 255 and -1 before any login sets them.
        /// </summary>
        public static int loginCustomerID = 255;
        public static int retrievedCustomerID = -1;
        public static string loginCustomerName = null;
        public static string loginCustomerPW = null;
        public static TloggedAs IsLoggedAs = TloggedAs.unknown;
        public static int mainMenuChoice = 0;
        public static bool HideStartupMenu = false;
        /// <summary>
        /// Relative subkey path; the hive is not part of the string.
        /// </summary>
        public static string stpRegKey = @"Software\Obredex\STP";
        /// <summary>
        /// Personal resolves to the current user's Documents folder, read once at type
        /// initialization.
        /// </summary>
        public static string myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public static bool autoLog = false;
        private static bool driverOK = false;
        /// <summary>
        /// Per-model limits: channel count, station address length and channel name length. The
        /// urlLength and chNameLength fields hold the values in force, starting at the Obdetix
        /// limits.
        /// </summary>
        private static int maxCHObdetix = 16;
        private static int maxCHObdetixUSB = 40;
        private static int maxCHSIR = 32;
        private static int maxCHSIR80_old = 20;
        private static int maxCHSIR90 = 50;
        private static int maxCHLisa = 50;
        private static int urlObdetix = 144;
        private static int urlObdetixUSB = 65;
        private static int urlSIR = 254;
        private static int urlSIR80_old = 144;
        private static int urlSIR90 = 46;
        private static int urlLisa = 254;
        private static int urlLength = 144;
        /// <summary>
        /// Only three name-length limits exist, against six channel-count and URL limits.
        /// </summary>
        private static int chNameObdetix = 12;
        private static int chNameSIR = 16;
        private static int chNameLisa = 16;
        private static int chNameLength = 12;
        /// <summary>
        /// Rows hold two strings each; 100 rows exceed the largest channel limit of 50.
        /// </summary>
        private static string[,] storeChannels = new string[100, 2];
        /// <summary>
        /// Lengths 13 and 12 equal ispParameters and encPar, so one index fits both arrays of a
        /// pair.
        /// </summary>
        private static string[] storeISP = new string[13];
        private static string[] storeEnc = new string[12];
        private static string[] ispParameters = new string[]
        {
            "Provider=",
            "IspNumber=",
            "IspUsername=",
            "IspPassword=",
            "Network=",
            "STP_IpAddress=",
            "STP_Gateway=",
            "STP_DNS1=",
            "STP_DNS2=",
            "STP_Netmask=",
            "stp_dburl=",
            "ispudenable=",
            "ispudurl="
        };

        private static string[] encPar = new string[]
        {
            "STP_EncProfile=",
            "STP_EncIpAddress=",
            "STP_EncSrvPort=",
            "STP_EncSrvPassword=",
            "STP_EncSrvMount=",
            "STP_EncStName=",
            "STP_EncAdcMode=",
            "STP_EncBrParameters=",
            "STP_EncSamplerate=",
            "STP_EncStDescript=",
            "STP_EncStGenre=",
            "STP_EncStrMode="
        };

        private static string[,] tempStoreChannels = new string[100, 2];
        /// <summary>
        /// Starts at -1, below any valid count.
        /// </summary>
        private static int nChannels = -1;
        private static string[,] pBuffer = new string[200, 2];

        private delegate string getChannelListFromFileD(string s);

        private delegate string getDeviceSettingsD(string s);

        private delegate string readLCFfileD(string s);

        private delegate void replaceWithEmptyRowD(int rowIndex);

        /// <summary>
        /// Each instance gets its own 512-byte buffer, so one receive into it yields at most 512
        /// bytes.
        /// </summary>
        public class CSocketPacket
        {
            public Socket thisSocket;
            public byte[] dataBuffer = new byte[512];
        }

        private delegate void sendLogCallback(string msg);

        private delegate string stringTrimD(string s, string delim);

        private delegate string write2LCFfileD(string s);
    }
}
