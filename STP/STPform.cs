/*
 * Turns the form's settings into an ordered queue of device commands and connects the serial port
 * the commands go out on. writeParameters clears the queue with resetProg, then calls the write*
 * helpers in a fixed order, and finally calls startProgramming. Each helper calls write2Buffer
 * with a command string and a log line; a null command only adds the log line. The chosen mode
 * radio button and the productGroup and deviceType fields decide which helpers run and which
 * command variants they use. autoConnect and connectToFirstComm open serialPort from the port name
 * stored under the "CommPort" registry value, or from the first listed port.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Resources;

namespace STP
{
    public partial class STPform : Form
    {
        /// <summary>
        /// Queues the settings that every mode sends. The audio, keylock, log, telnet and RDS
        /// settings need pAdvanced enabled, but the IP, ISP and provider-name blocks run whatever
        /// its state. Mode 1, 2 and 3 call this only after their own "mode" command, so the mode
        /// command is always queued first.
        /// </summary>
        private void writeModeIndependentParameters(){
            if (pAdvanced.Enabled){
                if (cbLanguage.Checked){
                    write2Buffer("lang " + getLanguageFromCombo(),
                                      "Setting language to " + languageC.SelectedItem.ToString() + "\n");
                    
                }
                if (cBvolume.Checked){
                    string volCmd = "volume ";
                    // Only TdeviceType.SIR150 with a retrievedVersion above 11600 uses the "gain"
                    // keyword; every other device, or an older SIR150, gets "volume" with the same
                    // value.
                    if ((deviceType == TdeviceType.SIR150) && (retrievedVersion > 11600))
                        volCmd = "gain ";
                    write2Buffer(volCmd + nVolume.Value.ToString(),
                        "Setting volume level to " + nVolume.Value.ToString() + "\n");
                    
                }
                if (cBbass.Enabled && cBbass.Checked){
                    write2Buffer("bass " + nBass.Value.ToString(), "Setting bass level to " + nBass.Value.ToString() + "\n");
                    
                }
                if (cBtreble.Enabled && cBtreble.Checked){
                    write2Buffer("treble " + nTreble.Value.ToString(),
                        "Setting treble level to " + nTreble.Value.ToString() + "\n");
                    
                }
                if (cBkeylock.Checked){
                    // The length is checked on the trimmed text, but Int32.Parse gets the raw
                    // text, which it accepts with surrounding whitespace. "0042" parses to 42, and
                    // {0:d4} pads it back to "0042". Letters make Parse throw, so only the failure
                    // message is logged. A blank field queues "pin 0000" to turn the keylock off.
                    // Any other length, such as "123", is rejected with a log line and no command.
                    if (keylockT.Text.Trim().Length == 4){
                        try{
                            int pin = Int32.Parse(keylockT.Text);
                            write2Buffer("pin " + string.Format("{0:d4}", pin),
                                "Turning keylock ON with PIN: " + keylockT.Text + "\n");
                        }
                        catch{
                            write2Buffer(null, "Not possible to turn keylock ON (Possible wrong PIN format!\n");
                        }
                    }
                    else if (keylockT.Text.Trim().Length == 0){
                        write2Buffer("pin 0000", "Turning keylock OFF\n");
                    }
                    else{
                        write2Buffer(null, "Not possible to turn keylock ON! PIN 'must' be 4 digits!\n");
                    }
                    
                }
                if (cbLogLevel.Enabled && cbLogLevel.Checked) {
                    // The log level is sent as the combo's zero-based index, not its text.
                    write2Buffer("loglev " + cLogLevel.SelectedIndex.ToString(), "Setting log level to: " + cLogLevel.SelectedItem.ToString() + "\n");
                }
                if (telnetP.Enabled && cbTelnet.Checked) {
                    // Only indexes 0 and 1 queue a command; with no selection (-1) nothing is
                    // sent.
                    switch (cTelnet.SelectedIndex) {
                        case 0: write2Buffer("telnet 1 0", "Setting telnet: OFF\n"); break;
                        case 1: write2Buffer("telnet 1 1", "Setting telnet: ON\n"); break;
                    }
                }

                if (rdsP.Enabled && cbRds.Checked)
                {
                    switch (cRds.SelectedIndex) 
                    {
                        case 0: write2Buffer("rds 1 0", "Setting RDS: OFF\n"); break;
                        // Turning RDS on also queues the selected baud rate as its own command.
                        // This case has no break after its first call, so both calls run before
                        // the final break.
                        case 1: write2Buffer("rds 1 1", "Setting RDS: ON\n");
                            write2Buffer("rds 2 " + cBaudRate.SelectedItem.ToString(), "Setting RDS baudrate to:" + cBaudRate.SelectedItem.ToString() + "\n"); break;
                    }
                }
            }
            // DHCP needs the radio button both checked and enabled. SIR and SAS take "T" as the
            // flag value and Lisa takes "1"; other groups get the "isp 9" form with no password or
            // flag.
            if (DHCPRB.Checked && DHCPRB.Enabled){
                if (productGroup == TproductGroup.SIR || productGroup == TproductGroup.SAS)
                    write2Buffer("isp " + getPasswordForProtectedCmd() + "D T",
                                    "Setting IP configuration to DHCP!\n");
                else if (productGroup == TproductGroup.Lisa)
                    write2Buffer("isp " + getPasswordForProtectedCmd() + "D 1",
                                    "Setting IP configuration to DHCP!\n");
                else
                    write2Buffer("isp 9  ","Setting IP configuration to DHCP!\n");
            }
            else if (staticIPRB.Checked && deviceType != TdeviceType.T){
                // For groups outside SIR, SAS and Lisa only the header line is logged, with no
                // DHCP-off command. The five address commands below are queued for every group.
                if (productGroup == TproductGroup.SIR || productGroup == TproductGroup.SAS || productGroup == TproductGroup.Lisa)
                    write2Buffer("isp " + getPasswordForProtectedCmd() + "D 0", "Setting IP configuration to Static:\n");
                else
                    write2Buffer(null, "Setting IP configuration to Static:\n");
                write2Buffer("isp " + getPasswordForProtectedCmd() + "9 " + ipAddress.ToString(),
                     "\t\tSetting IP address to: " + ipAddress.ToString());
                write2Buffer("isp " + getPasswordForProtectedCmd() + "8 " + netmask.ToString(),
                     "\t\tSetting Netmask to: " + netmask.ToString());
                write2Buffer("isp " + getPasswordForProtectedCmd() + "A " + gateway.ToString(),
                     "\t\tSetting gateway to: " + gateway.ToString());
                write2Buffer("isp " + getPasswordForProtectedCmd() + "5 " + dns1.ToString(),
                     "\t\tSetting DNS1 to: " + dns1.ToString());
                write2Buffer("isp " + getPasswordForProtectedCmd() + "6 " + dns2.ToString(),
                     "\t\tSetting DNS2 to: " + dns2.ToString() + "\n");
            }
            // ISP account settings apply only to the T and TE device types. A field that is blank
            // after trimming still queues its command, with an empty value, so the stored entry on
            // the device is overwritten. A field that is not blank is sent untrimmed.
            if (deviceType==TdeviceType.T || deviceType==TdeviceType.TE){
                if (pISP.Enabled && rbProgISP.Checked){
                    write2Buffer(null, "Setting ISP configurations:\n");
                    if (ispNameT.Text.Trim() != ""){
                        write2Buffer("isp 1 " + ispNameT.Text, "\t\tSetting ISP Name to: " + ispNameT.Text);
                    }
                    else{
                        write2Buffer("isp 1  ", "\t\tSetting ISP Name to: <Empty>");
                    }
                    if (ispNumberT.Text.Trim() != ""){
                        write2Buffer("isp 2 " + ispNumberT.Text, "\t\tSetting ISP Number to: " + ispNumberT.Text);
                    }
                    else{
                        write2Buffer("isp 2  ", "\t\tSetting ISP Number to: <Empty>");
                    }
                    if (ispUsernameT.Text.Trim() != ""){
                        write2Buffer("isp 3 " + ispUsernameT.Text,
                            "\t\tSetting ISP Username to: " + ispUsernameT.Text);
                    }
                    else{
                        write2Buffer("isp 3  ", "\t\tSetting ISP Username to: <Empty>");
                    }
                    if (ispPasswordT.Text.Trim() != ""){
                        write2Buffer("isp 4 " + ispPasswordT.Text,
                            "\t\tSetting ISP Password to: " + ispPasswordT.Text + "\n");
                    }
                    else{
                        write2Buffer("isp 4  ", "\t\tSetting ISP Password to: <Empty>");
                    }
                }
            }
            // The provider name is sent only for the SIR group and only when the text is not
            // blank.
            if (productGroup == TproductGroup.SIR)
            {
                if (rbChngProviderName.Checked && tProviderName.Text.Trim() != "")
                {
                    write2Buffer("isp " + getPasswordForProtectedCmd() + "1 " + tProviderName.Text, "Setting provider name to: " + tProviderName.Text);
                }
            }
        }
        /// <summary>
        /// Queues the remote-update on/off flag, plus the new URL when the enabled state is chosen
        /// and the URL box is ticked. Nothing is sent in mode 1. Lisa takes "1"/"0" and the other
        /// groups take "T"/"F".
        /// </summary>
        private void writeRSUparameters() {
            if (!(mode1RB.Checked)) {
                if (enableRFUrb.Checked) {
                    if (productGroup == TproductGroup.Lisa)
                        write2Buffer("isp " + getPasswordForProtectedCmd() + "C 1", "\nSetting Remote Update to: Enabled");
                    else
                        write2Buffer("isp " + getPasswordForProtectedCmd() + "C T", "\nSetting Remote Update to: Enabled");
                    if (RFUenable.Checked) {
                        write2Buffer("isp " + getPasswordForProtectedCmd() + "B " + RFUurlT.Text.Trim(), 
                        "Changing Remote Update URL to: " + RFUurlT.Text.Trim() + "\n");
                    }
                }
                else if (disableRFUrb.Checked) {
                    if (productGroup == TproductGroup.Lisa)
                        write2Buffer("isp " + getPasswordForProtectedCmd() + "C 0", "\nSetting Remote Update to: Disabled\n");
                    else
                        write2Buffer("isp " + getPasswordForProtectedCmd() + "C F", "\nSetting Remote Update to: Disabled\n");
                }
            }
        }
        /// <summary>
        /// Queues the proxy switch, with the same Lisa "1"/"0" versus "T"/"F" split as the
        /// remote-update flag. The URL is sent only when enabling and only if cChangeProxy is
        /// ticked. With neither radio button checked, nothing is queued.
        /// </summary>
        private void writeProxyParameters() {
            if (rbEnableProxy.Checked) {
                if (productGroup == TproductGroup.Lisa)
                    write2Buffer("proxy 1 1", "\nSetting proxy to: Enabled");
                else
                    write2Buffer("proxy 1 T", "\nSetting proxy to: Enabled");
                if (cChangeProxy.Checked) {
                    write2Buffer("proxy 2 " + tProxyUrl.Text.Trim(), "Changing proxy URL to: " + tProxyUrl.Text.Trim() + "\n");
                }
            }
            else if (rbDisableProxy.Checked) {
                if (productGroup == TproductGroup.Lisa)
                    write2Buffer("proxy 1 0", "\nSetting proxy to: Disabled\n");
                else
                    write2Buffer("proxy 1 F", "\nSetting proxy to: Disabled\n");
            }
        }
        /// <summary>
        /// The two URLs are independent, so either one, both or neither may be queued. Each is
        /// trimmed before sending.
        /// </summary>
        private void writeSchedAndSafParameters() {
            if (rbProgSched.Checked) {
                write2Buffer("saf " + getPasswordForProtectedCmd() + "1 " + tScheduleUrl.Text.Trim(), "\nSetting shcedule URL to: " + tScheduleUrl.Text.Trim() + "\n");
            }
            if (rbProgPlsUdUrl.Checked) {
                write2Buffer("saf " + getPasswordForProtectedCmd() + "2 " + tPlsUdUrl.Text.Trim(), "\nSetting Playlist Update URL to: " + tPlsUdUrl.Text.Trim() + "\n");
            }
        }

        private void writeMode1Parameters(){
            write2Buffer("mode " + getPasswordForProtectedCmd() + "1",
                "Setting mode to 1: " + mode1RB.Text + "\n");
            writeModeIndependentParameters();
        }
        /// <summary>
        /// Mode 2 differs from mode 1 only by the extra ISP database URL, queued between the mode
        /// command and the shared settings.
        /// </summary>
        private void writeMode2Parameters(){
            write2Buffer("mode " + getPasswordForProtectedCmd() + "2",
                "Setting mode to 2: " + mode2RB.Text + "\n");
            write2Buffer("isp " + getPasswordForProtectedCmd() + "7 " + webURLT.Text.Trim(), 
                "Programming ISP database URL to: " + webURLT.Text.Trim()+"\n");
            writeModeIndependentParameters();
        }
        /// <summary>
        /// In mode 3 the shared settings come before the mode-specific part. The SAS group gets
        /// encoder presets; every other group gets a full channel list.
        /// </summary>
        private void writeMode3Parameters(){
            write2Buffer("mode " + getPasswordForProtectedCmd() + "3","Setting mode to 3: " + mode3RB.Text + "\n");
            writeModeIndependentParameters();
            if (productGroup != TproductGroup.SAS){
                // The channel database is cleared first, so only the channels queued below remain
                // on the device.
                write2Buffer("channel 3 0","Deleting channels database!\n");
                write2Buffer(null,"Programming new channels:\n");
                // The loop stops at the first empty row, so channels after a gap are never sent.
                // The row index is written as hex: row 9 gives "9", row 10 "A", row 15 "F". The
                // log numbers channels from 1.
                for (int i = 0; i < channelGrid.RowCount; i++){
                    if (isChannelNotEmpty(i)){
                        string name = channelGrid.Rows[i].Cells[1].Value.ToString();
                        string uri = channelGrid.Rows[i].Cells[2].Value.ToString();
                        string index = string.Format("{0:X1}", i);
                        write2Buffer(null, "Channel " + (i + 1).ToString()+":");
                        write2Buffer("channel 1 " + index + " " + name, "\t\tname: " + name);
                        write2Buffer("channel 2 " + index + " " + uri, "\t\turl: " + uri);
                    }
                    else
                        break;
                }
            }
            else{
                writeEncoderParameters();
            }
        }
        /// <summary>
        /// Queues preset 1 of the encoder, but only when tcPresets is enabled. The format commands
        /// differ by device (SAS220 or SAS250), while the streaming and station commands are sent
        /// for any device.
        /// </summary>
        private void writeEncoderParameters(){
            if (tcPresets.Enabled){
                if (deviceType == TdeviceType.SAS220){
                    // composeAdcModeString returns a decimal number as text. It is parsed back and
                    // rewritten as uppercase hex, so a value of 18 is sent as "12".
                    // composeEncParString is handled the same way.
                    write2Buffer("pset 1 3 " + string.Format("{0:X}",Int32.Parse(composeAdcModeString())),
                        "Setting encoding format (ADC mode) to: " + pr1Format.SelectedItem.ToString() + "/" + pr1AdcMode.SelectedItem.ToString()+"\n");
                    write2Buffer("pset 1 E " + pr1Samplerate.SelectedItem.ToString(), 
                        "Setting encoding samplerate to: " + pr1Samplerate.SelectedItem.ToString() + "Hz\n");
                    // Both branches send the same "pset 1 F" command; only the log line differs,
                    // naming quality or bitrate depending on which control is enabled.
                    if (pr1Quality.Enabled)
                        write2Buffer("pset 1 F " + string.Format("{0:X}", Int32.Parse(composeEncParString())),
                             "Setting encoding quality to: " + pr1Quality.SelectedItem.ToString() + "\n");
                    else
                        write2Buffer("pset 1 F " + string.Format("{0:X}", Int32.Parse(composeEncParString())),
                             "Setting encoding bitrate to: " + pr1Bitrate.Text + "kbps\n");
                }
                else if (deviceType == TdeviceType.SAS250) {
                    // The profile is sent as a one-based number: the first entry in the list is
                    // sent as "1".
                    write2Buffer("pset 1 3 " + (pr1Profile.SelectedIndex+1).ToString(),
                        "Setting encoding profile to: " + pr1Profile.SelectedItem.ToString() + "\n");

                }
                // Icecast maps to 0 and shoutcast to 2. Both also need the server address,
                // password and mountpoint. Any other streaming mode maps to 1 and skips those
                // three commands. The match is a case-insensitive substring test on the shown item
                // text.
                if (pr1StreamingMode.SelectedItem.ToString().ToLower().Contains("icecast") || pr1StreamingMode.SelectedItem.ToString().ToLower().Contains("shoutcast")) {
                    if (pr1StreamingMode.SelectedItem.ToString().ToLower().Contains("icecast"))
                        write2Buffer("pset 1 5 0",
                            "Setting streaming mode to: " + pr1StreamingMode.SelectedItem.ToString() + "\n");
                    else
                        write2Buffer("pset 1 5 2",
                            "Setting streaming mode to: " + pr1StreamingMode.SelectedItem.ToString() + "\n");
                    write2Buffer("pset 1 7 " + pr1TargetIP.Text, "Setting server address to: " + pr1TargetIP.Text + "\n");
                    write2Buffer("pset 1 A " + pr1Password.Text, "Setting server password to: " + pr1Password.Text + "\n");
                    write2Buffer("pset 1 9 " + pr1Mountpoint.Text, "Setting server mountpoint to: " + pr1Mountpoint.Text + "\n");
                }
                else
                    write2Buffer("pset 1 5 1", "Setting streaming mode to: " + pr1StreamingMode.SelectedItem.ToString() + "\n");
                // The port and the station name, description and genre are sent for every
                // streaming mode, even when empty.
                write2Buffer("pset 1 8 " + pr1Port.Text, "Setting server port to: " + pr1Port.Text + "\n");
                write2Buffer("pset 1 B " + pr1StationName.Text, "Setting station name to: " + pr1StationName.Text + "\n");
                write2Buffer("pset 1 C " + pr1StationDescription.Text, "Setting station description to: " + pr1StationDescription.Text + "\n");
                write2Buffer("pset 1 D " + pr1StationGenre.Text, "Setting station genre to: " + pr1StationGenre.Text + "\n");
            }
        }
        /// <summary>
        /// Starts from the MP3 mask, or the Vorbis mask if the format text contains "vorbis". It
        /// then sets bit 0x2 for mono; stereo leaves the mask as it is. The result is returned as
        /// decimal text for writeEncoderParameters to convert.
        /// </summary>
        private string composeAdcModeString(){
            short adcMode = FORMAT_MP3_MASK;
            if (pr1Format.SelectedItem.ToString().ToLower().Contains("vorbis"))
                adcMode = FORMAT_VORBIS_MASK;
            if (pr1AdcMode.SelectedItem.ToString().ToLower() == "mono"){
                adcMode |= 0x2;
            }
            else{
                adcMode |= 0x0;
            }
            return adcMode.ToString();
        }
        /// <summary>
        /// resetProg runs first so that commands from an earlier run are not sent again. Every
        /// later step only adds to the queue, and nothing goes to the device until startProgramming
        /// at the end. An exception anywhere in between clears programmingParameters and shows the
        /// failure in the debugger instead of starting.
        /// </summary>
        private void writeParameters(TproductGroup product){
            long supportedSourMajorVersion = 0;
            try{
                resetProg();
                // Because && binds tighter than ||, the Lisa group enters this block without any
                // login or device-type check. SIR devices need a logged-in customer and must not
                // be SIR80_old or SIR90.
                if ((productGroup == TproductGroup.SIR) && customerIsLogged 
                    && (deviceType != TdeviceType.SIR80_old) && (deviceType != TdeviceType.SIR90)
                    || (productGroup == TproductGroup.Lisa))
                {
                    // The version threshold used below for setting the ID under a CustomerZero
                    // login is lower for SIR80 (10101) than for the other types (10104).
                    if (deviceType == TdeviceType.SIR80)
                        supportedSourMajorVersion = 10101;
                    else
                        supportedSourMajorVersion = 10104;

                    if (rbSetMyCID.Checked){
                        // A device still at ID 255 can take the logged-in customer's ID. Customers
                        // other than CustomerZero use the master-password form. CustomerZero uses
                        // its own password, and only when the device version is above the
                        // threshold or the group is Lisa.
                        if (retrievedCustomerID == 255){
                            
                            // Under a Obredex login, a device still at 255 is only reported as
                            // already programmed.
                            if (IsLoggedAs != TloggedAs.Obredex){
                                if (IsLoggedAs != TloggedAs.CustomerZero){
                                    write2Buffer("customerid MASTER_PASSWORD " + loginCustomerID.ToString(),
                                        "Setting own customer ID [" + loginCustomerID.ToString() + "]\n");
                                }
                                else{
                                    if ((retrievedVersion > supportedSourMajorVersion) || productGroup == TproductGroup.Lisa){

                                        write2Buffer("customerid " + loginCustomerPW + " " + loginCustomerID.ToString(),
                                        "Setting own customer ID [" + loginCustomerID.ToString() + "]\n");
                                    }
                                    else{
                                        write2Buffer(null, "Setting own customer ID not supported from the device's software.\n");
                                    }
                                }
                            }
                            else{
                                
                                write2Buffer(null, "Device is already programmed with your customer id\n");
                            }
                        }
                        else{
                            // For a device that already has an ID, nothing is sent: a matching ID
                            // is reported as already programmed and a different one as not
                            // allowed.
                            if (retrievedCustomerID != loginCustomerID){
                                
                                write2Buffer(null, "Setting your customer ID not allowed on this device\n");
                            }
                            else{
                                
                                write2Buffer(null, "Device is already programmed with your customer id\n");
                            }
                        }
                    }
                    else if (rbResetCID.Checked){
                        
                        // Resetting a device that carries the login's own ID to 255 uses the
                        // master-password form, except for ID 0, which uses the protected-command
                        // password. A device already at 255 gets no command.
                        if (retrievedCustomerID == loginCustomerID){
                            if (retrievedCustomerID != 255){
                                if (retrievedCustomerID != 0)
                                    write2Buffer("customerid MASTER_PASSWORD 255", "Resetting customer ID to OBREDEX default\n");
                                else
                                    write2Buffer("customerid " + getPasswordForProtectedCmd() + "255", "Resetting customer ID to OBREDEX default\n");
                                
                            }
                            else
                            {
                                
                                write2Buffer(null, "This is already OBREDEX default device!\n");
                            }
                        }
                        else{
                            // A device carrying another customer's ID can be reset only if that ID
                            // is not 0, 131, 165 or 255.
                            if ((retrievedCustomerID != 0) && (retrievedCustomerID != 131) && (retrievedCustomerID != 165) && (retrievedCustomerID != 255))
                            {
                                    write2Buffer("customerid MASTER_PASSWORD 255", "Resetting customer ID to OBREDEX default\n");
                            }
                            else
                            {
                                write2Buffer(null, "Resetting the customer ID not allowed on this device\n");
                            }
                        }
                        
                    }
                }
                if ((productGroup == TproductGroup.SIR) && customerIsLogged
                    && (deviceType != TdeviceType.SIR80_old) && (deviceType != TdeviceType.SIR90)
                    && rbCustZeroChangePw.Checked) {
                    // The password change needs a device with ID 0 and a CustomerZero login. A new
                    // password that is blank after trimming is silently skipped, and the untrimmed
                    // text is what gets sent.
                    if (retrievedCustomerID == 0) {
                        if (IsLoggedAs != TloggedAs.CustomerZero)
                        {
                            write2Buffer(null, "You need to be logged as \"CustomerZero\" to change (CustomerZero) password!\n");
                        }
                        else
                        {
                            if (tCustZeroNewPw.Text.Trim() != "")
                            {
                                write2Buffer("cpw " + getPasswordForProtectedCmd() + tCustZeroNewPw.Text,
                                    "Setting new customer password [" + tCustZeroNewPw.Text + "]\n");
                            }
                        }
                    }
                    else
                    {
                        write2Buffer(null, "Only possible to change the password for CustomerZero devices!\n");
                    }
                }
                // Mode 0 sends only the shared settings, with no mode command. With no mode button
                // checked, nothing from the mode helpers is queued.
                if (mode0RB.Checked) {
                    writeModeIndependentParameters();
                }
                else if (mode1RB.Checked) {
                    writeMode1Parameters();
                }
                else if (mode2RB.Checked && webURLT.Text != null) {
                    writeMode2Parameters();
                }
                else if (mode3RB.Checked) {
                    writeMode3Parameters();
                }
                // Remote update applies to SIR, SAS, Lisa, and ObdetixUSB except the T device type.
                if ((this.productGroup == TproductGroup.ObdetixUSB && deviceType!=TdeviceType.T) || (productGroup == TproductGroup.SIR || productGroup == TproductGroup.SAS || productGroup == TproductGroup.Lisa)) {
                    writeRSUparameters();
                }
                // Proxy is queued for SIR and Lisa except SIR80_old, and for SAS always. The
                // schedule and SAF URLs are queued for SIR and Lisa only, and skip SIR80,
                // SIR80_old and SIR90.
                if (productGroup == TproductGroup.SIR || productGroup == TproductGroup.Lisa) {
                    if (deviceType != TdeviceType.SIR80_old){
                        writeProxyParameters();
                    }
                    if (deviceType != TdeviceType.SIR80 && deviceType != TdeviceType.SIR80_old && deviceType != TdeviceType.SIR90){
                        writeSchedAndSafParameters();
                    }
                }
                else if (productGroup == TproductGroup.SAS) {
                    writeProxyParameters();
                }
                startProgramming();
            }
            catch{
                programmingParameters = false;
                showDebugger("Programming parameters", true);
                debugger.sendMessage("Parameters programming not successful...");
            }
        }   
        /// <summary>
        /// Reopens the port saved in the registry when it is still listed, and otherwise falls back
        /// to connectToFirstComm. Nothing happens unless driverOK is set.
        /// </summary>
        private void autoConnect(bool fillinterface) {
            if (driverOK) {
                RegistryKey stpRegKey = Registry.CurrentUser.OpenSubKey(STPform.stpRegKey);
                string readKey;
                // A missing key leaves stpRegKey null, and a missing value returns null; in both
                // cases the member call throws and readKey becomes null, which sends control to
                // the fallback below.
                try {
                    readKey = stpRegKey.GetValue("CommPort").ToString();
                }
                catch {
                    readKey = null;
                }
                if (stpRegKey != null) {
                    stpRegKey.Close();
                }
                refreshComList();
                // The saved port is used only if refreshComList still lists it, so an unplugged
                // device falls through to connectToFirstComm.
                if ((readKey != null) && (comPortBox.Items.Contains(readKey))) {
                    try {
                        serialPort.PortName = readKey;
                        serialPort.Open();
                        comPortBox.Text = readKey;
                        setConnectionStatus(1);
                        EnableDeviceLogging();
                        // With fillinterface set, the device type is read again, but only when the
                        // port is connected and no DK load, firmware update or parameter
                        // programming is running. Without it, a pending readFailed is cleared by
                        // sending "reset".
                        if (fillinterface) {
                            debugger.sendMessage("");
                            if (serialConnected() && !isLoadingDK && !isFWupdate && !programmingParameters) {
                                handleRestartLogging();
                                resetRetrievedValues();
                                startRetrieveDeviceType();
                            }
                        }
                        else if (readFailed) {
                            CommWriteString("reset\n");
                            readFailed = false;
                        }
                    }
                    catch {
                        // If opening the saved port fails while other ports exist, the user is
                        // told it may be busy and the port is disconnected. With no ports listed,
                        // connectToFirstComm is tried instead.
                        refreshComList();
                        if (comPortBox.Items.Count > 0) {
                            MessageBox.Show(serialPort.PortName + " might be in use by another application.\n" +
                                    "Please, choose another comport from the dropdown menu!", "STP Information #105", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                            handleDisconnect();
                        }
                        else {
                            connectToFirstComm();
                        }
                    }
                }
                else {
                    try {
                        connectToFirstComm();
                    }
                    catch {
                        MessageBox.Show("No devices connected", "STP Warning #212", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }
        /// <summary>
        /// Always ends up on the first listed port, and saves its name as "CommPort" so the next
        /// autoConnect picks it. A port that is already open is closed and reopened.
        /// </summary>
        private void connectToFirstComm() {
            if (serialConnected()){
                serialPort.Close();
                refreshComList();
                // Exceptions here are swallowed, so a failed reopen leaves the port closed, and
                // the second block below then makes another attempt.
                try {
                    if (comPortBox.Items.Count > -1) {
                        serialPort.PortName = comPortBox.Items[0].ToString();
                        serialPort.Open();
                        comPortBox.Text = serialPort.PortName;
                        writeRegistry("CommPort", serialPort.PortName);
                        setConnectionStatus(1);
                        if (readFailed) {
                            CommWriteString("reset\n");
                            readFailed = false;
                        }
                    }
                    else
                        handleDisconnect();
                }
                catch { }
            }

            // This block runs both when nothing was connected and when the reopen above failed. An
            // empty list makes Items[0] throw, which ends in the warning and handleDisconnect.
            if (!serialConnected()){
                try {
                    if (comPortBox.Items.Count > -1) {
                        refreshComList();
                        serialPort.PortName = comPortBox.Items[0].ToString();
                        serialPort.Open();
                        comPortBox.Text = serialPort.PortName;
                        writeRegistry("CommPort", serialPort.PortName);
                        setConnectionStatus(1);
                        if (readFailed) {
                            CommWriteString("reset\n");
                            readFailed = false;
                        }
                    }
                    else
                        handleDisconnect();
                }
                catch {
                    MessageBox.Show("There are no devices connected. \nPlease connect your device and try again!",
                        "STP Warning #203", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    handleDisconnect();
                }
            }
        }
    }
}
