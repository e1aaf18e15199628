/*
 * Runs the main form's serial conversation with a device: commands go out through CommWriteString,
 * replies land in logsLog, and the parsers read that text from the shared offset mylocation
 * onward. A settings read walks a list of queries, advancing on each toTimer tick once the current
 * reply is parsed; the "ver" answer decides the remaining queries, and the results then fill the
 * window. The "status" read starts the decryption key upload, which loadBinFile steps on each OK.
 * Programming and private key loading likewise send, mark the log end and wait for OK or ERROR,
 * with toTimer counting the timeout.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace STP
{
    public partial class STPform : Form
    {
        private const short FORMAT_MP3_MASK = 0x10;
        private const short FORMAT_VORBIS_MASK = 0x20;
        /// <summary>
        /// toTimer ticks (of toTimer.Interval ms) before a device reply counts as timed out.
        /// </summary>
        private const int TIMEOUT_TICKS = 50;
        /// <summary>
        /// The device password carried by protected commands; sendLog removes it from the log.
        /// </summary>
        private static string iPW = "MASTER_PASSWORD";
        /// <summary>
        /// Position in logsLog.Text up to which the device replies have been parsed.
        /// </summary>
        private static int mylocation = 0;

        private debugger debugger = new debugger();
        /// <summary>
        /// Created only when running on Mono; on other runtimes it stays null.
        /// </summary>
        private Timer serialPollTimer;

        /// <summary>
        /// Group and type of the device last read, set from the "Device" and "Type" reply lines and
        /// put back to unknown by resetRetrievedValues.
        /// </summary>
        private TproductGroup productGroup = TproductGroup.unknown;
        private TdeviceType deviceType = TdeviceType.unknown;
        /// <summary>
        /// Values parsed from device replies; resetRetrievedValues sets each to a sentinel (-1,
        /// -200, -100, 0 or null) that finishRetrieval reads as not received.
        /// </summary>
        private int retrievedMode;
        private long retrievedVersion;
        private int retrievedLangIndex;
        private int retrievedVol;
        private int retrievedBass;
        private int retrievedTreble;
        private string retrievedSnum;
        private int retrievedLogLev;
        private string retrievedSchedUrl;
        private string retrievedPlsUdUrl;
        private int retrievedTelnet;
        private int retrievedRdsEnable;
        private int retrievedRdsBaudrate;
        private int retrievedProxyEnabled;
        private string retrievedProxyUrl;
        private int retrievedSyStat;
        private int cpwVerified;
        /// <summary>
        /// Set when the "status" read finishes; the timeout retry of a key page in toTimer_Tick
        /// runs only while it is true.
        /// </summary>
        private bool sysReady;

        private bool isFWupdate;
        private bool isLoadingDK;
        private bool isLoadingPK;
        private bool programmingParameters;
        private bool readFailed;
        private bool loggingStopped;
        private bool loggingPaused;
        /// <summary>
        /// Text held back while logging is paused; bLogPausePlay_Click appends it to the log on
        /// resume and then empties it.
        /// </summary>
        private string logs2buf = "";
        private string myLogDir;
        private string myLogFile;
        private string cmdMessage;

        private byte[] Flash = new byte[0x40000];
        private byte[] EEprom;
        private bool[] EEpromUse;
        private int FlashMin;
        private int FlashMax;
        private string FlashFileNameHex;
        private int SwUdPagePtr;
        private int SwUdPageSizeInt;
        private int SwUdRetry;
        private char SwUdMemType;

        private byte[] binEnc;
        /// <summary>
        /// Page size in bytes for the key upload; sn runs from 1 to 512 and KeyChecksum keeps one
        /// byte per page, so 512 pages of 256 bytes cover 131072 bytes.
        /// </summary>
        private int binPage = 256;
        /// <summary>
        /// Number of the key page in progress, starting at 1; reaching 513 means all 512 pages were
        /// acknowledged.
        /// </summary>
        private int sn = 1;
        private byte[] KeyChecksum = new byte[512];
        private byte XorChecksum;
        private bool firstCMDsent;
        private bool binCMDSent;
        private bool skCMDSent;
        private bool skChecksumSent;

        /// <summary>
        /// Count of steps queued in pBuffer by write2Buffer; writeProg treats any index at or past
        /// it as the end of programming.
        /// </summary>
        private int pBufferLoc;
        private int bufferLine;
        private bool okFound;
        private int progFailed;
        private bool userStopProg;
        /// <summary>
        /// toTimer ticks counted since the current wait began; reaching TIMEOUT_TICKS sets
        /// timerXpired.
        /// </summary>
        private int timeoutCounter;
        private bool timerXpired;

        private int rowIndexFromMouseDown;
        private int rowIndexOfItemUnderMouseToDrop;
        private Rectangle dragBoxFromMouseDown;
        private int row2remove = 0;

        public STPform()
        {
            InitializeComponent();
            // Every retrieved value starts at its not-read sentinel before the first read.
            resetRetrievedValues();
            // Mono's SerialPort never raises DataReceived, so there the port is polled instead.
            if (Type.GetType("Mono.Runtime") != null)
            {
                // Passing components adds the timer to the form's container, so it is disposed
                // along with the form.
                serialPollTimer = new Timer(components);
                serialPollTimer.Interval = 50;
                serialPollTimer.Tick += new EventHandler(serialPollTimer_Tick);
                serialPollTimer.Start();
                // Mono's DataGridView deletes a row on the Delete key without raising UserDeletingRow.
                channelGrid.AllowUserToDeleteRows = false;
                // Deletion then goes only through this KeyDown handler, which calls the same
                // UserDeletingRow handler that Windows raises.
                channelGrid.KeyDown += new KeyEventHandler(channelsGridView_KeyDown);
            }
        }

        private void channelsGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // As on Windows, the handler runs once for each selected row.
                DataGridViewRow[] rows = new DataGridViewRow[channelGrid.SelectedRows.Count];
                // The selection is copied to an array first, so the loop walks a fixed snapshot
                // while the handler works on the grid.
                channelGrid.SelectedRows.CopyTo(rows, 0);
                foreach (DataGridViewRow row in rows)
                {
                    channelsGridView_UserDeletingRow(channelGrid, new DataGridViewRowCancelEventArgs(row));
                }
            }
        }

        private void serialPollTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The DataReceived handler is called directly with null event args, so it must not
                // read them.
                serialPort_DataReceived(serialPort, null);
            }
            catch (IOException)
            {
                // The cable was pulled: the port is gone.
                handleDisconnect();
            }
        }

        private void toTimer_Tick(object sender, EventArgs e)
        {
            // Counts every tick; with TIMEOUT_TICKS at 50, the 50th counted tick sets timerXpired,
            // which the reply checks read to give up waiting.
            timeoutCounter++;
            if (timeoutCounter >= TIMEOUT_TICKS)
            {
                timerXpired = true;
            }
            // A running settings read is checked on every tick, not only at timeout, so each step
            // moves on as soon as its reply has been parsed.
            if (retrieving)
            {
                retrieveDevice();
            }
            else if (timerXpired && isLoadingDK && sysReady && sn < 513)
            {
                // After a timeout during the key upload sendBinPage is called again; once sn
                // passes 512 this retry no longer runs.
                sendBinPage();
            }
            else if (timerXpired && isLoadingPK)
            {
                // A private key load that saw neither OK nor ERROR before timeout is reported and
                // ended.
                debugger.sendMessage("Loading private key timed OUT");
                resetPKvars();
            }
        }

        private void tProg_Tick(object sender, EventArgs e)
        {
            // Each tick runs one pass of programParameters; writeProg disables tProg once the
            // queue is used up.
            programParameters();
        }

        /// <summary>
        /// The inverse of the stp_encbrparameters loader, as decimal text: 0xE000 or 0x6000 with
        /// the bitrate for the two MP3 entries, the quality for Vorbis.
        /// </summary>
        private string composeEncParString()
        {
            // MP3 entries OR the bitrate into the high bits: index 0 with bitrate 128 gives 0xE000
            // | 128 = 57472, index 1 gives 0x6000 | 128 = 24704.
            if (pr1Format.SelectedIndex == 0)
                return (0xE000 | int.Parse(pr1Bitrate.Text)).ToString();
            if (pr1Format.SelectedIndex == 1)
                return (0x6000 | int.Parse(pr1Bitrate.Text)).ToString();
            // Any other format sends the selected quality's text unchanged.
            return pr1Quality.SelectedItem.ToString();
        }

        private static string windowsbits()
        {
            // Suffix picked by whether the operating system is 64-bit, not by the bitness of this
            // process.
            return Environment.Is64BitOperatingSystem ? "_x64" : "_x86";
        }

        private bool serialConnected()
        {
            return serialPort.IsOpen;
        }

        private void writeRegistry(string SubKey, string value)
        {
            // Opened writable under the current user; the key is created when it doesn't exist
            // yet.
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(stpRegKey, true);
            if (regKey == null)
            {
                regKey = Registry.CurrentUser.CreateSubKey(stpRegKey);
            }
            regKey.SetValue(SubKey, value);
            regKey.Close();
        }

        private void offerVCPinstaller(string reason)
        {
            if (MessageBox.Show(reason + "\n\nWould you like to install the driver now?", "STP Information #110",
                MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                try
                {
                    // Any failure to start the installer is caught and shown as a warning, so the
                    // caller goes on either way.
                    Process.Start(VCP_INSTALLER_PATH);
                }
                catch
                {
                    MessageBox.Show("The driver installer could not be started:\n" + VCP_INSTALLER_PATH, "STP Warning #214",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private bool VCPdriverFound()
        {
            // Only the presence of the driver's uninstall key is tested; the version is checked in
            // VCPdriverUpdate.
            if (Registry.LocalMachine.OpenSubKey(HK_SUBKEY_VCP_UNINSTALL) != null)
            {
                return true;
            }
            offerVCPinstaller("The driver of the USB service cable (CP210x VCP) is not installed.");
            return false;
        }

        private void VCPdriverUpdate()
        {
            // Opens the uninstall key without a null check, so it expects the key that
            // VCPdriverFound tests for to exist.
            object version = Registry.LocalMachine.OpenSubKey(HK_SUBKEY_VCP_UNINSTALL).GetValue("DisplayVersion");
            // Versions compare by numeric parts, so 6.7.10 counts as newer than 6.7.4; a missing
            // DisplayVersion is treated as too old.
            if (version == null || new Version(version.ToString()) < new Version(VCP_DRIVER_VERSION))
            {
                offerVCPinstaller("The driver of the USB service cable is older than version " + VCP_DRIVER_VERSION + ".");
            }
        }

        /// <summary>
        /// Lists the ports of plugged-in CP210x devices: the port names under the USB enumeration
        /// key that are also among the active serial ports.
        /// </summary>
        private void refreshComList()
        {
            // The keys are closed after reading: Mono rereads a key from disk only when none of its
            // keys is open, so a device plugged in meanwhile is seen.
            string[] active = new string[0];
            List<string> ports = new List<string>();
            using (RegistryKey serialComm = Registry.LocalMachine.OpenSubKey(HK_SUBKEY_SERIALCOMM))
            {
                if (serialComm != null)
                {
                    // Each value of the SERIALCOMM key is the port name of a serial port that is
                    // currently active.
                    active = serialComm.GetValueNames().Select(n => serialComm.GetValue(n).ToString()).ToArray();
                }
            }
            using (RegistryKey usb = Registry.LocalMachine.OpenSubKey(HK_SUBKEY_ENUM_USB + @"\" + SILABS_VCP_REG_ID))
            {
                // Each subkey is one enumerated instance of the cable's USB ID; without the ID key
                // there are none.
                foreach (string instance in usb == null ? new string[0] : usb.GetSubKeyNames())
                {
                    using (RegistryKey parameters = usb.OpenSubKey(instance + @"\Device Parameters"))
                    {
                        object port = parameters == null ? null : parameters.GetValue("PortName");
                        // An instance counts only if its port is active: with COM3 and COM5
                        // enumerated but only COM5 active, the list is just COM5.
                        if (port != null && active.Contains(port.ToString()))
                        {
                            ports.Add(port.ToString());
                        }
                    }
                }
            }
            // The items are replaced only when the list changed, so an open port keeps its selection.
            if (!ports.SequenceEqual(comPortBox.Items.Cast<object>().Select(o => o.ToString())))
            {
                comPortBox.Items.Clear();
                comPortBox.Items.AddRange(ports.ToArray());
            }
        }

        private void EnableDeviceLogging()
        {
            // Puts logging into the running state, with the button offering Pause.
            loggingStopped = false;
            loggingPaused = false;
            bLogStop.Enabled = true;
            bLogPausePlay.Text = "Pause  ";
            bLogPausePlay.Image = Properties.Resources.player_pause;
        }

        private void handleRestartLogging()
        {
            // Resumes logging and then calls handleSaveLogs2File, as done before a private key
            // load.
            EnableDeviceLogging();
            handleSaveLogs2File();
        }

        private void bLogPausePlay_Click(object sender, EventArgs e)
        {
            if (loggingStopped || loggingPaused)
            {
                // Playing again shows what came while the log was paused.
                EnableDeviceLogging();
                logsLog.AppendText(logs2buf);
                logs2buf = "";
            }
            else
            {
                // Pausing only sets the flag and switches the button to Play.
                loggingPaused = true;
                bLogPausePlay.Text = "Play   ";
                bLogPausePlay.Image = Properties.Resources.player_play;
            }
        }

        private void SaveLog2File(string msg)
        {
            try
            {
                // AppendAllText creates the file when missing; any failure is shown in the status
                // link instead of being thrown.
                File.AppendAllText(myLogFile, msg);
            }
            catch
            {
                statusLink.Text = "Autolog failed: " + myLogFile;
            }
        }

        private void cmdC_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter sends the typed text with a newline only when it differs from cmdMessage and
            // the port is open.
            if (e.KeyCode == Keys.Enter && cmdC.Text != cmdMessage && serialConnected())
            {
                CommWriteString(cmdC.Text + "\n");
                cmdC.Text = "";
                // Suppressing the key press keeps the Enter from reaching the text box after it
                // was cleared.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Stores a "chNname=" or "chNurl=" entry, still encoded, as channel N; the blank entry that
        /// ends the saved list clears channel N and the channels after it.
        /// </summary>
        private string getChannelListFromFile(string s)
        {
            // The key is the text up to and including the first "=", lowercased; without "=" it is
            // empty and nothing is stored.
            string key = s.Substring(0, s.IndexOf("=") + 1).ToLower();
            string value = s.stringTrim("=");
            int column = key.EndsWith("name=") ? 0 : key.EndsWith("url=") ? 1 : -1;
            int channel;
            // The number lies between "ch" and the suffix: "ch12name=" is 9 long, 9 - 7 = 2 gives
            // "12"; "ch3url=" is 7 long, 7 - 6 = 1 gives "3". It must be 1 to the channel count.
            if (column > -1 && int.TryParse(key.Substring(2, key.Length - (column == 0 ? 7 : 6)), out channel) && channel > 0 && channel <= storeChannels.GetLength(0))
            {
                if (value == "")
                {
                    // The 2D array is cleared in its flat order, two cells a row, so for channel 3
                    // it clears from cell 4 to the end, that is rows 3 onward.
                    Array.Clear(storeChannels, (channel - 1) * 2, storeChannels.Length - (channel - 1) * 2);
                }
                else
                {
                    storeChannels[channel - 1, column] = value;
                }
            }
            // The value is returned whether or not it was stored.
            return value;
        }

        private void resetRetrievedValues()
        {
            productGroup = TproductGroup.unknown;
            deviceType = TdeviceType.unknown;
            retrievedMode = 0;
            retrievedVersion = 0;
            retrievedLangIndex = -1;
            retrievedVol = -200;
            retrievedBass = -1;
            retrievedTreble = -100;
            retrievedSnum = null;
            retrievedLogLev = -1;
            retrievedSchedUrl = null;
            retrievedPlsUdUrl = null;
            retrievedTelnet = -1;
            retrievedRdsEnable = -1;
            retrievedRdsBaudrate = 0;
            retrievedProxyEnabled = -1;
            retrievedProxyUrl = null;
            retrievedSyStat = 0;
            retrievedCustomerID = -1;
            cpwVerified = -1;
            nChannels = -1;
            // The buffers that a read fills are emptied, so values from an earlier device can't
            // carry over.
            Array.Clear(tempStoreChannels, 0, tempStoreChannels.Length);
            Array.Clear(storeISP, 0, storeISP.Length);
            Array.Clear(storeEnc, 0, storeEnc.Length);
        }

        private void resetBINvars()
        {
            // Returns the key upload to its start: page 1, no command pending, checksums zeroed
            // and the timeout cleared.
            isLoadingDK = false;
            sysReady = false;
            sn = 1;
            firstCMDsent = binCMDSent = skCMDSent = skChecksumSent = false;
            Array.Clear(KeyChecksum, 0, KeyChecksum.Length);
            resetTOtimer();
        }

        private void resetPKvars()
        {
            isLoadingPK = false;
            resetTOtimer();
        }

        /// <summary>
        /// XOR of the bytes of one page; pages are numbered from 1.
        /// </summary>
        private static byte getBlockXOR(byte[] data, int page, int size)
        {
            byte xor = 0;
            // For page 2 of size 256 the bytes 256 to 511 are XORed; data must hold at least page
            // times size bytes.
            for (int i = (page - 1) * size; i < page * size; i++)
            {
                xor ^= data[i];
            }
            return xor;
        }

        private void handleCheckSum(byte x, int i)
        {
            // One checksum byte per page slot i; resetBINvars zeroes all of them.
            KeyChecksum[i] = x;
        }

        private string getPasswordForProtectedCmd()
        {
            // The group the window shows: a read sets it from the device, and it stays after a
            // firmware update or a reopened port, which reset the retrieved group.
            TproductGroup group = (TproductGroup)productGroupC.SelectedIndex;
            // Chosen by the group selector, not the retrieved group; for SIR, SAS and Lisa the
            // password and a space go before the command's argument, for others nothing.
            if (group == TproductGroup.SIR || group == TproductGroup.SAS || group == TproductGroup.Lisa)
                return iPW + " ";
            return "";
        }

        /// <summary>
        /// Queues one programming step; a null command is a message only.
        /// </summary>
        private void write2Buffer(string cmd, string message)
        {
            // Column 0 holds the command, column 1 the message; the step is appended at
            // pBufferLoc.
            pBuffer[pBufferLoc, 0] = cmd;
            pBuffer[pBufferLoc, 1] = message;
            pBufferLoc++;
        }

        private void writeProg(int i)
        {
            if (i < pBufferLoc)
            {
                // The message is logged even for a message-only step.
                debugger.sendMessage(pBuffer[i, 1]);
                if (pBuffer[i, 0] != null)
                {
                    // Replies are looked for only after this point, and okFound is cleared so
                    // check4OK sees only the answer to this command.
                    mylocation = logsLog.Text.Length;
                    okFound = false;
                    CommWriteString(pBuffer[i, 0] + "\n");
                }
            }
            else
            {
                // Past the last step the run ends: tProg stops, the timeout is cleared and the
                // device is told to reset.
                tProg.Enabled = false;
                resetTOtimer();
                programmingParameters = false;
                debugger.sendMessage("Programming parameters done!");
                CommWriteString("reset\n");
            }
        }

        private void check4OK()
        {
            string line;
            // Scans the lines after mylocation and sets okFound if any is exactly "OK"; the loop
            // ends only when getLine returns null.
            while ((line = getLine(logsLog.Text.Substring(mylocation))) != null)
            {
                if (line == "OK")
                {
                    okFound = true;
                }
            }
        }

        private bool gotError()
        {
            // A timeout counts as an error and sets progFailed to 1.
            if (timerXpired)
            {
                progFailed = 1;
                return true;
            }
            // Otherwise any "ERROR" text after mylocation counts, even inside a longer line.
            return logsLog.Text.Substring(mylocation).Contains("ERROR");
        }

        /// <summary>
        /// Reply labels of the encoder preset query, in encPar order.
        /// </summary>
        private static string[] encLabels = new string[]
        {
            "Profile", "Server address", "Server port", "Server password", "Mountpoint", "Station name",
            "ADC mode", "Encoding parameters", "Samplerate", "Station description", "Station genre", "Streaming mode"
        };
        /// <summary>
        /// Index matches retrievedLangIndex: a reply of "DE" gives 2, an unknown code gives -1 and
        /// no language entry.
        /// </summary>
        private static string[] languageCodes = new string[] { "NL", "EN", "DE" };
        /// <summary>
        /// Queries of the running read in order; retrieveStep indexes the one awaiting its reply.
        /// </summary>
        private List<string> retrieveQueries = new List<string>();
        private int retrieveStep;
        private bool retrieving;

        /// <summary>
        /// Starts the step-by-step retrieval: each step sends one query and waits, on toTimer, for
        /// its check; the first step ("ver") decides the steps that follow.
        /// </summary>
        private void startRetrieveDeviceType()
        {
            startRetrieval("ver");
        }

        private void startRetrieveSystemStatus()
        {
            // The "status" read is the first stage of loading the decryption key; finishRetrieval
            // starts the upload.
            showDebugger("Loading decryption key", true);
            startRetrieval("status");
        }

        private void startRetrieval(string query)
        {
            resetTOtimer();
            readFailed = false;
            // Replies are parsed only from the log's current end onward, so earlier text is
            // ignored.
            mylocation = logsLog.Text.Length;
            retrieveQueries = new List<string> { query };
            retrieveStep = 0;
            retrieving = true;
            CommWriteString(query + "\n");
            startTOtimer();
        }

        private void retrieveDevice()
        {
            // Parses what has arrived, then checks whether the current step has its answer; if
            // not, it waits for the next tick.
            readDeviceReplies();
            if (!readFailed && !retrieveStepDone(retrieveQueries[retrieveStep]))
            {
                return;
            }
            if (retrieveStep == 0 && retrieveQueries[0] == "ver" && !readFailed)
            {
                // Only a successful "ver" adds the device-specific queries, since they depend on
                // the group, type and version it returned.
                retrieveQueries.AddRange(getRetrieveQueries());
            }
            resetTOtimer();
            retrieveStep++;
            // A failed step ends the whole read at once; otherwise it ends after the last query.
            if (readFailed || retrieveStep == retrieveQueries.Count)
            {
                retrieving = false;
                finishRetrieval();
                return;
            }
            CommWriteString(retrieveQueries[retrieveStep] + "\n");
            startTOtimer();
        }

        private List<string> getRetrieveQueries()
        {
            // The type ranges compare TdeviceType values, so they rely on the enum's declared
            // order from SIR90 through SIR150.
            bool sirOrLisa = productGroup == TproductGroup.SIR || productGroup == TproductGroup.Lisa;
            bool lisa = productGroup == TproductGroup.Lisa;
            List<string> q = new List<string> { "serial", "mode", "isp" };
            if (sirOrLisa)
            {
                q.AddRange(new string[] { "lang", "volume" });
            }
            if (deviceType >= TdeviceType.SIR100 && deviceType <= TdeviceType.SIR150 || lisa)
            {
                q.AddRange(new string[] { "bass", "treble", "saf" });
            }
            if (deviceType >= TdeviceType.SIR90 && deviceType <= TdeviceType.SIR150 || lisa)
            {
                q.Add("loglev");
            }
            if (deviceType >= TdeviceType.SIR120 && deviceType <= TdeviceType.SIR150 || lisa || deviceType == TdeviceType.SAS250)
            {
                q.Add("telnet");
            }
            if (deviceType == TdeviceType.SAS250)
            {
                q.Add("rds");
            }
            // SIR and Lisa devices get proxy unless their type is SIR80_old; every SAS device gets
            // it.
            if (sirOrLisa && deviceType != TdeviceType.SIR80_old || productGroup == TproductGroup.SAS)
            {
                q.Add("proxy");
            }
            if (sirOrLisa && deviceType != TdeviceType.SIR80_old && deviceType != TdeviceType.SIR90)
            {
                q.Add("customerid");
            }
            // The last query is the first encoder preset for SAS and the channel list for all
            // other groups.
            q.Add(productGroup == TproductGroup.SAS ? "pset 1" : "channel");
            return q;
        }

        private bool retrieveStepDone(string query)
        {
            switch (query)
            {
                // The "ver" step needs the device, the type and a version above zero.
                case "ver": return checkDeviceFound() && checkTypeFound() && retrievedVersion > 0;
                case "status": return checkSyStatFound() && retrievedVersion > 0;
                case "serial": return checkSnumFound();
                case "mode": return checkModeFound();
                // A missing ISP reply at timeout logs a timeout and marks the read failed, which
                // still ends the step.
                case "isp": return ispStatusFound() || (timerXpired && handleReadFailed("Read\tISP\t\t\tTimeout\n", true));
                case "lang": return checkLangFound();
                case "volume": return checkVolumeFound();
                case "bass": return checkBassFound();
                case "treble": return checkTrebleFound();
                case "saf": return checkSchedAndSafFound();
                case "loglev": return checkLogLevFound();
                case "telnet": return checkTelnetDone();
                case "rds": return checkRdsDone();
                case "proxy": return checkProxyDone();
                case "customerid": return checkCustomerIDFound();
                case "channel": return checkChannelsDone();
                // Any other query, such as "pset 1", is the encoder preset step.
                default: return checkEncDone();
            }
        }

        /// <summary>
        /// The ISP reply differs per group, type and mode; an Obdetix E below version 10100 is an
        /// old one.
        /// </summary>
        private bool ispStatusFound()
        {
            // Modes below 3 share one reply layout and higher modes another; an Obdetix of type E
            // at version 10050 in mode 2 uses returnEVoldE12statusISP.
            bool mode12 = retrievedMode < 3;
            bool oldE = deviceType == TdeviceType.E && retrievedVersion < 10100;
            if (productGroup == TproductGroup.Obdetix)
            {
                if (deviceType == TdeviceType.EV || oldE)
                    return mode12 ? returnEVoldE12statusISP() : returnObdetixEoldMO3statusISP();
                return mode12 ? returnObdetixTTEnewEMO12statusISP() : returnObdetixTTEnewEMO3statusISP();
            }
            if (productGroup == TproductGroup.ObdetixUSB)
            {
                if (oldE)
                    return mode12 ? returnObdetixUSBEoldMO12statusISP() : returnObdetixUSBEoldMO3statusISP();
                return mode12 ? returnUSBTTEnewUSBEmo12statusISP() : returnUSBTTEnewUSBEmo3statusISP();
            }
            return returnSIRstatusISP();
        }

        /// <summary>
        /// Parses the "Label: value" reply lines that reached the log since mylocation.
        /// </summary>
        private void readDeviceReplies()
        {
            string line;
            while ((line = getLine(logsLog.Text.Substring(mylocation))) != null)
            {
                if (!line.Contains(":"))
                {
                    continue;
                }
                // The label is the text before the first colon; "Serial number: X" gives "Serial
                // number". A line without a colon is skipped.
                string label = line.Substring(0, line.IndexOf(":"));
                string value = line.stringTrim(":");
                // The device writes "<empty>" for an unset value, which is stored as an empty
                // string.
                if (value == "<empty>")
                {
                    value = "";
                }
                switch (label)
                {
                    // Enum.Parse, int.Parse and long.Parse throw on text they can't parse, which
                    // ends this loop with that exception.
                    case "Device": productGroup = (TproductGroup)Enum.Parse(typeof(TproductGroup), value); break;
                    case "Type": deviceType = (TdeviceType)Enum.Parse(typeof(TdeviceType), value); break;
                    case "Version": retrievedVersion = long.Parse(value); break;
                    case "System status": retrievedSyStat = int.Parse(value); break;
                    case "Serial number": retrievedSnum = value; break;
                    case "Mode": retrievedMode = int.Parse(value); break;
                    case "Provider": returnProvider(line); break;
                    case "IP address (DHCP)": returnISPip(line); break;
                    case "IP address (fixed)": returnISPfixedIP(line); break;
                    case "Gateway": returnISPGateway(line); break;
                    case "DNS1": returnISPdns1(line); break;
                    case "DNS2": returnISPdns2(line); break;
                    case "Netmask": returnISPnetMask(line); break;
                    // Stored as ispParameters' text for slot 10 followed by the value; slot 12
                    // below works the same.
                    case "Database URL": storeISP[10] = ispParameters[10] + value; break;
                    case "Remote update": returnISPrfu(line); break;
                    case "Update URL": storeISP[12] = ispParameters[12] + value; break;
                    case "Language": retrievedLangIndex = Array.IndexOf(languageCodes, value); break;
                    case "Volume": retrievedVol = int.Parse(value); break;
                    case "Bass": retrievedBass = int.Parse(value); break;
                    case "Treble": retrievedTreble = int.Parse(value); break;
                    case "Log level": retrievedLogLev = int.Parse(value); break;
                    case "Telnet": retrievedTelnet = int.Parse(value); break;
                    case "RDS": retrievedRdsEnable = int.Parse(value); break;
                    case "RDS baudrate": retrievedRdsBaudrate = int.Parse(value); break;
                    case "Proxy": retrievedProxyEnabled = value == "Enabled" ? 1 : 0; break;
                    case "Proxy URL": retrievedProxyUrl = value; break;
                    case "Schedule URL": retrievedSchedUrl = value; break;
                    case "Playlist update URL": retrievedPlsUdUrl = value; break;
                    case "Customer ID": retrievedCustomerID = int.Parse(value); break;
                    case "Channels": nChannels = int.Parse(value); break;
                    default:
                        // Labels without an exact case match by prefix; "[3] url" stores its value
                        // at row 2, column 1 of tempStoreChannels, and an encoder label stores
                        // encPar's entry of the same index plus the value.
                        if (label.StartsWith("Number"))
                            returnISPnumber(line);
                        else if (label.StartsWith("Username"))
                            returnISPusername(line);
                        else if (label.StartsWith("Password"))
                            returnISPpassword(line);
                        else if (label.StartsWith("[") && label.Contains("] "))
                            tempStoreChannels[int.Parse(label.Substring(1, label.IndexOf("]") - 1)) - 1, label.EndsWith("name") ? 0 : 1] = value;
                        else if (Array.IndexOf(encLabels, label) > -1)
                            storeEnc[Array.IndexOf(encLabels, label)] = encPar[Array.IndexOf(encLabels, label)] + value;
                        break;
                }
            }
        }

        private void finishRetrieval()
        {
            if (readFailed)
            {
                // A failed read also stops any pending key upload before SettingsReadFailed runs.
                isLoadingDK = false;
                SettingsReadFailed();
                return;
            }
            if (retrieveQueries[0] == "status")
            {
                // After "status", the upload of the decryption key begins instead of filling the
                // window.
                sysReady = true;
                sendFirstBlockCMD();
                return;
            }
            productGroupC.SelectedIndex = (int)productGroup;
            // The type is looked up by name in the selector's string array; a name that is not
            // listed gives -1 and clears the selection.
            deviceTypeC.SelectedIndex = Array.IndexOf((string[])deviceTypeC.DataSource, deviceType.ToString());
            if (programmingParameters)
            {
                // While programming, the read only identifies the device and the parameters are
                // written instead of shown.
                writeParameters(productGroup);
                return;
            }
            // Each "name=value" line goes to updateConfigInterface, starting with the mode and
            // then the ISP and encoder entries received.
            List<string> entries = new List<string> { "mode=" + retrievedMode };
            entries.AddRange(storeISP.Where(x => x != null));
            entries.AddRange(storeEnc.Where(x => x != null));
            if (retrievedLangIndex > -1) entries.Add("STP_language=" + languageCodes[retrievedLangIndex]);
            if (retrievedVol > -200) entries.Add("STP_volume=" + retrievedVol);
            if (retrievedBass > -1) entries.Add("STP_bass=" + retrievedBass);
            // Only values past their sentinels are shown: volume above -200, bass above -1, treble
            // above -9.
            if (retrievedTreble > -9) entries.Add("STP_treble=" + retrievedTreble);
            // Both proxy entries depend on the proxy URL having been read.
            if (retrievedProxyUrl != null) entries.Add("STP_ProxyEnable=" + (retrievedProxyEnabled == 1 ? "T" : "F"));
            if (retrievedProxyUrl != null) entries.Add("STP_ProxyUrl=" + retrievedProxyUrl);
            if (retrievedSchedUrl != null) entries.Add("SchedUrl=" + retrievedSchedUrl);
            if (retrievedPlsUdUrl != null) entries.Add("SafUrl=" + retrievedPlsUdUrl);
            foreach (string entry in entries)
            {
                updateConfigInterface(entry);
            }
            if (retrievedLogLev > -1) cLogLevel.SelectedIndex = retrievedLogLev;
            if (retrievedTelnet > -1) cTelnet.SelectedIndex = retrievedTelnet;
            if (retrievedRdsEnable > -1) cRds.SelectedIndex = retrievedRdsEnable;
            if (retrievedRdsBaudrate > 0) cBaudRate.SelectedItem = retrievedRdsBaudrate.ToString();
            if (nChannels > -1)
            {
                Array.Clear(storeChannels, 0, storeChannels.Length);
                // The arrays are copied flat, two cells a row, so 3 channels copy 6 cells, rows 0
                // to 2.
                Array.Copy(tempStoreChannels, storeChannels, nChannels * 2);
                showChannels2Grid();
            }
            debugger.sendMessage("Reading device settings done.");
        }

        private bool handleReadFailed(string msg, bool failed)
        {
            // Returns true so the step counts as done; the failed flag decides whether
            // retrieveDevice ends the whole read or goes on.
            readFailed = failed;
            debugger.sendMessage(msg);
            resetTOtimer();
            return true;
        }

        private void printEncErrors()
        {
            // Each encoder slot still null after the read is logged as a timeout under its label.
            for (int i = 0; i < storeEnc.Length; i++)
            {
                if (storeEnc[i] == null)
                {
                    debugger.sendMessage("Read\t" + encLabels[i] + "\t\tTimeout");
                }
            }
        }

        /// <summary>
        /// Steps the key upload on each reply: the OK after s1 sends page 1, the OK after a page
        /// moves on to "sn" (or to the checksum step after the last page), the OK after sn, sk and
        /// the checksums go on through sendBinPage.
        /// </summary>
        private void loadBinFile()
        {
            // Passes what the port holds to sendLog, then reads the log line by line from
            // mylocation.
            sendLog(serialPort.ReadExisting());
            string line;
            // The loop also stops once an ERROR has reset the upload, since isLoadingDK is then
            // false.
            while (isLoadingDK && (line = getLine(logsLog.Text.Substring(mylocation))) != null)
            {
                if (line.StartsWith("ERROR"))
                {
                    debugger.sendMessage("Decryption key upload failed: " + line);
                    resetBINvars();
                }
                else if (line == "OK")
                {
                    resetTOtimer();
                    if (firstCMDsent)
                    {
                        firstCMDsent = false;
                        sendFirstBlock();
                    }
                    else if (binCMDSent || skCMDSent)
                    {
                        sendBinPage();
                    }
                    else
                    {
                        // Moves to the next page; at 513 all 512 pages are through and sendBinPage
                        // is called, otherwise sendBinCMD sends the next page's command.
                        sn++;
                        if (sn == 513)
                            sendBinPage();
                        else
                            sendBinCMD();
                    }
                }
            }
        }

        private void loadPrivateKey()
        {
            sendLog(serialPort.ReadExisting());
            string line;
            while (isLoadingPK && (line = getLine(logsLog.Text.Substring(mylocation))) != null)
            {
                // Either reply ends the load; resetPKvars clears isLoadingPK, which also stops the
                // loop.
                if (line == "OK" || line.StartsWith("ERROR"))
                {
                    debugger.sendMessage(line == "OK" ? "Private key loaded successfully!" : "Loading private key failed: " + line);
                    resetPKvars();
                }
            }
        }

        /// <summary>
        /// Sends the private key that the key generator stored; with none stored the generator
        /// opens first.
        /// </summary>
        private void bLoadPK_Click(object sender, EventArgs e)
        {
            // The null-conditional treats a missing STP key like a missing value, so the generator
            // dialog opens in both cases.
            if (Registry.CurrentUser.OpenSubKey(stpRegKey)?.GetValue("PrivateKey") == null)
            {
                new PrivateKey().ShowDialog();
            }
            // Read again after the dialog; if it is still missing, nothing is sent.
            object key = Registry.CurrentUser.OpenSubKey(stpRegKey)?.GetValue("PrivateKey");
            // No key load starts while a firmware update, key upload or parameter programming is
            // running.
            if (key != null && serialConnected() && !isFWupdate && !isLoadingDK && !programmingParameters)
            {
                handleRestartLogging();
                showDebugger("Loading private key", true);
                isLoadingPK = true;
                // Replies are looked for only after this point; toTimer reports a timeout if
                // neither OK nor ERROR arrives.
                mylocation = logsLog.Text.Length;
                // For SIR, SAS and Lisa this sends "pkey", the password and the key; for other
                // groups only "pkey" and the key.
                CommWriteString("pkey " + getPasswordForProtectedCmd() + key + "\n");
                startTOtimer();
            }
        }

        private void setDeviceTimeB_Click(object sender, EventArgs e)
        {
            // Sends the local time in yyyy-MM-dd HH:mm:ss form with a 24-hour clock; the
            // connection isn't checked here.
            CommWriteString("time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\n");
        }
    }
}
