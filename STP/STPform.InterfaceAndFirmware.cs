/*
 * Drives the configuration form's startup, its control-enabling rules and a serial bootloader
 * firmware update. Load and Shown set up help, driver handling, the 256 KiB Flash buffer, default
 * selections and the optional quick-start dialog, then try to connect. The product group and
 * device type selections feed handleDeviceChange and handleTypeChange, which resize the channel
 * grid, set column lengths and re-run every handle* and pAdvancedEnable method so each panel's
 * Enabled state follows the selections. For an update, startFirmwareUpdate picks a HEX file and
 * doFWupdate sets isFWupdate and sends "reset". loadFirmware then reacts to each received byte,
 * using FillFlash to parse the file into Flash and SendFlashPage to send pages, with SwUdPagePtr,
 * SwUdPageSizeInt, SwUdMemType and SwUdRetry as shared state. doLogging and sendLog move other
 * serial text into the log window and the log file.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Security.AccessControl;
using System.IO;
using Microsoft.Win32;
using System.Text;
using System.Net.Sockets;

namespace STP
{
    public partial class STPform : Form
    {

        /// <summary>
        /// Runs once when the form loads. The Flash and EEprom buffers are allocated before
        /// anything can start an update. resetInterface runs before the logging and registry steps,
        /// so the combo boxes hold their defaults first.
        /// </summary>
        private void STPform_Load(object sender, EventArgs e)
        {
            //Assign a helpfile:
            this.helpProvider.HelpNamespace = Application.StartupPath + "\\Help\\STPhelp.chm";

            //Start VCP driver handling:
            driverOK = VCPdriverFound();
            // The driver update only runs when VCPdriverFound reports a driver, and the same
            // driverOK flag later decides whether STPform_Shown tries autoConnect.
            if (driverOK) { VCPdriverUpdate(); }

            //Create a virtual memory of Flash and EEprom in order for firmware update operations:
            Flash = new byte[262144];
            EEprom = new byte[131072];
            EEpromUse = new bool[131072];

            resetInterface();

            isFWupdate = false;
            isLoadingDK = false;

            checkAutoLog();
            myLogDir = getLastDirectory("LogDir");
            handleSaveLogs2File();

            cmdMessage = cmdC.Text;

            RegistryKey rkey;
            rkey = Registry.CurrentUser.OpenSubKey(stpRegKey);
            if (rkey != null)
            {
                // The quick-start dialog only appears when the registry key exists and
                // HideQuickMenu is absent or anything other than "1". If the key itself is
                // missing, rkey is null and the dialog is skipped.
                if ((rkey.GetValue("HideQuickMenu") == null) || ((rkey.GetValue("HideQuickMenu") != null) && rkey.GetValue("HideQuickMenu").ToString() != "1"))
                {
                    //Show the quick start menu
                    new choice().ShowDialog();
                }
            }

            // Removes the tab at index 1 five times, so the tabs that were at indexes 1 to 5 go
            // and the first tab stays. This throws if tcPresets has fewer than six tabs.
            for (int i=1;i<6;i++) tcPresets.Controls.RemoveAt(1);
        }

        /// <summary>
        /// Runs after the form is first displayed, so help windows and the connection attempt start
        /// with the main window already visible.
        /// </summary>
        private void STPform_Shown(object sender, EventArgs e)
        {

            //Set Device tab as default after load:
            showPanel(TshowPanel.device);

            // mainMenuChoice 1 opens the help contents and 2 opens the how-to page. Any other
            // value opens neither.
            if (mainMenuChoice == 1)
            {
                contentsToolStripMenuItem_Click(null, null);
            }
            else if (mainMenuChoice == 2)
            {
                HowTotoolStripMenuItem_Click(null, null);
            }

            // Writing "1" here makes the HideQuickMenu test in STPform_Load skip the quick-start
            // dialog on later starts.
            if(HideStartupMenu == true) writeRegistry("HideQuickMenu", "1");

            //If a VCP driver is found, do a connection attampt:
            if (driverOK) autoConnect(true);
            lSelftest.Text = "";
        }
        /// <summary>
        /// Mode 2 enables the web URL field. Mode 3 enables the channel editor for non-SAS groups
        /// and the preset tabs for SAS, so at most one of the two is enabled. pAdvancedEnable runs
        /// last because its Telnet and RDS rules also read mode3RB.
        /// </summary>
        private void handleMODEoptions()
        {
            webURLT.Enabled = mode2RB.Checked;
            lWEBurl.Enabled = mode2RB.Checked; 
            bChannels.Enabled = (mode3RB.Checked && (productGroupC.SelectedItem.ToString() != "SAS"));
            handleRFUoptions();
            tcPresets.Enabled = mode3RB.Checked && (productGroupC.SelectedItem.ToString() == "SAS");
            saSpreset2.isPresetEnabled = mode3RB.Checked;
            pAdvancedEnable();
        }
        private void handleIPoptions() 
        {
            // The address fields are editable only when static IP is chosen and the device type is
            // not exactly "T". "TE" or any other name still qualifies.
            if (staticIPRB.Checked && deviceTypeC.SelectedItem.ToString() != "T")
            {
                enableIPpanel();
            }
            else
            {
                disableIPpanel();
            }
        }
        private void handleISPoptions()
        {
            // Any device name starting with "T" turns on the ISP panel. Among those, only "TE"
            // keeps the IP mode radio buttons usable. All other devices keep the IP buttons and
            // lose the ISP panel.
            if (deviceTypeC.SelectedItem.ToString().StartsWith("T"))
            {
                enableISPpanel();
                if (deviceTypeC.SelectedItem.ToString() != "TE")
                    disableIPbuttons();
                else
                    enableIPbuttons();
            }
            else
            {
                enableIPbuttons();
                disableISPpanel();
            }
        }

        /// <summary>
        /// The DataSource is assigned first so that the product group SelectedIndex below points at
        /// a real item. handleTypeChange reads deviceTypeC.SelectedItem, so that combo must already
        /// hold an item when this runs.
        /// </summary>
        private void resetInterface()
        {
            productGroupC.DataSource = Enum.GetNames(typeof(TfillProductGroup));

            pr1Profile.SelectedIndex = 0;
            pr1StreamingMode.SelectedIndex = 1;
            pr1Format.SelectedIndex = 0;
            pr1Samplerate.SelectedItem = "44100";
            pr1AdcMode.SelectedItem = "Stereo";
            pr1Quality.SelectedItem = "5";
            // Quality stays disabled by default. handlePresetOptions re-enables it only for SAS220
            // with a Vorbis format.
            pr1Quality.Enabled = false;
            pr1Bitrate.SelectedText = "128";
            productGroupC.SelectedIndex = (int)TfillProductGroup.Obdetix_USB;
            languageC.SelectedIndex = 1;
            cLogLevel.SelectedIndex = 0;
            cTelnet.SelectedIndex = 0;
            cRds.SelectedIndex = 0;
            cBaudRate.SelectedIndex = 0;
            handleMODEoptions();
            handleTypeChange();
        }

        private void enableIPpanel()
        {
            this.ipAddress.Enabled = true;
            this.lIPaddress.Enabled = true;
            this.gateway.Enabled = true;
            this.lGateway.Enabled = true;
            this.dns1.Enabled = true;
            this.lDNS1.Enabled = true;
            this.dns2.Enabled = true;
            this.lDNS2.Enabled = true;
            this.netmask.Enabled = true;
            this.lNetmask.Enabled = true;
        }

        private void disableIPpanel()
        {
            this.ipAddress.Enabled = false;
            this.lIPaddress.Enabled = false;
            this.gateway.Enabled = false;
            this.lGateway.Enabled = false;
            this.dns1.Enabled = false;
            this.lDNS1.Enabled = false;
            this.dns2.Enabled = false;
            this.lDNS2.Enabled = false;
            this.netmask.Enabled = false;
            this.lNetmask.Enabled = false;
        }

        private void enableIPbuttons()
        {
            doNotProgIPRB.Enabled = true;
            DHCPRB.Enabled = true;
            staticIPRB.Enabled = true;
        }

        private void disableIPbuttons()
        {
            doNotProgIPRB.Enabled = false;
            DHCPRB.Enabled = false;
            staticIPRB.Enabled = false;
        }

        /// <summary>
        /// The ISP text fields are enabled only when the panel itself is enabled and "program ISP"
        /// is selected. When disableISPpanel switches the panel off, WinForms also reports its
        /// child controls as disabled.
        /// </summary>
        private void handleISPpanel()
        {
            bool en = pISP.Enabled && rbProgISP.Checked;
            ispNameT.Enabled = en;
            lName.Enabled = en;
            ispNumberT.Enabled = en;
            lNumber.Enabled = en;
            ispUsernameT.Enabled = en;
            lUsername.Enabled = en;
            ispPasswordT.Enabled = en;
            lPassword.Enabled = en;
        }

        private void enableISPpanel()
        {
            pISP.Enabled = true;
            this.handleISPpanel();
        }

        private void disableISPpanel()
        {
            pISP.Enabled = false;
        }

        /// <summary>
        /// Returns false when a row has both name and URL null, both blank, or both still
        /// "&lt;Name&gt;" and "&lt;URL&gt;". Any exception also gives false. For example, a null
        /// name with URL "x" passes the first test, then ToString on the null name throws, so the
        /// result is false. A name "Radio" with a null URL short-circuits the later tests and
        /// returns true. A row index past the grid also throws and returns false.
        /// </summary>
        private bool isChannelNotEmpty(int i)
        {
            try
            {
                //If name and streaming URL is empty:
                if ((channelGrid.Rows[i].Cells[1].Value == null && channelGrid.Rows[i].Cells[2].Value == null) ||
                    (channelGrid.Rows[i].Cells[1].Value.ToString().Trim() == "" && channelGrid.Rows[i].Cells[2].Value.ToString().Trim() == "") ||
                    (channelGrid.Rows[i].Cells[1].Value.ToString().Trim() == "<Name>" && channelGrid.Rows[i].Cells[2].Value.ToString().Trim() == "<URL>"))
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Rows are added with addEmptyChannel, so new rows are numbered from the current count
        /// plus one. Extra rows are always removed at index NrOfCh, so the first NrOfCh rows stay.
        /// For example, 10 rows and NrOfCh 8 removes index 8 twice.
        /// </summary>
        private void adjustNrOfChannels(int NrOfCh)
        {
            //If channel grid view has fewer rows than max supported, add additionel rows:
            if (channelGrid.RowCount < NrOfCh)
            {
                for (int ch = channelGrid.RowCount; ch < NrOfCh; ch++)
                {
                    addEmptyChannel(ch);
                }
            }

            //If channel grid view has more rows than max supported, remove additionel rows:
            if (channelGrid.RowCount > NrOfCh)
            {
                while (channelGrid.RowCount > NrOfCh)
                {
                    //Remove row
                    channelGrid.Rows.RemoveAt(NrOfCh);
                }

            }
        }

        /// <summary>
        /// For SIR the channel count depends on the device. Any SIR device other than the three
        /// listed keeps the maxCHSIR default. Every group other than SIR, Lisa and Obdetix_USB uses
        /// the Obdetix limit.
        /// </summary>
        private void adjustNrOfRows()
        {
            if (productGroupC.SelectedIndex == (int)TfillProductGroup.SIR)
            {
                //Product is SIR
                int maxNrOfChannels = maxCHSIR;
                switch(deviceTypeC.SelectedIndex)
                {
                    case (int)TfillSirDevices.SIR80:
                        maxNrOfChannels = maxCHSIR;
                        break;
                    case (int)TfillSirDevices.SIR80_old:
                        maxNrOfChannels = maxCHSIR80_old;
                        break;
                    case (int)TfillSirDevices.SIR90:
                        maxNrOfChannels = maxCHSIR90;
                        break;
                    default:
                        break;
                }
                
                adjustNrOfChannels(maxNrOfChannels);
            }
            else if (productGroupC.SelectedIndex == (int)TfillProductGroup.Lisa)
            {
                //Product is Lisa
                adjustNrOfChannels(maxCHLisa);
            }
            else if (productGroupC.SelectedIndex == (int)TfillProductGroup.Obdetix_USB)
            {
                //Product is Obdetix USB
                adjustNrOfChannels(maxCHObdetixUSB);
            }
            else
            {
                //Product is Obdetix
                adjustNrOfChannels(maxCHObdetix);
            }
        }

        /// <summary>
        /// The limits chosen here become the grid columns' MaxInputLength. The format functions
        /// then apply them to the names and URLs already in the grid.
        /// </summary>
        private void adjustLengths()
        {
            //Adjsut the length of channel names and URL based on
            //product group:
            if (productGroupC.SelectedIndex == (int)TfillProductGroup.SIR)
            {
                //Product is SIR
                switch (deviceTypeC.SelectedIndex)
                {
                    // Only SIR80_old and SIR90 have their own URL length. Every other SIR device
                    // falls through to urlSIR, while all SIR devices share chNameSIR.
                    case (int)TfillSirDevices.SIR80_old:
                        urlLength = urlSIR80_old;
                        break;
                    case (int)TfillSirDevices.SIR90:
                        urlLength = urlSIR90;
                        break;
                    default:
                        urlLength = urlSIR;
                        break;
                }
                chNameLength = chNameSIR;
            }
            else if(productGroupC.SelectedIndex == (int)TfillProductGroup.Lisa)
            {
                urlLength = urlLisa;
                chNameLength = chNameLisa;

            }
            else if(productGroupC.SelectedIndex == (int)TfillProductGroup.Obdetix_USB)
            {
                urlLength = urlObdetixUSB;
                chNameLength = chNameObdetix;
            }

            else
            {
                //Product is Obdetix
                urlLength = urlObdetix;
                chNameLength = chNameObdetix;
            }
            
            //Update character lengths:
            ((DataGridViewTextBoxColumn)channelGrid.Columns[1]).MaxInputLength = chNameLength;
            ((DataGridViewTextBoxColumn)channelGrid.Columns[2]).MaxInputLength = urlLength;

            //Let the Format functions do the rest of the handling.
            formatChannelsNames();
            formatChannelsURLs();
        }

        private void addEmptyChannel(int rowCount)
        {
            // Column 0 holds the 1-based channel number, and columns 1 and 2 get the placeholders
            // that isChannelNotEmpty treats as an empty channel.
            this.channelGrid.Rows.Add(new object[] { rowCount + 1, "<Name>", "<URL>"});
        }

        /// <summary>
        /// Rows.Add(int) creates that many blank rows in one call. The loop then numbers them from
        /// 1 and fills in the placeholders.
        /// </summary>
        private void createEmptyGrid(int rowCount)
        {
            this.channelGrid.Rows.Clear();

            //Create needed rows:
            this.channelGrid.Rows.Add(rowCount);

            //Add channel null data:
            for (int i = 0; i < channelGrid.Rows.Count; i++)
            {
                channelGrid.Rows[i].Cells[0].Value = i + 1;
                channelGrid.Rows[i].Cells[1].Value = "<Name>";
                channelGrid.Rows[i].Cells[2].Value = "<URL>";
            }
        }

        private void handleRFUoptions()
        {
            // RFU is possible only for product groups whose index is above Obdetix and for device
            // types other than exactly "T". Mode 1 always disables the panel.
            bool pRFUmayEnable = ((productGroupC.SelectedIndex>(int)TfillProductGroup.Obdetix) && (deviceTypeC.SelectedItem.ToString() != "T"));
            pRFU.Enabled = (!mode1RB.Checked) && (pRFUmayEnable);

            this.RFUenable.Enabled = pRFU.Enabled && enableRFUrb.Checked;
            // The URL field needs the checkbox to be both enabled and checked. RFUenable.Enabled
            // is already false when enableRFUrb is off, so unchecking it on the next line cannot
            // leave the URL enabled.
            RFUurlT.Enabled = lRFUurl.Enabled = (RFUenable.Enabled && RFUenable.Checked);
            if (!enableRFUrb.Checked) RFUenable.Checked = false;
            // Focus goes to an empty URL field as soon as it becomes editable, which prompts the
            // user to fill it in.
            if (RFUurlT.Enabled && (RFUurlT.Text.Trim() == "")) RFUurlT.Focus();
        }

        private void handleProxyOptions()
        {
            // The proxy panel is for SIR devices other than SIR80_old, and for SAS and Lisa. The
            // URL box additionally needs the proxy radio selected and the change checkbox ticked.
            pProxy.Enabled = (productGroupC.SelectedIndex == (int)TfillProductGroup.SIR && deviceTypeC.SelectedIndex != (int)TfillSirDevices.SIR80_old) || productGroupC.SelectedIndex == (int)TfillProductGroup.SAS || productGroupC.SelectedIndex == (int)TfillProductGroup.Lisa;
            cChangeProxy.Enabled = pProxy.Enabled && rbEnableProxy.Checked;
            tProxyUrl.Enabled = cChangeProxy.Enabled && cChangeProxy.Checked;
            
            if (!rbEnableProxy.Checked) cChangeProxy.Checked = false;
            if (tProxyUrl.Enabled && (tProxyUrl.Text.Trim() == "")) tProxyUrl.Focus();
        }

        private void handleScheduleOptions()
        {
            //Handle Schedule:
            bScheduler.Enabled = productGroupC.SelectedIndex == (int)TfillProductGroup.SIR && deviceTypeC.SelectedIndex > (int)TfillSirDevices.SIR90 || productGroupC.SelectedIndex == (int)TfillProductGroup.Lisa;

            // The schedule URL and playlist URL fields follow their own radio buttons, whether or
            // not the scheduler button is enabled.
            lSchedUrl.Enabled = tScheduleUrl.Enabled = rbProgSched.Checked;
            lPlsUdUrl.Enabled = tPlsUdUrl.Enabled = rbProgPlsUdUrl.Checked;
        }

        private void handlePresetOptions() 
        {

            // For SAS, only an Icecast or SHOUTcast streaming mode (matched in any letter case)
            // unlocks the target, mountpoint and password fields. Auto-record, transport, action
            // and name are always disabled, and transport is reset to its first item.
            if(productGroupC.SelectedItem.ToString() == "SAS") 
            {
                bool m_enable = false;
                pr1AutoRecord.Enabled = pr1TransportLayer.Enabled = pr1Action.Enabled = pr1Name.Enabled = false;
                //Streaming mode: ICECAST / SHOUTcast enables deeper options:
                if (pr1StreamingMode.SelectedItem.ToString().ToLower().Contains("icecast") || pr1StreamingMode.SelectedItem.ToString().ToLower().Contains("shoutcast"))
                {
                    m_enable = true;
                }

                pr1TargetIP.Enabled = pr1Mountpoint.Enabled =  pr1Password.Enabled = pr1Password.Enabled = m_enable;
                pr1TransportLayer.SelectedIndex = 0;

                //Update SAS Presets based on device:
                saSpreset2.updateInterfaceDevice(deviceTypeC.SelectedIndex, "test");
            }

            //Update based on device (SAS250 = only one dropdown, SAS220 uses sample rate and ADC-mode)
            pr1Profile.Enabled = deviceTypeC.SelectedItem.ToString() == "SAS250";
            pr1Format.Enabled = pr1Samplerate.Enabled = pr1AdcMode.Enabled = deviceTypeC.SelectedItem.ToString() == "SAS220";

            //Vorbis options only enabled for SAS220 and Vorbis:
            pr1Quality.Enabled = deviceTypeC.SelectedItem.ToString() == "SAS220" && pr1Format.SelectedItem.ToString().ToLower().Contains("vorbis");

            //MP3 options only enabled for SAS220 and MP3:
            pr1Bitrate.Enabled = deviceTypeC.SelectedItem.ToString() == "SAS220" && pr1Format.SelectedItem.ToString().ToLower().Contains("mp3");
        }


        private void pAdvancedEnable()
        {
            // The >= and < tests rely on the order of TfillProductGroup: per the comment, SIR, SAS
            // and Lisa sit at or above SIR. Every rule below also requires pAdvanced to be
            // enabled, so "below SAS" narrows to groups between SIR and SAS.
            this.pAdvanced.Enabled = productGroupC.SelectedIndex >= (int)TfillProductGroup.SIR;//SIR, SAS and Lisa
            //Bass / treble - SIR with 150 HW / Lisa
            this.cBbass.Enabled = this.cBtreble.Enabled = pAdvanced.Enabled && (productGroupC.SelectedIndex < (int)TfillProductGroup.SAS && deviceTypeC.SelectedIndex > 2 || productGroupC.SelectedIndex == (int)TfillProductGroup.Lisa);

            //Log level - SIR90, SIR with 100 HW and Lisa
            this.cbLogLevel.Enabled = pAdvanced.Enabled && (productGroupC.SelectedIndex < (int)TfillProductGroup.SAS && deviceTypeC.SelectedIndex > 1 || productGroupC.SelectedIndex == (int)TfillProductGroup.Lisa);
            
            //Volume, language and keylock - SIR and Lisa
            this.cBvolume.Enabled = this.cbLanguage.Enabled = this.cBkeylock.Enabled = pAdvanced.Enabled && ((productGroupC.SelectedIndex < (int)TfillProductGroup.SAS) || productGroupC.SelectedIndex == (int)TfillProductGroup.Lisa);

            //Telnet:
            this.telnetP.Enabled = pAdvanced.Enabled && (( productGroupC.SelectedIndex == (int)TfillProductGroup.SIR && deviceTypeC.SelectedIndex > (int)TfillSirDevices.SIR100) || productGroupC.SelectedIndex == (int)TfillProductGroup.Lisa || (deviceTypeC.SelectedItem.ToString() == "SAS250" && mode3RB.Checked)); //SIR3xx and SAS

            //RDS - SAS
            this.rdsP.Enabled = (deviceTypeC.SelectedItem.ToString() == "SAS250" && mode3RB.Checked); //SAS
        }

        /// <summary>
        /// Each value control is editable only when its checkbox is both enabled and checked.
        /// pAdvancedEnable must run first, because it sets the checkboxes' Enabled states that are
        /// read here.
        /// </summary>
        private void handleAdvancedOptions() //Advanced and individual options
        {
            //Language options:
            this.languageC.Enabled = this.cbLanguage.Enabled && this.cbLanguage.Checked;

            //Fill volume numeric as requested:
            nVolume.Enabled = cBvolume.Enabled && cBvolume.Checked;

            //Fill Bass as requested:
            nBass.Enabled = cBbass.Enabled && cBbass.Checked;

            //Fill Treble as requested:
            nTreble.Enabled = cBtreble.Enabled && cBtreble.Checked;

            //Fill keylock as requested:
            keylockT.Enabled = keylockL.Enabled = cBkeylock.Enabled && cBkeylock.Checked;

            //Fill Loglevel as requested:
            cLogLevel.Enabled = cbLogLevel.Enabled && cbLogLevel.Checked;

            //Fill Telnet as requested:
            cTelnet.Enabled = telnetP.Enabled && cbTelnet.Checked;
            
            //Fill RDS as requested:
            cRds.Enabled = rdsP.Enabled && cbRds.Checked;
    
            //Fill Baud as requested:
            cBaudRate.Enabled = rdsP.Enabled && cbRds.Checked && cRds.SelectedItem.ToString().ToLower() == "on";
        }

        private void handleCIDoptions()
        {
            // The CID, provider name and CPW panels share one rule: SIR devices other than
            // SIR80_old.
            pCID.Enabled = pChangeProviderName.Enabled = pChangeCPW.Enabled = (productGroupC.SelectedIndex == (int)TfillProductGroup.SIR && deviceTypeC.SelectedIndex != (int)TfillSirDevices.SIR80_old);

        }

        /// <summary>
        /// A new product group loads that group's device names from its enum and selects the first
        /// one. handleTypeChange then refreshes everything that depends on the device, and
        /// overrideChannelIndex runs after it so the start channel is checked against the resized
        /// grid.
        /// </summary>
        private void handleDeviceChange()
        {
            switch (productGroupC.SelectedIndex)
            {
                case (int)TfillProductGroup.Lisa:
                    deviceTypeC.DataSource = Enum.GetNames(typeof(TfillLisaDevices));
                    break;
                case (int)TfillProductGroup.SAS:
                    deviceTypeC.DataSource = Enum.GetNames(typeof(TfillSasDevices));
                    break;
                case (int)TfillProductGroup.SIR:
                    deviceTypeC.DataSource = Enum.GetNames(typeof(TfillSirDevices));
                    break;
                case (int)TfillProductGroup.Obdetix_USB:
                    deviceTypeC.DataSource = Enum.GetNames(typeof(TfillObdetixUsbDevices));
                    break;
                case (int)TfillProductGroup.Obdetix:
                    deviceTypeC.DataSource = Enum.GetNames(typeof(TfillObdetixDevices));
                    break;
            }
            deviceTypeC.SelectedIndex = 0;
            pAdvancedEnable();
            handleAdvancedOptions();

            bSasPresets.Enabled = (productGroupC.SelectedItem.ToString() == "SAS");
            handleTypeChange();
            overrideChannelIndex(); //Start channel must be within bounds
        }

        /// <summary>
        /// Central refresh after any product group or device change. The handle* calls below have
        /// an order: adjustNrOfRows comes before adjustLengths, and pAdvancedEnable before
        /// handleAdvancedOptions, because each later step reads state the earlier one sets.
        /// </summary>
        private void handleTypeChange()
        {
            // The extra menu also opens for a logged-in customer on devices that lack the extra
            // features. The load and time buttons only follow the device rule.
            extraMenuItem.Enabled = DeviceSupportsExtraMenuFeatures() || customerIsLogged;
            bLoadPK.Enabled = bLoadBIN.Enabled = setDeviceTimeB.Enabled = DeviceSupportsExtraMenuFeatures();
            
            bChannels.Enabled = productGroupC.SelectedItem.ToString() != "SAS" && mode3RB.Checked;
            tcPresets.Enabled = mode3RB.Checked && productGroupC.SelectedItem.ToString() == "SAS";
            
            //Recreate templates if option has changed:
            if (bChannels.Checked && productGroupC.SelectedItem.ToString() == "SAS")
            {
                bDevice_Click(null, null);
            }
            if (bSasPresets.Checked && productGroupC.SelectedItem.ToString() != "SAS")
            {
                bDevice_Click(null, null);
            }

            if (productGroupC.SelectedItem.ToString() == "SAS")
            {
                //SAS Presets
                saSpreset2.updateInterfaceDevice(deviceTypeC.SelectedIndex, "");
                saSpreset3.updateInterfaceDevice(deviceTypeC.SelectedIndex, "");
                //If SAS220 or device type changes:
                if (deviceTypeC.SelectedItem.ToString().ToLower().Contains("250"))
                {
                    if (pr1StreamingMode.Items.Count > 2)
                    {
                        if (pr1StreamingMode.SelectedIndex == 2) pr1StreamingMode.SelectedIndex = 0;
                        pr1StreamingMode.Items.RemoveAt(2); //Remove SHOUTcast
                    }
                }
                else
                {
                    if (pr1StreamingMode.Items.Count < 3)
                        pr1StreamingMode.Items.Add("SHOUTcast");
                }
            }
            
            //Adjust channel grid to number of device channels
            adjustNrOfRows();

            //Adjust channel grid name and URL lengths:
            adjustLengths();

            //Handle ISP options
            handleISPoptions();

            //Handle IP options
            handleIPoptions();

            //Handle RFU options
            handleRFUoptions();

            //Handle Proxy options
            handleProxyOptions();

            //Handle Advanced options
            pAdvancedEnable();

            //Handle specific menu items
            handleAdvancedOptions();

            //Handle schedule options
            handleScheduleOptions();

            //Handle authentication and CID
            handleCIDoptions();

            //Handle presets
            handlePresetOptions();

            //Handle volume settings
            if (deviceTypeC.SelectedItem.ToString() == "SIR150")
            {
                //Numeric display -100 - 0 dB
                nVolume.Minimum = -100;
                nVolume.Maximum = 0;
                cBvolume.Text = "Gain (dB)";
            }
            else
            {
                //Numeric display 0 - 31
                nVolume.Minimum = 0;
                nVolume.Maximum = 31;
                cBvolume.Text = "Volume";                
            }

            //Handle update of firmware:
            if (productGroupC.SelectedItem.ToString().ToLower().Contains("lisa"))
                bUpdateFW.Enabled = false;
            else bUpdateFW.Enabled = true;
        }

        /// <summary>
        /// True for SIR devices except SIR80_old and SIR90, and for every Lisa device.
        /// </summary>
        private bool DeviceSupportsExtraMenuFeatures()
        {
            if ((productGroupC.SelectedIndex == (int)TfillProductGroup.SIR && deviceTypeC.SelectedIndex != (int)TfillSirDevices.SIR80_old && deviceTypeC.SelectedIndex != (int)TfillSirDevices.SIR90) || productGroupC.SelectedIndex==(int)TfillProductGroup.Lisa) return true;
            return false;
        }


        //Used in ObdetixPro connection phase and overwrite PW:
        public static byte[] StrToBytesArray(string text)
        {
            // ASCIIEncoding turns any character outside 7-bit ASCII into '?', so the byte count
            // always equals the string length.
            return new System.Text.ASCIIEncoding().GetBytes(text);
        }

        //Used in ObdetixPro connection phase:
        public static string BytesArrayToStr(byte[] bArray)
        {
            return new System.Text.ASCIIEncoding().GetString(bArray);
        }

        private byte[] ByteToByteArray(byte val)
        {
            return new byte[] { val };
        }
        /// <summary>
        /// The cast keeps only the low 8 bits of the char. Unlike CommWriteString, neither
        /// single-byte writer catches exceptions, so a write failure reaches the caller.
        /// </summary>
        private void CommWriteChar(char val)
        {
            serialPort.Write(this.ByteToByteArray((byte)val), 0, 1);
        }

        private void CommWriteByte(byte val)
        {
            serialPort.Write(this.ByteToByteArray(val), 0, 1);
        }

        private void CommWriteString(string s)
        {
            try
            {
                serialPort.Write(s);
            }
            catch
            {
                //Serial port not connected - do not continue:
            }
        }

        private void SendLockBit()
        {
            // The lock value is sent followed by its bitwise complement, here 0x00 then 0xFF.
            byte LOCKBITS = 0x00;

            CommWriteByte(LOCKBITS);

            CommWriteByte((byte)(~LOCKBITS));

            debugger.sendMessage("Sending LockBits");
        }

        /// <summary>
        /// Converts one hex digit to its 4-bit value. For example 'B' gives 66 - 65 + 10 = 11 and
        /// 'c' gives 99 - 97 + 10 = 12. Any non-hex character yields 0 rather than an error.
        /// </summary>
        private byte ASCIItoHEX(char ch)
        {
            if ((ch >= '0') && (ch <= '9')) return (byte)(ch - 48);
            if ((ch >= 'A') && (ch <= 'F')) return (byte)(ch - 65 + 10);
            if ((ch >= 'a') && (ch <= 'f')) return (byte)(ch - 97 + 10);
            return 0;
        }

        /// <summary>
        /// Parses an Intel HEX file into Flash. It returns true at an end record or at end of file,
        /// and false if the file cannot be opened, a line lacks ':', or a checksum differs.
        /// FlashMax ends up as the highest data address written, and SendFlashPage uses it to
        /// decide when to stop.
        /// </summary>
        private bool FillFlash()
        {
            byte RecLength, HighOffset, LowOffset, RecType;
            int Offset;
            byte chkSum;
            int lineCounter = 0;                 // Force fillflash to read HEX from start 
            int LargeAddress = 0;
            char[] dataLine = new char[512];
            int Index;
            StreamReader reader;
            string strmSection = "";


            try
            {
                reader = new StreamReader(new FileStream(this.FlashFileNameHex, FileMode.Open, FileAccess.Read));
            }
            catch
            {
                return false;  // missing file
            }

            if (reader != StreamReader.Null)
            {
                debugger.sendMessage("Open Flash Hex File");

                lineCounter = 0;                                                  // Force fillflash to read HEX from start
                FlashMin = 0xFFFF;
                FlashMax = 0;
                LargeAddress = 0;
                Index = 0;
                // The whole buffer is reset to 0xFF, the erased-flash value, so gaps between
                // records and the tail of the last page are sent as 0xFF.
                for (int cnt = 0; cnt < 262144; cnt++) Flash[cnt] = 0xff;
                while (true)
                {
                    chkSum = 0;
                    Index = 0;
                    strmSection = reader.ReadLine();
                    // Read a line from the HEX file:    

                    if (strmSection == null)
                        break;                                                        // EOF?
                    dataLine = strmSection.ToCharArray();
                    if (dataLine[Index++] != ':')                                     // ":" at the start of the line
                    {

                        debugger.sendMessage("Error in Flash Hex File Line " + lineCounter.ToString());
                        reader.Close();
                        return false;
                    }


                    // Each byte is two hex digits, the first shifted into the high nibble. For
                    // ":0300300002337A1E" this gives length 0x03, offset 0x0030, type 0x00, data
                    // 02 33 7A and checksum 0x1E.
                    RecLength = (byte)((ASCIItoHEX(dataLine[Index++]) << 4) + ASCIItoHEX(dataLine[Index++])); // numberOfBytes in record
                    // chkSum is a byte, so the running sum wraps modulo 256 as the record format
                    // requires.
                    chkSum += RecLength;

                    HighOffset = (byte)((ASCIItoHEX(dataLine[Index++]) << 4) + ASCIItoHEX(dataLine[Index++]));       // 16 bit offset 
                    chkSum += HighOffset;

                    LowOffset = (byte)((ASCIItoHEX(dataLine[Index++]) << 4) + ASCIItoHEX(dataLine[Index++]));   // 16 its offset
                    chkSum += LowOffset;

                    RecType = (byte)((ASCIItoHEX(dataLine[Index++]) << 4) + ASCIItoHEX(dataLine[Index++]));   // Record
                    chkSum += RecType;
                    // Type 
                    Offset = (HighOffset << 8) + LowOffset;                          // 16 bits from High ,Low

                    if (RecType == 0x00)                                             // Data Record 
                    {
                        // Update Flash Buffer 
                        if (FlashMin > (LargeAddress + Offset)) FlashMin = (LargeAddress + Offset);
                        for (int cnt = 0; cnt < RecLength; cnt++)
                        {
                            // Data bytes go to the current base address plus the 16-bit offset
                            // plus their position, and each byte is added to the checksum as it is
                            // stored.
                            Flash[LargeAddress + Offset + cnt] = (byte)((ASCIItoHEX(dataLine[Index++]) << 4) + ASCIItoHEX(dataLine[Index++]));
                            chkSum += Flash[LargeAddress + Offset + cnt];
                            if (FlashMax < (LargeAddress + Offset + cnt)) FlashMax = (LargeAddress + Offset + cnt);
                        }

                    }
                    // Reading stops at the end record and reports the data span. This record's
                    // checksum field is not read.
                    if (RecType == 0x01)                                            // End Record Type 1) program hex file was read into flash 
                    {
                        debugger.sendMessage("Flash Hex File OK " + ((FlashMax - FlashMin) + 1).ToString() + " Bytes");
                        reader.Close();
                        return true;
                    }

                    if (RecType == 0x02)                                           // Segment Address Record
                    {
                        HighOffset = (byte)((ASCIItoHEX(dataLine[Index++]) << 4) + ASCIItoHEX(dataLine[Index++]));
                        chkSum += HighOffset;
                        LowOffset = (byte)((ASCIItoHEX(dataLine[Index++]) << 4) + ASCIItoHEX(dataLine[Index++]));
                        chkSum += LowOffset;
                        // A type 02 record gives a segment, which is shifted left by 4. For
                        // example 0x1000 gives a base of 0x10000.
                        LargeAddress = (HighOffset << 8) + LowOffset;
                        LargeAddress <<= 4;

                    }

                    if (RecType == 0x04)                                          // Large Address Record 
                    {
                        HighOffset = (byte)((ASCIItoHEX(dataLine[Index++]) << 4) + ASCIItoHEX(dataLine[Index++]));
                        chkSum += HighOffset;
                        LowOffset = (byte)((ASCIItoHEX(dataLine[Index++]) << 4) + ASCIItoHEX(dataLine[Index++]));
                        chkSum += LowOffset;
                        // A type 04 record gives the upper 16 address bits. For example 0x0002
                        // gives a base of 0x20000.
                        LargeAddress = (HighOffset << 8) + LowOffset;
                        LargeAddress <<= 16;
                    }
                    byte Val;
                    Val = (byte)((ASCIItoHEX(dataLine[Index++]) << 4) + ASCIItoHEX(dataLine[Index++]));     // ReceiveVal - record checksum 

                    // The expected checksum is the two's complement of the byte sum. For the
                    // example record the sum is 0xE2, and 256 - 0xE2 = 0x1E matches. A sum of 0
                    // gives 256, which the byte cast turns into 0.
                    chkSum = (byte)((256 - chkSum));                              // Calculated checksum
                    if (Val != chkSum)
                    {

                        debugger.sendMessage("Error in Flash Hex File " + lineCounter.ToString());
                        reader.Close();
                        return false;
                    }


                    lineCounter++;
                }

                // Reaching end of file without an end record still counts as success.
                reader.Close();
                return true;

            }

            return false;
        }


        /// <summary>
        /// Sends the page at SwUdPagePtr as a big-endian page number, SwUdPageSizeInt bytes from
        /// Flash, and an 8-bit sum of those bytes. It does nothing unless isFWupdate is set.
        /// SwUdPageSizeInt must already have been set from the 'Q' to 'V' characters handled in
        /// loadFirmware.
        /// </summary>
        private void SendFlashPage()
        {
            int cnt = 0;
            byte chkSum = 0;
            if (!isFWupdate)
            {
                return;
            }

            // Once a page would start past the last data byte, 0xFF 0xFF is sent in place of a
            // page number to end the transfer and the pointer resets. For example, with 128-byte
            // pages and FlashMax 1000, pages 0 to 7 are sent and page 8 (start 1024) triggers the
            // end marker.
            if ((SwUdPagePtr * SwUdPageSizeInt) > FlashMax)
            {
                CommWriteByte(0xff);
                CommWriteByte(0xff);
                debugger.sendMessage("Flash Prog Done!");
                debugger.SetProgressBar(1, 0);
                SwUdPagePtr = 0;
                Process.GetCurrentProcess().Dispose();
                return;
            }

            // Send Page 
            CommWriteByte((byte)((SwUdPagePtr >> 8) & 0xff));
            CommWriteByte((byte)(SwUdPagePtr & 0xff));
            // Calc check Sum  

            chkSum = 0;

            // The page always has the full page size, so bytes past FlashMax in the last page come
            // from the 0xFF fill done in FillFlash.
            serialPort.Write(Flash, SwUdPagePtr * SwUdPageSizeInt, SwUdPageSizeInt);

            for (cnt = 0; cnt < SwUdPageSizeInt; cnt++)
            {
                chkSum += Flash[(SwUdPagePtr * SwUdPageSizeInt) + cnt];
            }

            CommWriteByte(chkSum);                                      // Send Sheck sum

            debugger.sendMessage("Sending Page #" + SwUdPagePtr.ToString());


            // The progress bar runs from 0 to FlashMax divided by the page size, and the page
            // index is the current position.
            if (SwUdPageSizeInt > 0)
            {
                debugger.SetProgressBar(FlashMax / SwUdPageSizeInt, SwUdPagePtr);
            }
        }

        /// <summary>
        /// Reads every byte waiting on the serial port and treats each one as a bootloader command.
        /// 'U' is answered with 0x55. '&gt;' starts a session and loads the HEX file. '!' sends the
        /// next page, '@' resends the previous one, '%' finishes, and 'Q' to 'V' set the page size.
        /// SwUdMemType 'F' means a file is loaded, and '!' and '@' are ignored for any other value.
        /// </summary>
        private void loadFirmware()
        {
            if (serialConnected())
            {
                while (serialPort.BytesToRead > 0)
                {
                    char ch = (char)serialPort.ReadByte();
                    if (ch == 'U')
                    {
                        CommWriteByte(0x55);

                    }

                    if (ch == '>')
                    {

                        CommWriteChar('<');
                        SwUdMemType = 'F';
                        debugger.sendMessage("");
                        SwUdRetry = 0;
                        // On a failed load the type becomes 'E', so page requests are ignored. The
                        // 0xFF 0xFF end marker is sent at once, and ReadChar then waits for one
                        // reply character.
                        if (FillFlash())
                        {
                            SwUdPagePtr = 0;
                            SwUdRetry = 0;
                        }
                        else
                        {
                            SwUdMemType = 'E';
                            CommWriteByte(0xff);
                            CommWriteByte(0xff);
                            serialPort.ReadChar();
                        }
                    }
                    if ((ch == '!') && (SwUdMemType == 'F'))
                    {
                        SendFlashPage();
                        // SendFlashPage sends the page at the current pointer, so the pointer is
                        // advanced afterwards to be ready for the next '!'.
                        SwUdPagePtr++;
                    }

                    if ((ch == '@') && (SwUdMemType == 'F'))
                    {
                        // The pointer was already advanced past the last page sent, so it steps
                        // back one, resends that page, and moves forward again. Each '@' adds one
                        // retry.
                        SwUdPagePtr--;
                        SwUdRetry++;
                        SendFlashPage();
                        SwUdPagePtr++;
                    }

                    if (ch == '%')     //Blink LED STOP, Lockbits send
                    {
                        SendLockBit();
                        isFWupdate = false;
                        // Memory type 'E' means the HEX file could not be loaded and no page was sent.
                        debugger.sendMessage(SwUdMemType == 'F' ? "Software update is COMPLETE!" : "Programming Fail");


                    }
                    // After more than three resends the update is abandoned. State is reset, both
                    // buffers are discarded, and any further incoming bytes are answered with 0xFF
                    // 0xFF until the receive buffer is empty.
                    if (SwUdRetry > 3)
                    {
                        debugger.sendMessage("Programming Fail");
                        debugger.SetProgressBar(1, 0);
                        SwUdPagePtr = 0;
                        SwUdRetry = 0;
                        serialPort.DiscardInBuffer();
                        serialPort.DiscardOutBuffer();
                        while (serialPort.BytesToRead > 0)
                        {
                            CommWriteByte(0xff);                           // Send empty bytes until Buffer is Empty
                            CommWriteByte(0xff);
                            serialPort.ReadChar();                // Clear S from Rx Buffer
                        }
                        isFWupdate = false;

                    }
                    // Q, R, S, T and V select page sizes of 32, 64, 128, 256 and 512 bytes.
                    if (ch == 'Q') SwUdPageSizeInt = 32;
                    if (ch == 'R') SwUdPageSizeInt = 64;
                    if (ch == 'S') SwUdPageSizeInt = 128;
                    if (ch == 'T') SwUdPageSizeInt = 256;
                    if (ch == 'V') SwUdPageSizeInt = 512;    //Char Program new code
                }
            }
        }


        /// <summary>
        /// Can be called from any thread. Off the UI thread it re-invokes itself through Invoke, so
        /// all control updates happen on the UI thread. The text has carriage returns and the iPW
        /// password string removed before it is shown or saved.
        /// </summary>
        private void sendLog(string msg)
        {
            if (logsLog.InvokeRequired)
            {
                sendLogCallback d = new sendLogCallback(sendLog);
                this.Invoke(d, new object[] { msg });
            }
            else
            {
                //Insert time
                string actTime = DateTime.Now.ToString("HH:mm:ss");
                msg = msg.Replace("\r", ""); //Remove \r
                msg = msg.Replace(iPW, "");  //Remove password

                try
                {
                    //Add time at start of each line (if needed)
                    if (msg.Contains("#"))
                    {

                        // Only the first '#' is tested. If it starts the text or follows a
                        // newline, every '#' in the text becomes the time stamp, so
                        // "#boot\n#ready" becomes "[12:00:01] boot\n[12:00:01] ready".
                        int _pos = msg.IndexOf("#");
                        //if first char or if already a line change was added
                        if (_pos == 0 || (_pos > 0 && msg.Substring(_pos - 1, 1) == "\n"))
                        {
                            msg = msg.Replace("#", "[" + actTime + "] ");
                        }
                    }

                    //Handle SelfTest PASS / Error using LED:
                    if (msg.ToLower().Contains("selftest error"))
                    {
                        lSelftest.BackColor = System.Drawing.Color.Red;
                        lSelftest.Text = "Selftest ERROR!!!";
                    }
                    else if (msg.ToLower().Contains("selftest ok"))
                    {
                        lSelftest.BackColor = System.Drawing.Color.Green;
                        lSelftest.Text = "Selftest PASS";
                    }
                    //Handle logging resume from the form feed sent by the device after reset:
                    else if (msg.Contains("\f"))
                    {
                        EnableDeviceLogging();
                    }


                    //Handle logging to log window (if allowed)
                    if (!loggingPaused)
                    {
                        logsLog.AppendText(msg);
                        logsLog.ScrollToCaret();
                    }
                    else
                    {
                        // While the log view is paused, text is kept in logs2buf instead of being
                        // shown. File logging below still runs.
                        logs2buf += msg;
                    }

                    //Handle logging to file (if allowed):
                    if (autoLog && myLogFile != null)
                    {
                        SaveLog2File(msg);
                    }
                }
                catch
                {
                    MessageBox.Show("Should not have come to this point, please report this!", "STP Error #402", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Sets the debugger title and shows it owned by this form, clearing it when asked. Any
        /// exception is ignored.
        /// </summary>
        private void showDebugger(string header, bool clear)
        {
            try
            {
                //Set Debugger header and show it
                debugger.Text = header;
                debugger.Show(this);
                if (clear) debugger.sendMessage("");
            }
            catch
            {

            }
        }


        /// <summary>
        /// Asks for a HEX file, starting in the folder of the last file stored under
        /// "FlashFileName" and falling back to My Documents if that lookup throws. Only a non-empty
        /// file choice stores the path, opens the debugger and continues to handleDisconnect and
        /// doFWupdate.
        /// </summary>
        private void startFirmwareUpdate()
        {
            //Do Firmware update:
            bool dlgOk = false;
            openFileDialog.Title = "Please, choose HEX file";
            openFileDialog.Filter = "HEX File (*.hex)|*.hex";
            openFileDialog.ReadOnlyChecked = true;
            try
            {
                openFileDialog.InitialDirectory = getFiledirectory("FlashFileName");
            }
            catch
            {
                openFileDialog.InitialDirectory = myDocuments;
            }


            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                handleRestartLogging();
                string fwLoc = openFileDialog.FileName;
                if (fwLoc != null && fwLoc != "")
                {
                    FlashFileNameHex = fwLoc;
                    writeRegistry("FlashFileName", fwLoc);
                    showDebugger("Software Update", true);
                    debugger.sendMessage("Flash File Selected");
                    dlgOk = true;
                }
            }

            //Start update operation:
            if (dlgOk)
            {
                handleDisconnect();

                doFWupdate();
            }
        }

        /// <summary>
        /// isFWupdate is set before "reset" is sent so SendFlashPage will accept page requests once
        /// the bootloader answers. If serialConnected reports no link, autoConnect is tried first.
        /// A failure there reports that no connection is possible. Any other exception shows the
        /// cable warning.
        /// </summary>
        private void doFWupdate()
        {
            try
            {
                if (serialConnected())
                {
                    this.isFWupdate = true;
                    // CommWriteString swallows write errors, so a failed send leaves isFWupdate
                    // set while showing the same reset message.
                    this.CommWriteString("reset\n");
                    debugger.sendMessage("Reset has been sent\nIf software update does not start, please unplug the power to device and plug it back in");
                }
                else
                {
                    //Not connected - do a new autoconnect attempt first:
                    try
                    {
                        autoConnect(false);
                        this.isFWupdate = true;
                        this.CommWriteString("reset\n");
                        debugger.sendMessage("Reset has been sent\nIf software update does not start, please unplug the power to device and plug it back in");
                    }
                    catch
                    {
                        debugger.sendMessage("Not possible to connect!");
                        handleDisconnect();
                    }
                }
            }
            catch
            {
                handleDisconnect();
                {
                    MessageBox.Show("Service cable not attached!", "STP Warning #207", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Moves all waiting serial text into sendLog until the receive buffer is empty. When
        /// logging is stopped the text is read and dropped, so the port stays open without the
        /// buffer filling. Any read exception shows a cable warning and calls handleDisconnect.
        /// </summary>
        private void doLogging()
        {
            if (serialConnected())
            {
                if (!loggingStopped)
                {
                    try
                    {
                        if (serialConnected())
                        {
                            // serialConnected is checked again inside the loop because the port
                            // can go away while bytes are still being drained.
                            while (serialPort.BytesToRead > 0)
                            {
                                if (serialConnected())
                                {
                                    sendLog(serialPort.ReadExisting());
                                }
                            }
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Unexpected  removal of service cable!", "STP Warning #204", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.handleDisconnect();
                    }
                }
                else
                {
                    try
                    {
                        while (serialPort.BytesToRead > 0)
                        {
                            if (serialConnected())
                            {
                                //Clear the read buffer wile keeping the connect operational if logging is stopped.
                                serialPort.ReadExisting();
                            }
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Unexpected  removal of service cable!", "STP Warning #204-2", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.handleDisconnect();
                    }
                }
            }
        }


        /// <summary>
        /// Copies each grid row's name and URL into storeChannels at the same row index. A row with
        /// a null name keeps the null that clearChannelsArray set, and a null URL with a name
        /// present is stored as a single space.
        /// </summary>
        private void updateChannelsFromGrid()
        {
            clearChannelsArray();

            for (int i = 0; i < channelGrid.RowCount; i++)
            {
                if (channelGrid.Rows[i].Cells[1].Value != null)
                {
                    storeChannels[i, 0] = channelGrid.Rows[i].Cells[1].Value.ToString();  //Name
                    if (channelGrid.Rows[i].Cells[2].Value != null)
                    {
                        storeChannels[i, 1] = channelGrid.Rows[i].Cells[2].Value.ToString();  //URL (can't be null, but just in case.)
                    }
                    else
                    {
                        storeChannels[i, 1] = " ";
                    }
                }
            }
        }


        private void clearChannelsArray()
        {
            // Clears every row index except the grid's last, which the comment expects to be the
            // empty row.
            for (int i = 0; i < channelGrid.RowCount - 1; i++)    //Last row is empty, thus less than.
            {
                storeChannels[i, 0] = null;   //Clear Name
                storeChannels[i, 1] = null;   //Clear URL
            }
        }


    }
}
