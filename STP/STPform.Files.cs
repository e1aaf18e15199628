/*
 * Loads and saves the device configuration as key=value text files, uploads a decryption key to
 * the device over the serial port, and handles disconnecting, log saving and a few button and log
 * states. On load, handleOpenConfigFile passes each line to updateConfigInterface, which sets form
 * controls from the recognised keys. On save, handleSaveConfigFile calls a series of write*2LCF
 * helpers that write the same controls back out as keys. The key upload is a sequence of serial
 * commands and pages driven by the fields sn, isLoadingDK and several sent flags; each step
 * restarts a timeout timer. Last-used folders are kept under the stpRegKey registry key and looked
 * up with getFiledirectory.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Net.NetworkInformation;

using System.Runtime.InteropServices;
using System.Diagnostics;
using Microsoft.Win32;


namespace STP
{
    public partial class STPform : Form
    {
        //#####################################################################################################################
        // ********** code rearranged by functionalities!
        //#####################################################################################################################

        //#####################################################################################################################
        //            Read device configuration from file - v1.0.0
        //#####################################################################################################################
        private void updateConfigInterface(String str)
        {

            // Keys are matched by case-insensitive prefix against the trimmed line, and the first
            // matching branch wins; values are compared case-sensitively. A line that matches no
            // key, such as a blank line, changes nothing.
            str = str.Trim();
            if (str.ToLower().StartsWith("stp_device"))
            {
                // Example: "STP_device=SIR90" selects the SIR product group and the SIR90 device,
                // then handleTypeChange runs. A value not in the case list leaves both combos as
                // they were, but handleTypeChange still runs.
                string temp = str.stringTrim("=");
                switch (temp)
                {
                    case "Obdetix":
                        productGroupC.SelectedIndex = (int)TfillProductGroup.Obdetix;
                        break;
                    case "Obdetix USB":
                    case "Obdetix USB / II":
                    case "Obdetix_USB":
                        productGroupC.SelectedIndex = (int)TfillProductGroup.Obdetix_USB;
                        break;
                    case "SIR80":
                        productGroupC.SelectedIndex = (int)TfillProductGroup.SIR;
                        deviceTypeC.SelectedIndex = (int)TfillSirDevices.SIR80;
                        break;
                    case "SIR80_old":
                    case "SIR80 old":
                        productGroupC.SelectedIndex = (int)TfillProductGroup.SIR;
                        deviceTypeC.SelectedIndex = (int)TfillSirDevices.SIR80_old;
                        break;
                    case "SIR90":
                        productGroupC.SelectedIndex = (int)TfillProductGroup.SIR;
                        deviceTypeC.SelectedIndex = (int)TfillSirDevices.SIR90;
                        break;
                    case "SIR100":
                        productGroupC.SelectedIndex = (int)TfillProductGroup.SIR;
                        deviceTypeC.SelectedIndex = (int)TfillSirDevices.SIR100;
                        break;
                    case "SIR120":
                        productGroupC.SelectedIndex = (int)TfillProductGroup.SIR;
                        deviceTypeC.SelectedIndex = (int)TfillSirDevices.SIR120;
                        break;
                    case "SIR120PRO":
                        productGroupC.SelectedIndex = (int)TfillProductGroup.SIR;
                        deviceTypeC.SelectedIndex = (int)TfillSirDevices.SIR120PRO;
                        break;
                    case "SIR150":
                        productGroupC.SelectedIndex = (int)TfillProductGroup.SIR;
                        deviceTypeC.SelectedIndex = (int)TfillSirDevices.SIR150;
                        break;
                    case "SAS220":
                        productGroupC.SelectedIndex = (int)TfillProductGroup.SAS;
                        deviceTypeC.SelectedIndex = (int)TfillSasDevices.SAS220;
                        break;
                    case "SAS250":
                        productGroupC.SelectedIndex = (int)TfillProductGroup.SAS;
                        deviceTypeC.SelectedIndex = (int)TfillSasDevices.SAS250;
                        break;
                    case "Lisa LCD":
                        productGroupC.SelectedIndex = (int)TfillProductGroup.Lisa;
                        deviceTypeC.SelectedIndex = (int)TfillLisaDevices.Lisa_LCD;
                        break;
                    case "Lisa Compact":
                        productGroupC.SelectedIndex = (int)TfillProductGroup.Lisa;
                        deviceTypeC.SelectedIndex = (int)TfillLisaDevices.Lisa_Compact;
                        break;
                }
                handleTypeChange();


            }
            else if (str.ToLower().StartsWith("type"))
            {
                // The group is checked first so that a "type" line following an Obdetix STP_device
                // line picks the device from that group's list. With any other group selected, the
                // group is switched before the device is set.
                string temp = str.stringTrim("=");
                if (temp == "E")
                {
                    // E is looked up only when the current group index is below SIR; in that case
                    // the first device is selected, otherwise the group is forced to Obdetix_USB.
                    if (productGroupC.SelectedIndex < (int)TfillProductGroup.SIR)
                    {
                        deviceTypeC.SelectedIndex = 0;
                    }
                    else
                    {
                        productGroupC.SelectedIndex = (int)TfillProductGroup.Obdetix_USB;
                        deviceTypeC.SelectedIndex = (int)TfillObdetixUsbDevices.E;
                    }
                }
                if (temp == "EV")
                {
                    if (productGroupC.SelectedIndex == (int)TfillProductGroup.Obdetix)
                    {
                        deviceTypeC.SelectedIndex = (int)TfillObdetixDevices.EV;
                    }
                    else
                    {
                        productGroupC.SelectedIndex = (int)TfillProductGroup.Obdetix;
                        deviceTypeC.SelectedIndex = (int)TfillObdetixDevices.EV;
                    }
                }
                if (temp == "T")
                {
                    if (productGroupC.SelectedIndex == (int)TfillProductGroup.Obdetix)
                    {
                        deviceTypeC.SelectedIndex = (int)TfillObdetixDevices.T;
                    }
                    else if (productGroupC.SelectedIndex == (int)TfillProductGroup.Obdetix_USB)
                    {
                        deviceTypeC.SelectedIndex = (int)TfillObdetixUsbDevices.T;
                    }
                    else
                    {
                        productGroupC.SelectedIndex = (int)TfillProductGroup.Obdetix_USB;
                        deviceTypeC.SelectedIndex = (int)TfillObdetixUsbDevices.T;
                    }
                }
                if (temp == "TE")
                {
                    if (productGroupC.SelectedIndex == (int)TfillProductGroup.Obdetix)
                    {
                        deviceTypeC.SelectedIndex = (int)TfillObdetixDevices.TE;
                    }
                    else if (productGroupC.SelectedIndex == (int)TfillProductGroup.Obdetix_USB)
                    {
                        deviceTypeC.SelectedIndex = (int)TfillObdetixUsbDevices.TE;
                    }
                    else
                    {
                        productGroupC.SelectedIndex = (int)TfillProductGroup.Obdetix_USB;
                        deviceTypeC.SelectedIndex = (int)TfillObdetixUsbDevices.TE;
                    }
                }
                handleTypeChange();


            }
            else if (str.ToLower().StartsWith("mode"))
            {
                string temp = str.stringTrim("=");
                // Each radio button is set from its own comparison, so a value other than 0 to 3
                // leaves all four unchecked.
                mode0RB.Checked = temp == "0";
                mode1RB.Checked = temp == "1";
                mode2RB.Checked = temp == "2";
                mode3RB.Checked = temp == "3";
                handleMODEoptions();


            }
            else if (str.ToLower().StartsWith("stp_dburl") || str.ToLower().StartsWith("ispdburl"))
            {
                // Values written with write2LCFfile on save are passed through readLCFfile here.
                webURLT.Text = str.stringTrim("=").readLCFfile();


            }
            else if (str.ToLower().StartsWith("isptype") || str.ToLower().StartsWith("network"))
            {
                string temp = str.stringTrim("=");
                // D, S and N are the same letters that writeIP2LCF writes for IspType. Any other
                // letter unchecks all three options.
                DHCPRB.Checked = temp == "D";
                staticIPRB.Checked = temp == "S";
                doNotProgIPRB.Checked = temp == "N";


            }
            else if (str.ToLower().StartsWith("stp_ipaddress") || str.ToLower().StartsWith("ipaddress"))
            {
                ipAddress.Text = str.stringTrim("=");


            }
            else if (str.ToLower().StartsWith("stp_netmask") || str.ToLower().StartsWith("netmask"))
            {
                netmask.Text = str.stringTrim("=");


            }
            else if (str.ToLower().StartsWith("stp_gateway") || str.ToLower().StartsWith("gateway"))
            {
                gateway.Text = str.stringTrim("=");


            }
            else if (str.ToLower().StartsWith("stp_dns1") || str.ToLower().StartsWith("dns1"))
            {
                dns1.Text = str.stringTrim("=");


            }
            else if (str.ToLower().StartsWith("stp_dns2") || str.ToLower().StartsWith("dns2"))
            {
                dns2.Text = str.stringTrim("=");


            }
            else if (str.ToLower().StartsWith("stp_progisp"))
            {
                string temp = str.stringTrim("=");
                rbProgISP.Checked = temp == "T";
                rbDoNotProgISP.Checked = temp == "F";
                handleISPpanel();


            }
            else if (str.ToLower().StartsWith("provider") || str.ToLower().StartsWith("ispname"))
            {
                ispNameT.Text = str.stringTrim("=").readLCFfile();


            }
            else if (str.ToLower().StartsWith("ispnumber"))
            {
                ispNumberT.Text = str.stringTrim("=").readLCFfile();


            }
            else if (str.ToLower().StartsWith("ispusername"))
            {
                ispUsernameT.Text = str.stringTrim("=").readLCFfile();


            }
            else if (str.ToLower().StartsWith("isppassword"))
            {
                ispPasswordT.Text = str.stringTrim("=").readLCFfile();


            }
            else if (str.ToLower().StartsWith("udswenable") || str.ToLower().StartsWith("ispudenable"))
            {
                string temp = str.stringTrim("=");
                // Both 1/0 and T/F are accepted, but writeRFU2LCF writes only 1, 0 or N.
                enableRFUrb.Checked = temp == "1" || temp == "T";
                disableRFUrb.Checked = temp == "0" || temp == "F";
                doNotProgRFUrb.Checked = temp == "N";
                handleAdvancedOptions();


            }
            else if (str.ToLower().StartsWith("ispudurl"))
            {
                RFUurlT.Text = str.stringTrim("=");


            }
            else if (str.ToLower().StartsWith("schedurl"))
            {
                tScheduleUrl.Text = str.stringTrim("=");


            }
            else if (str.ToLower().StartsWith("stp_progschedurl"))
            {
                // Only T or F checks a button; any other value unchecks both.
                rbDoNotProgSched.Checked = str.stringTrim("=") == "F";
                rbProgSched.Checked = str.stringTrim("=") == "T";
            }
            else if (str.ToLower().StartsWith("safurl"))
            {
                tPlsUdUrl.Text = str.stringTrim("=");


            }
            else if (str.ToLower().StartsWith("stp_proxyurl"))
            {
                tProxyUrl.Text = str.stringTrim("=");


            }
            else if (str.ToLower().StartsWith("stp_proxyenable"))
            {
                // N, F and T are the letters written by writeProxySetup2LCF; any other value
                // unchecks all three.
                rbDoNotProgProxy.Checked = str.stringTrim("=") == "N";
                rbDisableProxy.Checked = str.stringTrim("=") == "F";
                rbEnableProxy.Checked = str.stringTrim("=") == "T";
            }
            else if (str.ToLower().StartsWith("stp_progsafurl"))
            {
                rbDoNotProgPlsUdUrl.Checked = str.stringTrim("=") == "F";
                rbProgPlsUdUrl.Checked = str.stringTrim("=") == "T";


            }
            else if (str.ToLower().StartsWith("stp_language"))
            {
                // NL selects index 0 and DE selects index 2. Any other value, including EN,
                // selects index 1.
                if (str.stringTrim("=") == "NL")
                {
                    languageC.SelectedIndex = 0;
                }
                else
                {
                    if (str.stringTrim("=") == "DE")
                    {
                        languageC.SelectedIndex = 2; // Germany
                    }
                    else
                    {
                        languageC.SelectedIndex = 1; // England
                    }
                }


            }
            else if (str.ToLower().StartsWith("stp_volume"))
            {
                // A non-numeric value makes int.Parse throw; nothing in this method or in
                // handleOpenConfigFile catches it.
                nVolume.Value = int.Parse(str.stringTrim("="));
            }
            else if (str.ToLower().StartsWith("stp_bass"))
            {
                nBass.Value = int.Parse(str.stringTrim("="));
            }
            else if (str.ToLower().StartsWith("stp_treble"))
            {
                nTreble.Value = int.Parse(str.stringTrim("="));
            }
            else if (str.ToLower().StartsWith("stp_keylock"))
            {
                keylockT.Text = str.stringTrim("=");


            }
            else if (str.ToLower().StartsWith("ch"))
            {
                // This prefix is tested after all the keys above. Lines such as "ch3name=..." and
                // "ch3url=..." from writeChannels2LCF reach it.
                getChannelListFromFile(str);

            }
            else if (str.ToLower().StartsWith("stp_encprofile"))
            {
                try
                {
                    // The file stores the profile 1-based and the combo is 0-based, so "3" selects
                    // index 2. A non-numeric or out-of-range value falls back to index 0.
                    pr1Profile.SelectedIndex = int.Parse(str.stringTrim("=")) - 1;
                }
                catch
                {
                    pr1Profile.SelectedIndex = 0;
                }
            }
            else if (str.ToLower().StartsWith("stp_encipaddress"))
            {
                pr1TargetIP.Text = str.stringTrim("=");


            }
            else if (str.ToLower().StartsWith("stp_encsrvport"))
            {
                try
                {
                    // Parsing and re-formatting normalises the number, so "08000" shows as "8000".
                    // A value that is not an integer clears the field.
                    pr1Port.Text = (int.Parse(str.stringTrim("="))).ToString();
                }
                catch
                {
                    pr1Port.Text = null;
                }


            }
            else if (str.ToLower().StartsWith("stp_encsrvpassword"))
            {
                pr1Password.Text = str.stringTrim("=");


            }
            else if (str.ToLower().StartsWith("stp_encsrvmount"))
            {
                pr1Mountpoint.Text = str.stringTrim("=");


            }
            else if (str.ToLower().StartsWith("stp_encstname"))
            {
                pr1StationName.Text = str.stringTrim("=");


            }
            else if (str.ToLower().StartsWith("stp_encadcmode"))
            {
                string tmp = str.stringTrim("=");
                // The digits after "0x" are read as hexadecimal. For example, "0x0A" gives 10,
                // which has bit 0x0002 set, so index 0 is selected.
                ushort par = UInt16.Parse(tmp.Substring(tmp.IndexOf("0x") + 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                if ((par & 0x0002) == 0x0002)
                {
                    pr1AdcMode.SelectedIndex = 0;
                }
                else
                {
                    pr1AdcMode.SelectedIndex = 1;
                }
                // This can select format 0, but a later STP_EncBrParameters line sets the format
                // again. writeEncSettings2LCF writes AdcMode before BrParameters, so the
                // BrParameters value decides the format.
                if ((par & FORMAT_MP3_MASK) == FORMAT_MP3_MASK)
                {
                    pr1Format.SelectedIndex = 0;
                }


            }
            else if (str.ToLower().StartsWith("stp_encbrparameters"))
            {
                string tmp = str.stringTrim("=");
                ushort par = UInt16.Parse(tmp.Substring(tmp.IndexOf("0x") + 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                // 0xE000 is tested before 0x6000 because a value with all of 0xE000 set also has
                // all of 0x6000 set. Example: 0xE080 gives format 0 with bitrate 0x80 = 128, and
                // 0x6080 gives format 1 with bitrate 128.
                if ((par & 0xE000) == 0xE000)
                {
                    pr1Format.SelectedIndex = 0;
                    pr1Bitrate.Text = (par & 0x01FF).ToString();
                }
                else if ((par & 0x6000) == 0x6000)
                {
                    pr1Format.SelectedIndex = 1;
                    pr1Bitrate.Text = (par & 0x01FF).ToString();
                }
                else if ((par & 0x0000) == 0x0000)
                {
                    pr1Format.SelectedIndex = 2;
                    pr1Quality.SelectedItem = (par & 0x01FF).ToString();
                }


            }
            else if (str.ToLower().StartsWith("stp_encsamplerate"))
            {
                pr1Samplerate.SelectedItem = str.stringTrim("=");


            }
            else if (str.ToLower().StartsWith("stp_encstdescript"))
            {
                pr1StationDescription.Text = str.stringTrim("=");


            }
            else if (str.ToLower().StartsWith("stp_encstgenre"))
            {
                pr1StationGenre.Text = str.stringTrim("=");


            }
            else if (str.ToLower().StartsWith("stp_encstrmode"))
            {
                // Any value containing "icecast" in any letter case selects mode 0; every other
                // value selects mode 1.
                if (str.stringTrim("=").ToLower().Contains("icecast"))
                {
                    pr1StreamingMode.SelectedIndex = 0;
                }
                else
                {
                    pr1StreamingMode.SelectedIndex = 1;
                }
            }


        }


        /// <summary>
        /// Returns the registry value only if it names an existing directory; otherwise it returns
        /// myDocuments.
        /// </summary>
        private static string getLastDirectory(string Regkey)
        {
            string retVal;
            string conFiledir = myDocuments;
            RegistryKey tmp = Registry.CurrentUser.OpenSubKey(stpRegKey);
            if (tmp != null)
            {
                if (tmp.GetValue(Regkey) != null)
                {
                    retVal = tmp.GetValue(Regkey).ToString();
                    if (retVal != null)
                    {
                        if (Directory.Exists(retVal))
                        {
                            conFiledir = retVal;
                        }
                    }
                }
            }
            return conFiledir;
        }

        /// <summary>
        /// The registry value is a full file path, and the folder part before the last backslash is
        /// returned. For example, "C:\cfg\a.scf" gives "C:\cfg". A missing key, a missing value, a
        /// value with no backslash, or a folder that no longer exists all give myDocuments. Callers
        /// wrap this in try/catch and fall back to myDocuments if the registry access throws.
        /// </summary>
        private static string getFiledirectory(string Regkey)
        {
            string conFiledir;
            RegistryKey tmp = Registry.CurrentUser.OpenSubKey(stpRegKey);
            if (tmp != null && tmp.GetValue(Regkey) != null)
            {
                var value = tmp.GetValue(Regkey).ToString();
                if (value != null && value.Contains("\\"))
                {
                    var pos = value.LastIndexOf("\\");
                    if (Directory.Exists(value.Substring(0, pos)))
                    {
                        conFiledir = value.Substring(0, pos);
                    }
                    else
                    {
                        conFiledir = myDocuments;
                    }
                }
                else
                {
                    conFiledir = myDocuments;
                }
            }
            else
            {
                conFiledir = myDocuments;
            }
            if (tmp != null)
            {
                tmp.Close();
            }
            return conFiledir;
        }

        private void handleOpenBINfile()
        {
            openFileDialog3.Title = "Please, choose decryption key";
            openFileDialog3.Filter = "Encryption\\Decryption binary file (*.bin)|*.bin";
            try
            {
                openFileDialog3.InitialDirectory = getFiledirectory("BinFileName");
            }
            catch
            {
                openFileDialog3.InitialDirectory = myDocuments;
            }
            if (openFileDialog3.ShowDialog() == DialogResult.OK)
            {
                // handleRestartLogging runs once the dialog is confirmed, before the file name or
                // size is checked.
                handleRestartLogging();
                if (openFileDialog3.FileName != "")
                {
                    string BINfilename = openFileDialog3.FileName;
                    // The path is stored before the size check, so a rejected file still becomes
                    // the folder offered next time.
                    writeRegistry("BinFileName", BINfilename);
                    // The key must be exactly 131072 bytes. Any other size stops the upload before
                    // binEnc or isLoadingDK change.
                    if (File.ReadAllBytes(BINfilename).Length != 131072)
                    {
                        MessageBox.Show("This is not a valid decryption key, please use avalid key!", "STP Warning #220", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    binEnc = null;
                    // Setting isLoadingDK after binEnc is filled lets sendBinPage proceed.
                    // startRetrieveSystemStatus then starts the exchange with the device.
                    binEnc = File.ReadAllBytes(BINfilename);
                    isLoadingDK = true;
                    startRetrieveSystemStatus();

                }
            }

        }

        /// <summary>
        /// Sends one page as three parts: the page number sn as three zero-padded decimal digits
        /// (for example 7 becomes "007"), then binPage bytes taken from binEnc at offset (sn - 1) *
        /// binPage, then one XOR checksum byte. sn is therefore 1-based.
        /// </summary>
        private void sendSingleBinPage()
        {
            // Clears stale input so that only the reply to this page is read afterwards.
            serialPort.DiscardInBuffer();
            serialPort.Write(string.Format("{0:d3}", sn));
            serialPort.Write(binEnc, (sn - 1) * binPage, binPage);
            XorChecksum = getBlockXOR(binEnc, sn, binPage);
            CommWriteByte(XorChecksum);
            debugger.sendMessage("Sending page #" + sn.ToString());
            // The page's checksum is stored at the 0-based index sn - 1 of KeyChecksum, for the
            // later "sk" step.
            handleCheckSum(XorChecksum, sn - 1);

        }

        /// <summary>
        /// Sends the "s1" command and records it in firstCMDsent. The timeout timer is started
        /// after each send in this group of methods.
        /// </summary>
        private void sendFirstBlockCMD()
        {
            serialPort.DiscardInBuffer();
            CommWriteString("s1\n");
            firstCMDsent = true;
            startTOtimer();
        }

        /// <summary>
        /// Sends the page at the current sn with the same framing as every other page, then
        /// restarts the timeout.
        /// </summary>
        private void sendFirstBlock()
        {
            sendSingleBinPage();
            startTOtimer();
        }

        /// <summary>
        /// binCMDSent records that "sn" went out; sendBinPage clears it again after the page data
        /// is written.
        /// </summary>
        private void sendBinCMD()
        {
            CommWriteString("sn\n");
            binCMDSent = true;
            startTOtimer();
        }

        /// <summary>
        /// Sends "sk", the first of the two steps in the key-checksum exchange that sendBinPage
        /// runs at the last page.
        /// </summary>
        private void sendSkCMD()
        {
            CommWriteString("sk\n");
            skCMDSent = true;
            startTOtimer();
        }

        /// <summary>
        /// Writes the first four KeyChecksum entries, each as three zero-padded decimal digits, so
        /// 4, 200, 17 and 9 are sent as "004200017009". No separator or newline follows.
        /// </summary>
        private void sendSkChecksum()
        {
            const int arrSize = 4;
            for (int i = 0; i < arrSize; i++)
            {
                serialPort.Write(string.Format("{0:d3}", KeyChecksum[i]));
            }
            skChecksumSent = true;
            startTOtimer();
        }

        /// <summary>
        /// Called repeatedly to move the upload on one step per call. It does nothing unless a key
        /// was loaded through handleOpenBINfile, and it does not advance sn itself.
        /// </summary>
        private void sendBinPage()
        {
            const Int64 lDKver = 10104;
            const int lastPage = 513;

            if (!isLoadingDK) return;

            // Once sn reaches lastPage, devices with retrievedVersion above lDKver and all Lisa
            // devices finish in three calls: the first sends "sk", the second sends the checksums,
            // and the third reports success, resets the upload state and sends "reset". Other
            // devices finish and reset on the first call.
            if (sn == lastPage)
            {
                if (retrievedVersion > lDKver || productGroup == TproductGroup.Lisa)
                {
                    if (!skCMDSent)
                    {
                        debugger.sendMessage("Sending Key Checksum");
                        sendSkCMD();
                    }
                    else if (skCMDSent && skChecksumSent)
                    {
                        debugger.sendMessage("Decryption key uploaded successfully!");
                        resetBINvars();
                        CommWriteString("reset\n");
                    }
                    else
                    {
                        sendSkChecksum();
                    }
                }
                else
                {
                    debugger.sendMessage("Decryption key uploaded successfully!");
                    resetBINvars();
                    CommWriteString("reset\n");
                }
                return;
            }

            // The timeout is checked only while pages remain. After a timeout the upload state is
            // reset and no further page is sent.
            if (timerXpired)
            {
                debugger.sendMessage("Decryption key upload timed OUT");
                resetBINvars();
                return;
            }

            sendSingleBinPage();
            // Clearing binCMDSent after the page marks that the "sn" command has been answered
            // with its page.
            binCMDSent = false;
            startTOtimer();
            // The progress bar is scaled to lastPage, with sn as the current position.
            debugger.SetProgressBar(lastPage, sn);

        }

        //#####################################################################################################################
        // save and recall configuration from PC file
        //#####################################################################################################################
        private void handleOpenConfigFile()
        {
            openFileDialog2.Title = "Please, choose configuration file";
            openFileDialog2.Filter = "STP/LTP configuration files (*.scf,*.lcf,*.cfg)|*.scf;*.lcf;*.cfg";
            try
            {
                openFileDialog2.InitialDirectory = getFiledirectory("ConfigFileName");
            }
            catch
            {
                openFileDialog2.InitialDirectory = myDocuments;
            }
            if (openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                // The path is stored in the registry before reading, so the folder is remembered
                // even if reading throws.
                if (openFileDialog2.FileName != "")
                {
                    string conFilename = openFileDialog2.FileName;
                    writeRegistry("ConfigFileName", conFilename);
                    using (StreamReader cfgfile = File.OpenText(conFilename))
                    {
                        // Lines are applied in file order, so a later line for the same key
                        // overrides an earlier one. An STP_device line should come before its
                        // "type" line.
                        while (!cfgfile.EndOfStream)
                        {
                            updateConfigInterface(cfgfile.ReadLine());
                        }
                    }
                }
            }
            // The channel grid is refreshed even when the dialog is cancelled.
            adjustNrOfRows();
            showChannels2Grid();
        }

        private void writeMode2LCF(StreamWriter cfgfile)
        {
            // Only the first checked mode is written; if none is checked, no mode line is written.
            if (mode0RB.Checked)
            {
                cfgfile.WriteLine("mode=0");
            }
            else if (mode1RB.Checked)
            {
                cfgfile.WriteLine("mode=1");
            }
            else if (mode2RB.Checked)
            {
                cfgfile.WriteLine("mode=2");
            }
            else if (mode3RB.Checked)
            {
                cfgfile.WriteLine("mode=3");
            }
        }

        private void writeType2LCF(StreamWriter cfgfile)
        {
            // Groups below SIR write the group and a separate type line. For the other groups the
            // device name alone is enough, because updateConfigInterface's STP_device cases set
            // both group and device.
            if (productGroupC.SelectedIndex < (int)TfillProductGroup.SIR)
            {
                // Underscores become spaces so the loader's case list ("Obdetix USB") matches the
                // saved name.
                cfgfile.WriteLine("STP_device=" + productGroupC.Text.Replace("_", " "));
                cfgfile.WriteLine("type=" + deviceTypeC.Text);
            }
            else
            {
                // Example: "SIR80_old" is saved as "SIR80 old", which the loader's case list
                // accepts.
                cfgfile.WriteLine("STP_device=" + deviceTypeC.Text.Replace("_", " "));
            }
        }

        private void writeRFU2LCF(StreamWriter cfgfile)
        {
            // Enabled writes 1, disabled writes 0, and anything else writes N. The loader reads
            // these under the "udswenable" prefix.
            if (enableRFUrb.Checked)
            {
                cfgfile.WriteLine("UdSwEnable=1");
            }
            else if (disableRFUrb.Checked)
            {
                cfgfile.WriteLine("UdSwEnable=0");
            }
            else
            {
                cfgfile.WriteLine("UdSwEnable=N");
            }
            // The URL line is written only when it has non-blank text, so loading a file without
            // it leaves the current field unchanged.
            if (RFUurlT.Text.Trim() != "")
            {
                cfgfile.WriteLine("IspUdUrl=" + RFUurlT.Text);
            }
        }

        private void writeSchedAndSaf2LCF(StreamWriter cfgfile)
        {
            // Nothing is written while bScheduler is disabled. When it is enabled, any state other
            // than the "do not program" button is saved as T.
            if (bScheduler.Enabled)
            {
                if (rbDoNotProgSched.Checked)
                {
                    cfgfile.WriteLine("STP_ProgSchedUrl=F");
                }
                else
                {
                    cfgfile.WriteLine("STP_ProgSchedUrl=T");
                }
                if (tScheduleUrl.Text.Trim() != "")
                {
                    cfgfile.WriteLine("SchedUrl=" + tScheduleUrl.Text);
                }
                if (rbDoNotProgPlsUdUrl.Checked)
                {
                    cfgfile.WriteLine("STP_ProgSafUrl=F");
                }
                else
                {
                    cfgfile.WriteLine("STP_ProgSafUrl=T");
                }
                if (tPlsUdUrl.Text.Trim() != "")
                {
                    cfgfile.WriteLine("SafUrl=" + tPlsUdUrl.Text);
                }
            }
        }

        private void writeProxySetup2LCF(StreamWriter cfgfile)
        {
            // Proxy settings are saved only while pProxy is enabled. The F/T/N letters match the
            // loader's STP_ProxyEnable branch.
            if (pProxy.Enabled)
            {
                if (rbDisableProxy.Checked)
                {
                    cfgfile.WriteLine("STP_ProxyEnable=F");
                }
                else if (rbEnableProxy.Checked)
                {
                    cfgfile.WriteLine("STP_ProxyEnable=T");
                }
                else
                {
                    cfgfile.WriteLine("STP_ProxyEnable=N");
                }
                if (tProxyUrl.Text.Trim() != "")
                {
                    cfgfile.WriteLine("STP_ProxyUrl=" + tProxyUrl.Text);
                }
            }
        }

        private void writeISP2LCF(StreamWriter cfgfile)
        {
            // The account lines are written only for device types whose name starts with "T", such
            // as T and TE. Their values go through write2LCFfile, and the loader reads them back
            // through readLCFfile.
            if (productGroupC.SelectedIndex < 5)
            {
                if (deviceTypeC.SelectedItem.ToString().StartsWith("T"))
                {
                    if (rbProgISP.Checked)
                    {
                        cfgfile.WriteLine("STP_ProgISP=T");
                    }
                    else
                    {
                        cfgfile.WriteLine("STP_ProgISP=F");
                    }
                    cfgfile.WriteLine("IspName=" + ispNameT.Text.write2LCFfile());
                    cfgfile.WriteLine("IspNumber=" + ispNumberT.Text.write2LCFfile());
                    cfgfile.WriteLine("IspUsername=" + ispUsernameT.Text.write2LCFfile());
                    cfgfile.WriteLine("IspPassword=" + ispPasswordT.Text.write2LCFfile());
                }
                if (webURLT.Text.Trim() != "")
                {
                    cfgfile.WriteLine("IspDbUrl=" + webURLT.Text.write2LCFfile());
                }
            }
        }

        private void writeIP2LCF(StreamWriter cfgfile)
        {
            // The IspType letter follows the checked option: D, S or N. The STP_ address lines
            // below are written whatever that option is.
            if (DHCPRB.Checked)
            {
                cfgfile.WriteLine("IspType=D");
            }
            else if (staticIPRB.Checked == true)
            {
                cfgfile.WriteLine("IspType=S");
                cfgfile.WriteLine("IspIp=" + ipAddress.ToString());
                cfgfile.WriteLine("IspNetmask=" + netmask.ToString());
                cfgfile.WriteLine("IspGateway=" + gateway.ToString());
                cfgfile.WriteLine("IspDns1=" + dns1.ToString());
                cfgfile.WriteLine("IspDns2=" + dns2.ToString());
            }
            else
            {
                cfgfile.WriteLine("IspType=N");
            }
            cfgfile.WriteLine("STP_IpAddress=" + ipAddress.ToString());
            cfgfile.WriteLine("STP_Netmask=" + netmask.ToString());
            cfgfile.WriteLine("STP_Gateway=" + gateway.ToString());
            cfgfile.WriteLine("STP_DNS1=" + dns1.ToString());
            cfgfile.WriteLine("STP_DNS2=" + dns2.ToString());
        }

        private void writeChannels2LCF(StreamWriter cfgfile)
        {
            // Rows are written until the first empty one. For that row an empty name/url pair
            // numbered i + 1 is written and the loop stops, so rows after a gap are not saved.
            // Filled rows use the number in cell 0 instead of the row position.
            for (int i = 0; i < channelGrid.RowCount; i++)
            {
                if (isChannelNotEmpty(i))
                {
                    cfgfile.WriteLine("ch" + channelGrid.Rows[i].Cells[0].Value.ToString() + "name=" + channelGrid.Rows[i].Cells[1].Value.ToString().write2LCFfile());
                    cfgfile.WriteLine("ch" + channelGrid.Rows[i].Cells[0].Value.ToString() + "url=" + channelGrid.Rows[i].Cells[2].Value.ToString().write2LCFfile());
                }
                else
                {
                    cfgfile.WriteLine("ch" + (i + 1) + "name= ");
                    cfgfile.WriteLine("ch" + (i + 1) + "url= ");
                    break;
                }
            }
        }

        private void writeEncSettings2LCF(StreamWriter cfgfile)
        {
            // SAS250 stores only the 1-based profile number. Other devices store the composed
            // parameters as hex, for example a composed parameter string of 57472 becomes
            // "0xE080". updateConfigInterface reads that back as format 0 with bitrate 128.
            if (deviceTypeC.SelectedItem.ToString() == "SAS250")
            {
                cfgfile.WriteLine("STP_EncProfile=" + (pr1Profile.SelectedIndex + 1));
            }
            else
            {
                cfgfile.WriteLine("STP_EncAdcMode=0x" + string.Format("{0:X2}", (int.Parse(composeAdcModeString()))));
                cfgfile.WriteLine("STP_EncBrParameters=0x" + string.Format("{0:X4}", (int.Parse(composeEncParString()))));
                cfgfile.WriteLine("STP_EncSamplerate=" + pr1Samplerate.SelectedItem.ToString());
            }
            cfgfile.WriteLine("STP_EncStrMode=" + pr1StreamingMode.SelectedItem.ToString());
            cfgfile.WriteLine("STP_EncIpAddress=" + pr1TargetIP.Text);
            cfgfile.WriteLine("STP_EncSrvPort=" + pr1Port.Text);
            cfgfile.WriteLine("STP_EncSrvPassword=" + pr1Password.Text);
            cfgfile.WriteLine("STP_EncSrvMount=" + pr1Mountpoint.Text);
            cfgfile.WriteLine("STP_EncStName=" + pr1StationName.Text);
            cfgfile.WriteLine("STP_EncStDescript=" + pr1StationDescription.Text);
            cfgfile.WriteLine("STP_EncStGenre=" + pr1StationGenre.Text);
        }

        private string getLanguageFromCombo()
        {
            // The codes map back through updateConfigInterface: DE gives index 2, NL gives index
            // 0, and EN (or any other value) gives index 1.
            if (languageC.SelectedItem.ToString() == "German")
            {
                return "DE";
            }
            else if (languageC.SelectedItem.ToString() == "Dutch")
            {
                return "NL";
            }
            else
            {
                return "EN";
            }
        }

        private void writeAdvanced2LCF(StreamWriter cfgfile)
        {
            // Advanced settings are saved only while pAdvanced is enabled, so a file saved
            // otherwise leaves these controls untouched on load. Key case does not matter to the
            // loader.
            if (pAdvanced.Enabled)
            {
                cfgfile.WriteLine("STP_language=" + getLanguageFromCombo());
                cfgfile.WriteLine("STP_volume=" + nVolume.Value.ToString());
                cfgfile.WriteLine("STP_bass=" + nBass.Value.ToString());
                cfgfile.WriteLine("STP_treble=" + nTreble.Value.ToString());
                cfgfile.WriteLine("STP_keylock=" + keylockT.Text);
            }
        }

        private void handleSaveConfigFile()
        {
            saveFileDialog.Title = "Please, enter name for configuration file";
            saveFileDialog.Filter = "STP configuration file (*.scf)|*.scf";
            saveFileDialog.DefaultExt = "scf";
            try
            {
                saveFileDialog.InitialDirectory = getFiledirectory("ConfigFileName");
            }
            catch
            {
                saveFileDialog.InitialDirectory = myDocuments;
            }
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (saveFileDialog.FileName != "")
                {
                    string conFilename = saveFileDialog.FileName;
                    // The write order puts the mode and device lines before everything else, so
                    // the device selection is in place when later lines are loaded. SAS groups get
                    // encoder settings instead of channels.
                    using (StreamWriter cfgfile = new StreamWriter(conFilename))
                    {
                        if (productGroupC.SelectedIndex < 5)
                        {
                            writeMode2LCF(cfgfile);//mode
                        }
                        writeType2LCF(cfgfile);//product type
                        writeRFU2LCF(cfgfile);//RFU on/off setting
                        writeSchedAndSaf2LCF(cfgfile);//schedule and safety url
                        writeProxySetup2LCF(cfgfile);//proxy setting
                        writeISP2LCF(cfgfile);//isp account
                        writeIP2LCF(cfgfile);//IP address
                        writeAdvanced2LCF(cfgfile);//advanced tab
                        if (productGroupC.SelectedIndex == (int)TfillProductGroup.SAS)
                        {
                            writeEncSettings2LCF(cfgfile);//encoding parameters
                        }
                        else
                        {
                            writeChannels2LCF(cfgfile);//channels (name, url)
                        }
                    }
                    // The path is stored only after the writer is closed, so a failed write does
                    // not become the remembered file.
                    writeRegistry("ConfigFileName", conFilename);
                }
            }
        }

        //#####################################################################################################################
        // ********** Disconnect button handling & clean-exit
        //#####################################################################################################################
        private void prepareDisconnectUI()
        {
            setConnectionStatus(0);
            isFWupdate = false;
            programmingParameters = false;
        }

        private void handleDisconnect()
        {
            // Errors while closing the port are ignored, so the state resets below still run.
            if (serialConnected())
            {
                try
                {
                    serialPort.DiscardInBuffer();
                    serialPort.Close();
                    serialPort.Dispose();
                }
                catch
                {
                }
            }
            prepareDisconnectUI();
            resetBINvars();
            isFWupdate = false;
            resetPKvars();
            resetRetrievedValues();
            // This disposes only the Process object for the current process; it does not end the
            // application.
            Process.GetCurrentProcess().Dispose();
            readFailed = false;
        }

        private void SettingsReadFailed()
        {

            // The warning is shown first, and the programming flag and retrieved or upload state
            // are cleared after the user dismisses it.
            MessageBox.Show("STP could not read one or more settings from the device", "STP Warning #223", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            programmingParameters = false;
            resetRetrievedValues();
            resetPKvars();
            resetBINvars();
            readFailed = false;
        }

        //#####################################################################################################################
        // sub interface file doialogue handling
        //#####################################################################################################################

        private void handleSaveLogs()
        {
            saveFileDialog2.Title = "Please, enter name for log file";
            saveFileDialog2.Filter = "STP log file (*.log)|*.log";
            saveFileDialog2.DefaultExt = "log";
            // The default name is "log" followed by twelve digits for year, month, day, hour and
            // minute.
            saveFileDialog2.FileName = "log" + DateTime.Now.ToString("yyyyMMddHHmm");
            try
            {
                saveFileDialog2.InitialDirectory = getFiledirectory("lastLogFile");
            }
            catch
            {
                saveFileDialog2.InitialDirectory = myDocuments;
            }
            if (saveFileDialog2.ShowDialog() == DialogResult.OK)
            {
                if (saveFileDialog2.FileName != "")
                {
                    string Logfilename = saveFileDialog2.FileName;
                    // The log is saved as plain text, so any formatting in the rich text box is
                    // not kept.
                    logsLog.SaveFile(Logfilename, RichTextBoxStreamType.PlainText);
                    writeRegistry("lastLogFile", Logfilename);
                }
            }
        }

        private void setButtonsState(int bState)
        {
            // 0 enables the four action buttons and 1 disables them; any other value leaves them
            // unchanged.
            if (bState == 0)
            {
                bProgram.Enabled = true;
                bRead.Enabled = true;
                bUpdateFW.Enabled = true;
                bLoadBIN.Enabled = true;
            }
            else if (bState == 1)
            {
                bProgram.Enabled = false;
                bRead.Enabled = false;
                bUpdateFW.Enabled = false;
                bLoadBIN.Enabled = false;
            }
        }

        private void handleStopLogs()
        {
            // Acts only on the first call after logging starts. The pause button is turned into a
            // Play button so that logging can be resumed from it.
            if (!loggingStopped)
            {
                loggingStopped = true;
                bLogStop.Enabled = false;
                bLogPausePlay.Text = "Play   ";
                bLogPausePlay.Image = Properties.Resources.player_play;
            }
        }

        private void handleClearLogs()
        {
            logsLog.Clear();
            // mylocation is reset together with the log text.
            mylocation = 0;
        }

        private void checkAutoLog()
        {
            // Autolog defaults to on. If the registry key is missing, it is created and "true" is
            // stored. Only the exact stored value "false" turns autolog off.
            autoLog = true;
            RegistryKey tmp = Registry.CurrentUser.OpenSubKey(stpRegKey);
            if (tmp == null)
            {
                tmp = Registry.CurrentUser.CreateSubKey(stpRegKey);
                writeRegistry("AutoLog", "true");
            }
            else
            {
                if (tmp.GetValue("AutoLog") != null)
                {
                    if (tmp.GetValue("AutoLog").ToString() == "false")
                    {
                        autoLog = false;
                    }
                }
            }
        }

        private void handleSaveLogs2File()
        {
            // A missing or deleted log folder falls back to myDocuments before a file name is
            // built.
            if (myLogDir == null || !Directory.Exists(myLogDir))
            {
                myLogDir = myDocuments;
            }
            if (autoLog)
            {
                // The time uses hyphens instead of colons because Windows does not allow colons in
                // file names. myLogFile is set only while autolog is on; otherwise it keeps its
                // previous value.
                myLogFile = myLogDir + @"\" + DateTime.Now.ToString("yyyyMMdd_HH-mm-ss") + ".log";
                statusLink.Text = "Autolog: " + myLogFile;
                statusLink.ToolTipText = "Logging on directory: " + myLogDir;
            }
            else
            {
                statusLink.Text = "Autolog is OFF";
            }
        }


    }; //end of partial class STPform


} //end of namespace STP
