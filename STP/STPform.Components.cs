/*
 * Builds and runs the main window: a menu, a toolbar, a status strip and a horizontal split
 * container. The top half of the split stacks six page panels that all fill the same area, and the
 * bottom half holds a read-only log box, a command line and log buttons. InitializeComponent
 * creates every control, suspends layout while setting properties and wiring events to handlers in
 * this class, then resumes layout in reverse order. showPanel keeps one page visible and its
 * toolbar button checked. setConnectionStatus turns a status number into the Connect button text,
 * the status label and a call to setButtonsState.
 */
using System;
using System.Windows.Forms;

namespace STP
{
    public partial class STPform : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only assigned inside InitializeComponent, so it can still be null
            // here. When disposing is false, the call comes from finalization and managed objects
            // must not be touched.
            if (disposing && (components != null))
            {
                // Disposes serialPort, toTimer and tProg, because they were created with this
                // container. The visible controls are disposed through the control tree by the
                // base call.
                components.Dispose();
            }
            // Runs on every path, including when components is null.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openConfigurationFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveConfigurationsToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateFirmwareToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extraMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indexToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.HowTotoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.bDevice = new System.Windows.Forms.ToolStripButton();
            this.bChannels = new System.Windows.Forms.ToolStripButton();
            this.bConnection = new System.Windows.Forms.ToolStripButton();
            this.bScheduler = new System.Windows.Forms.ToolStripButton();
            this.bAdvanced = new System.Windows.Forms.ToolStripButton();
            this.bSasPresets = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.comPortBox = new System.Windows.Forms.ToolStripComboBox();
            this.bConnect2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.bRead = new System.Windows.Forms.ToolStripButton();
            this.bProgram = new System.Windows.Forms.ToolStripButton();
            this.bUpdateFW = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this.lSelftest = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLink = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.pShowDevice = new System.Windows.Forms.Panel();
            this.gbDevice = new System.Windows.Forms.GroupBox();
            this.lProductGroup = new System.Windows.Forms.Label();
            this.productGroupC = new System.Windows.Forms.ComboBox();
            this.lDeviceType = new System.Windows.Forms.Label();
            this.deviceTypeC = new System.Windows.Forms.ComboBox();
            this.gbMode = new System.Windows.Forms.GroupBox();
            this.mode0RB = new System.Windows.Forms.RadioButton();
            this.mode1RB = new System.Windows.Forms.RadioButton();
            this.mode2RB = new System.Windows.Forms.RadioButton();
            this.mode3RB = new System.Windows.Forms.RadioButton();
            this.lWEBurl = new System.Windows.Forms.Label();
            this.webURLT = new System.Windows.Forms.TextBox();
            this.pCID = new System.Windows.Forms.GroupBox();
            this.rbDoNotProgCID = new System.Windows.Forms.RadioButton();
            this.rbSetMyCID = new System.Windows.Forms.RadioButton();
            this.rbResetCID = new System.Windows.Forms.RadioButton();
            this.pChangeProviderName = new System.Windows.Forms.GroupBox();
            this.rbDoNotChngProviderName = new System.Windows.Forms.RadioButton();
            this.rbChngProviderName = new System.Windows.Forms.RadioButton();
            this.tProviderName = new System.Windows.Forms.TextBox();
            this.pChangeCPW = new System.Windows.Forms.GroupBox();
            this.rbDoNotChangePw = new System.Windows.Forms.RadioButton();
            this.rbCustZeroChangePw = new System.Windows.Forms.RadioButton();
            this.tCustZeroNewPw = new System.Windows.Forms.TextBox();
            this.pShowChannels = new System.Windows.Forms.Panel();
            this.channelGrid = new System.Windows.Forms.DataGridView();
            this.chNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pShowConnection = new System.Windows.Forms.Panel();
            this.gbIP = new System.Windows.Forms.GroupBox();
            this.doNotProgIPRB = new System.Windows.Forms.RadioButton();
            this.DHCPRB = new System.Windows.Forms.RadioButton();
            this.staticIPRB = new System.Windows.Forms.RadioButton();
            this.lIPaddress = new System.Windows.Forms.Label();
            this.ipAddress = new IPAddressControlLib.IPAddressControl();
            this.lNetmask = new System.Windows.Forms.Label();
            this.netmask = new IPAddressControlLib.IPAddressControl();
            this.lGateway = new System.Windows.Forms.Label();
            this.gateway = new IPAddressControlLib.IPAddressControl();
            this.lDNS1 = new System.Windows.Forms.Label();
            this.dns1 = new IPAddressControlLib.IPAddressControl();
            this.lDNS2 = new System.Windows.Forms.Label();
            this.dns2 = new IPAddressControlLib.IPAddressControl();
            this.pISP = new System.Windows.Forms.GroupBox();
            this.rbDoNotProgISP = new System.Windows.Forms.RadioButton();
            this.rbProgISP = new System.Windows.Forms.RadioButton();
            this.lName = new System.Windows.Forms.Label();
            this.ispNameT = new System.Windows.Forms.TextBox();
            this.lNumber = new System.Windows.Forms.Label();
            this.ispNumberT = new System.Windows.Forms.TextBox();
            this.lUsername = new System.Windows.Forms.Label();
            this.ispUsernameT = new System.Windows.Forms.TextBox();
            this.lPassword = new System.Windows.Forms.Label();
            this.ispPasswordT = new System.Windows.Forms.TextBox();
            this.pRFU = new System.Windows.Forms.GroupBox();
            this.doNotProgRFUrb = new System.Windows.Forms.RadioButton();
            this.enableRFUrb = new System.Windows.Forms.RadioButton();
            this.disableRFUrb = new System.Windows.Forms.RadioButton();
            this.RFUenable = new System.Windows.Forms.CheckBox();
            this.lRFUurl = new System.Windows.Forms.Label();
            this.RFUurlT = new System.Windows.Forms.TextBox();
            this.pProxy = new System.Windows.Forms.GroupBox();
            this.rbDoNotProgProxy = new System.Windows.Forms.RadioButton();
            this.rbEnableProxy = new System.Windows.Forms.RadioButton();
            this.rbDisableProxy = new System.Windows.Forms.RadioButton();
            this.cChangeProxy = new System.Windows.Forms.CheckBox();
            this.lProxyUrl = new System.Windows.Forms.Label();
            this.tProxyUrl = new System.Windows.Forms.TextBox();
            this.pShowScheduler = new System.Windows.Forms.Panel();
            this.gbSchedule = new System.Windows.Forms.GroupBox();
            this.rbDoNotProgSched = new System.Windows.Forms.RadioButton();
            this.rbProgSched = new System.Windows.Forms.RadioButton();
            this.lSchedUrl = new System.Windows.Forms.Label();
            this.tScheduleUrl = new System.Windows.Forms.TextBox();
            this.gbPlsUd = new System.Windows.Forms.GroupBox();
            this.rbDoNotProgPlsUdUrl = new System.Windows.Forms.RadioButton();
            this.rbProgPlsUdUrl = new System.Windows.Forms.RadioButton();
            this.lPlsUdUrl = new System.Windows.Forms.Label();
            this.tPlsUdUrl = new System.Windows.Forms.TextBox();
            this.pShowAdvanced = new System.Windows.Forms.Panel();
            this.pAdvanced = new System.Windows.Forms.GroupBox();
            this.cbLanguage = new System.Windows.Forms.CheckBox();
            this.languageC = new System.Windows.Forms.ComboBox();
            this.cBvolume = new System.Windows.Forms.CheckBox();
            this.nVolume = new System.Windows.Forms.NumericUpDown();
            this.cBbass = new System.Windows.Forms.CheckBox();
            this.nBass = new System.Windows.Forms.NumericUpDown();
            this.cBtreble = new System.Windows.Forms.CheckBox();
            this.nTreble = new System.Windows.Forms.NumericUpDown();
            this.cBkeylock = new System.Windows.Forms.CheckBox();
            this.keylockL = new System.Windows.Forms.Label();
            this.keylockT = new System.Windows.Forms.TextBox();
            this.cbLogLevel = new System.Windows.Forms.CheckBox();
            this.cLogLevel = new System.Windows.Forms.ComboBox();
            this.telnetP = new System.Windows.Forms.Panel();
            this.cbTelnet = new System.Windows.Forms.CheckBox();
            this.cTelnet = new System.Windows.Forms.ComboBox();
            this.rdsP = new System.Windows.Forms.Panel();
            this.cbRds = new System.Windows.Forms.CheckBox();
            this.cRds = new System.Windows.Forms.ComboBox();
            this.lBaudRate = new System.Windows.Forms.Label();
            this.cBaudRate = new System.Windows.Forms.ComboBox();
            this.gbExtra = new System.Windows.Forms.GroupBox();
            this.bLoadBIN = new System.Windows.Forms.Button();
            this.bLoadPK = new System.Windows.Forms.Button();
            this.setDeviceTimeB = new System.Windows.Forms.Button();
            this.pShowPresets = new System.Windows.Forms.Panel();
            this.tcPresets = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lPr1Action = new System.Windows.Forms.Label();
            this.pr1Action = new System.Windows.Forms.ComboBox();
            this.lPr1Name = new System.Windows.Forms.Label();
            this.pr1Name = new System.Windows.Forms.TextBox();
            this.pr1AutoRecord = new System.Windows.Forms.CheckBox();
            this.gbPr1Streaming = new System.Windows.Forms.GroupBox();
            this.lPr1StreamingMode = new System.Windows.Forms.Label();
            this.pr1StreamingMode = new System.Windows.Forms.ComboBox();
            this.lPr1TransportLayer = new System.Windows.Forms.Label();
            this.pr1TransportLayer = new System.Windows.Forms.ComboBox();
            this.lPr1TargetIP = new System.Windows.Forms.Label();
            this.pr1TargetIP = new System.Windows.Forms.TextBox();
            this.lPr1Port = new System.Windows.Forms.Label();
            this.pr1Port = new System.Windows.Forms.TextBox();
            this.lPr1Mountpoint = new System.Windows.Forms.Label();
            this.pr1Mountpoint = new System.Windows.Forms.TextBox();
            this.lPr1Password = new System.Windows.Forms.Label();
            this.pr1Password = new System.Windows.Forms.TextBox();
            this.gbPr1Encoding = new System.Windows.Forms.GroupBox();
            this.lPr1Profile = new System.Windows.Forms.Label();
            this.pr1Profile = new System.Windows.Forms.ComboBox();
            this.lPr1Format = new System.Windows.Forms.Label();
            this.pr1Format = new System.Windows.Forms.ComboBox();
            this.lPr1AdcMode = new System.Windows.Forms.Label();
            this.pr1AdcMode = new System.Windows.Forms.ComboBox();
            this.lPr1Samplerate = new System.Windows.Forms.Label();
            this.pr1Samplerate = new System.Windows.Forms.ComboBox();
            this.lPr1Bitrate = new System.Windows.Forms.Label();
            this.pr1Bitrate = new System.Windows.Forms.ComboBox();
            this.lPr1Quality = new System.Windows.Forms.Label();
            this.pr1Quality = new System.Windows.Forms.ComboBox();
            this.gbPr1Station = new System.Windows.Forms.GroupBox();
            this.lPr1StationName = new System.Windows.Forms.Label();
            this.pr1StationName = new System.Windows.Forms.TextBox();
            this.lPr1StationGenre = new System.Windows.Forms.Label();
            this.pr1StationGenre = new System.Windows.Forms.TextBox();
            this.lPr1StationDescription = new System.Windows.Forms.Label();
            this.pr1StationDescription = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.saSpreset2 = new WindowsControlLibrary1.SASpreset();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.saSpreset3 = new WindowsControlLibrary1.SASpreset();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.pLogButtons = new System.Windows.Forms.Panel();
            this.logsLog = new System.Windows.Forms.RichTextBox();
            this.cmdC = new System.Windows.Forms.TextBox();
            this.logClearB = new System.Windows.Forms.Button();
            this.bLogSave = new System.Windows.Forms.Button();
            this.bLogStop = new System.Windows.Forms.Button();
            this.bLogPausePlay = new System.Windows.Forms.Button();
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.toTimer = new System.Windows.Forms.Timer(this.components);
            this.tProg = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog3 = new System.Windows.Forms.OpenFileDialog();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.pShowDevice.SuspendLayout();
            this.gbDevice.SuspendLayout();
            this.gbMode.SuspendLayout();
            this.pCID.SuspendLayout();
            this.pChangeProviderName.SuspendLayout();
            this.pChangeCPW.SuspendLayout();
            this.pShowChannels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.channelGrid)).BeginInit();
            this.pShowConnection.SuspendLayout();
            this.gbIP.SuspendLayout();
            this.pISP.SuspendLayout();
            this.pRFU.SuspendLayout();
            this.pProxy.SuspendLayout();
            this.pShowScheduler.SuspendLayout();
            this.gbSchedule.SuspendLayout();
            this.gbPlsUd.SuspendLayout();
            this.pShowAdvanced.SuspendLayout();
            this.pAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nBass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTreble)).BeginInit();
            this.telnetP.SuspendLayout();
            this.rdsP.SuspendLayout();
            this.gbExtra.SuspendLayout();
            this.pShowPresets.SuspendLayout();
            this.tcPresets.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbPr1Streaming.SuspendLayout();
            this.gbPr1Encoding.SuspendLayout();
            this.gbPr1Station.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.pLogButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.extraMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(960, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openConfigurationFileToolStripMenuItem,
            this.saveConfigurationsToFileToolStripMenuItem,
            this.updateFirmwareToolStripMenuItem1,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 22);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openConfigurationFileToolStripMenuItem
            // 
            this.openConfigurationFileToolStripMenuItem.Image = global::STP.Properties.Resources.Iload;
            this.openConfigurationFileToolStripMenuItem.Name = "openConfigurationFileToolStripMenuItem";
            this.openConfigurationFileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openConfigurationFileToolStripMenuItem.Text = "&Open configuration...";
            this.openConfigurationFileToolStripMenuItem.Click += new System.EventHandler(this.openConfigurationFileToolStripMenuItem_Click);
            // 
            // saveConfigurationsToFileToolStripMenuItem
            // 
            this.saveConfigurationsToFileToolStripMenuItem.Image = global::STP.Properties.Resources.Isave;
            this.saveConfigurationsToFileToolStripMenuItem.Name = "saveConfigurationsToFileToolStripMenuItem";
            this.saveConfigurationsToFileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.saveConfigurationsToFileToolStripMenuItem.Text = "&Save configuration...";
            this.saveConfigurationsToFileToolStripMenuItem.Click += new System.EventHandler(this.saveConfigurationsToFileToolStripMenuItem_Click);
            // 
            // updateFirmwareToolStripMenuItem1
            // 
            this.updateFirmwareToolStripMenuItem1.Image = global::STP.Properties.Resources.Ifirmware;
            this.updateFirmwareToolStripMenuItem1.Name = "updateFirmwareToolStripMenuItem1";
            this.updateFirmwareToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.updateFirmwareToolStripMenuItem1.Text = "&Update firmware...";
            this.updateFirmwareToolStripMenuItem1.Click += new System.EventHandler(this.updateFirmwareToolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = global::STP.Properties.Resources.Iexit;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // extraMenuItem
            // 
            this.extraMenuItem.Image = global::STP.Properties.Resources.icon_key;
            this.extraMenuItem.Name = "extraMenuItem";
            this.extraMenuItem.Size = new System.Drawing.Size(61, 22);
            this.extraMenuItem.Text = "E&xtra";
            this.extraMenuItem.Click += new System.EventHandler(this.extraMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.indexToolStripMenuItem1,
            this.HowTotoolStripMenuItem,
            this.toolStripSeparator2,
            this.aboutToolStripMenuItem1});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 22);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Image = global::STP.Properties.Resources.contents;
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.contentsToolStripMenuItem.Text = "&Contents";
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // indexToolStripMenuItem1
            // 
            this.indexToolStripMenuItem1.Image = global::STP.Properties.Resources.atb_index;
            this.indexToolStripMenuItem1.Name = "indexToolStripMenuItem1";
            this.indexToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.indexToolStripMenuItem1.Text = "&Index";
            this.indexToolStripMenuItem1.Click += new System.EventHandler(this.indexToolStripMenuItem1_Click);
            // 
            // HowTotoolStripMenuItem
            // 
            this.HowTotoolStripMenuItem.Image = global::STP.Properties.Resources.howto;
            this.HowTotoolStripMenuItem.Name = "HowTotoolStripMenuItem";
            this.HowTotoolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.HowTotoolStripMenuItem.Text = "&How to...";
            this.HowTotoolStripMenuItem.Click += new System.EventHandler(this.HowTotoolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Image = global::STP.Properties.Resources.Iinfo;
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.aboutToolStripMenuItem1.Text = "&About STP...";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bDevice,
            this.bChannels,
            this.bConnection,
            this.bScheduler,
            this.bAdvanced,
            this.bSasPresets,
            this.toolStripSeparator3,
            this.comPortBox,
            this.bConnect2,
            this.toolStripSeparator4,
            this.bRead,
            this.bProgram,
            this.bUpdateFW});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(960, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip";
            // 
            // bDevice
            // 
            this.bDevice.Image = global::STP.Properties.Resources.Isettings;
            this.bDevice.Name = "bDevice";
            this.bDevice.Size = new System.Drawing.Size(62, 22);
            this.bDevice.Text = "Device";
            this.bDevice.Click += new System.EventHandler(this.bDevice_Click);
            // 
            // bChannels
            // 
            this.bChannels.Image = global::STP.Properties.Resources.Ichannels;
            this.bChannels.Name = "bChannels";
            this.bChannels.Size = new System.Drawing.Size(73, 22);
            this.bChannels.Text = "Channels";
            this.bChannels.Click += new System.EventHandler(this.bChannels_Click);
            // 
            // bConnection
            // 
            this.bConnection.Image = global::STP.Properties.Resources.Inet;
            this.bConnection.Name = "bConnection";
            this.bConnection.Size = new System.Drawing.Size(85, 22);
            this.bConnection.Text = "Connection";
            this.bConnection.Click += new System.EventHandler(this.bConnection_Click);
            // 
            // bScheduler
            // 
            this.bScheduler.Image = global::STP.Properties.Resources.schedule;
            this.bScheduler.Name = "bScheduler";
            this.bScheduler.Size = new System.Drawing.Size(79, 22);
            this.bScheduler.Text = "Scheduler";
            this.bScheduler.Click += new System.EventHandler(this.bScheduler_Click);
            // 
            // bAdvanced
            // 
            this.bAdvanced.Image = global::STP.Properties.Resources.wrench;
            this.bAdvanced.Name = "bAdvanced";
            this.bAdvanced.Size = new System.Drawing.Size(76, 22);
            this.bAdvanced.Text = "Advanced";
            this.bAdvanced.Click += new System.EventHandler(this.bAdvanced_Click);
            // 
            // bSasPresets
            // 
            this.bSasPresets.Image = global::STP.Properties.Resources.presets;
            this.bSasPresets.Name = "bSasPresets";
            this.bSasPresets.Size = new System.Drawing.Size(86, 22);
            this.bSasPresets.Text = "SAS presets";
            this.bSasPresets.Click += new System.EventHandler(this.bSasPresets_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 6);
            // 
            // comPortBox
            // 
            this.comPortBox.Name = "comPortBox";
            this.comPortBox.Size = new System.Drawing.Size(80, 25);
            this.comPortBox.DropDown += new System.EventHandler(this.comPortBox_DropDown);
            this.comPortBox.SelectedIndexChanged += new System.EventHandler(this.comPortBox_SelectedIndexChanged);
            this.comPortBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comPortBox_KeyPress);
            // 
            // bConnect2
            // 
            this.bConnect2.Image = global::STP.Properties.Resources.Icom;
            this.bConnect2.Name = "bConnect2";
            this.bConnect2.Size = new System.Drawing.Size(72, 22);
            this.bConnect2.Text = "Connect";
            this.bConnect2.Click += new System.EventHandler(this.bConnect2_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 6);
            // 
            // bRead
            // 
            this.bRead.Image = global::STP.Properties.Resources.Iread;
            this.bRead.Name = "bRead";
            this.bRead.Size = new System.Drawing.Size(53, 22);
            this.bRead.Text = "Read";
            this.bRead.Click += new System.EventHandler(this.bRead_Click);
            // 
            // bProgram
            // 
            this.bProgram.Image = global::STP.Properties.Resources.Iprog;
            this.bProgram.Name = "bProgram";
            this.bProgram.Size = new System.Drawing.Size(73, 22);
            this.bProgram.Text = "Program";
            this.bProgram.Click += new System.EventHandler(this.bProgram_Click);
            // 
            // bUpdateFW
            // 
            this.bUpdateFW.Image = global::STP.Properties.Resources.Ifirmware;
            this.bUpdateFW.Name = "bUpdateFW";
            this.bUpdateFW.Size = new System.Drawing.Size(83, 22);
            this.bUpdateFW.Text = "Update FW";
            this.bUpdateFW.Click += new System.EventHandler(this.bUpdateFW_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lConnection,
            this.lSelftest,
            this.statusLink});
            this.statusStrip.Location = new System.Drawing.Point(0, 698);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(960, 22);
            this.statusStrip.TabIndex = 3;
            this.statusStrip.Text = "statusStrip";
            // 
            // lConnection
            // 
            this.lConnection.Name = "lConnection";
            this.lConnection.Size = new System.Drawing.Size(79, 17);
            this.lConnection.Text = "Disconnected";
            // 
            // lSelftest
            // 
            this.lSelftest.Name = "lSelftest";
            this.lSelftest.Size = new System.Drawing.Size(0, 17);
            // 
            // statusLink
            // 
            this.statusLink.Name = "statusLink";
            this.statusLink.Size = new System.Drawing.Size(866, 17);
            this.statusLink.Spring = true;
            this.statusLink.Text = "Autolog is OFF";
            this.statusLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer
            // 
            this.splitContainer.Panel1.Controls.Add(this.pShowDevice);
            this.splitContainer.Panel1.Controls.Add(this.pShowChannels);
            this.splitContainer.Panel1.Controls.Add(this.pShowConnection);
            this.splitContainer.Panel1.Controls.Add(this.pShowScheduler);
            this.splitContainer.Panel1.Controls.Add(this.pShowAdvanced);
            this.splitContainer.Panel1.Controls.Add(this.pShowPresets);
            this.splitContainer.Panel2.Controls.Add(this.logsLog);
            this.splitContainer.Panel2.Controls.Add(this.cmdC);
            this.splitContainer.Panel2.Controls.Add(this.pLogButtons);
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 49);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Size = new System.Drawing.Size(960, 649);
            this.splitContainer.SplitterDistance = 400;
            this.splitContainer.TabIndex = 2;
            // 
            // pShowDevice
            // 
            this.pShowDevice.Controls.Add(this.gbDevice);
            this.pShowDevice.Controls.Add(this.gbMode);
            this.pShowDevice.Controls.Add(this.pCID);
            this.pShowDevice.Controls.Add(this.pChangeProviderName);
            this.pShowDevice.Controls.Add(this.pChangeCPW);
            this.pShowDevice.AutoScroll = true;
            this.pShowDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pShowDevice.Location = new System.Drawing.Point(0, 0);
            this.pShowDevice.Name = "pShowDevice";
            this.pShowDevice.Size = new System.Drawing.Size(960, 400);
            this.pShowDevice.TabIndex = 0;
            // 
            // gbDevice
            // 
            this.gbDevice.Controls.Add(this.lProductGroup);
            this.gbDevice.Controls.Add(this.productGroupC);
            this.gbDevice.Controls.Add(this.lDeviceType);
            this.gbDevice.Controls.Add(this.deviceTypeC);
            this.gbDevice.Location = new System.Drawing.Point(8, 8);
            this.gbDevice.Name = "gbDevice";
            this.gbDevice.Size = new System.Drawing.Size(300, 85);
            this.gbDevice.TabIndex = 0;
            this.gbDevice.TabStop = false;
            this.gbDevice.Text = "Device";
            // 
            // lProductGroup
            // 
            this.lProductGroup.AutoSize = true;
            this.lProductGroup.Location = new System.Drawing.Point(10, 25);
            this.lProductGroup.Name = "lProductGroup";
            this.lProductGroup.Size = new System.Drawing.Size(84, 13);
            this.lProductGroup.Text = "Product group:";
            this.lProductGroup.TabIndex = 0;
            // 
            // productGroupC
            // 
            this.productGroupC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.productGroupC.FormattingEnabled = true;
            this.productGroupC.Location = new System.Drawing.Point(110, 22);
            this.productGroupC.Name = "productGroupC";
            this.productGroupC.Size = new System.Drawing.Size(175, 21);
            this.productGroupC.TabIndex = 1;
            this.productGroupC.SelectedIndexChanged += new System.EventHandler(this.productGroupC_SelectedIndexChanged);
            // 
            // lDeviceType
            // 
            this.lDeviceType.AutoSize = true;
            this.lDeviceType.Location = new System.Drawing.Point(10, 55);
            this.lDeviceType.Name = "lDeviceType";
            this.lDeviceType.Size = new System.Drawing.Size(73, 13);
            this.lDeviceType.Text = "Device type:";
            this.lDeviceType.TabIndex = 2;
            // 
            // deviceTypeC
            // 
            this.deviceTypeC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.deviceTypeC.FormattingEnabled = true;
            this.deviceTypeC.Location = new System.Drawing.Point(110, 52);
            this.deviceTypeC.Name = "deviceTypeC";
            this.deviceTypeC.Size = new System.Drawing.Size(175, 21);
            this.deviceTypeC.TabIndex = 3;
            this.deviceTypeC.SelectedIndexChanged += new System.EventHandler(this.deviceTypeC_SelectedIndexChanged);
            // 
            // gbMode
            // 
            this.gbMode.Controls.Add(this.mode0RB);
            this.gbMode.Controls.Add(this.mode1RB);
            this.gbMode.Controls.Add(this.mode2RB);
            this.gbMode.Controls.Add(this.mode3RB);
            this.gbMode.Controls.Add(this.lWEBurl);
            this.gbMode.Controls.Add(this.webURLT);
            this.gbMode.Location = new System.Drawing.Point(8, 100);
            this.gbMode.Name = "gbMode";
            this.gbMode.Size = new System.Drawing.Size(300, 165);
            this.gbMode.TabIndex = 1;
            this.gbMode.TabStop = false;
            this.gbMode.Text = "Mode";
            // 
            // mode0RB
            // 
            this.mode0RB.AutoSize = true;
            this.mode0RB.Checked = true;
            this.mode0RB.Location = new System.Drawing.Point(10, 20);
            this.mode0RB.Name = "mode0RB";
            this.mode0RB.Size = new System.Drawing.Size(154, 17);
            this.mode0RB.TabIndex = 0;
            this.mode0RB.TabStop = true;
            this.mode0RB.Text = "Do not program the mode";
            this.mode0RB.UseVisualStyleBackColor = true;
            this.mode0RB.CheckedChanged += new System.EventHandler(this.mode0RB_CheckedChanged);
            // 
            // mode1RB
            // 
            this.mode1RB.AutoSize = true;
            this.mode1RB.Location = new System.Drawing.Point(10, 43);
            this.mode1RB.Name = "mode1RB";
            this.mode1RB.Size = new System.Drawing.Size(59, 17);
            this.mode1RB.TabIndex = 1;
            this.mode1RB.TabStop = true;
            this.mode1RB.Text = "Mode 1";
            this.mode1RB.UseVisualStyleBackColor = true;
            this.mode1RB.CheckedChanged += new System.EventHandler(this.mode1RB_CheckedChanged);
            // 
            // mode2RB
            // 
            this.mode2RB.AutoSize = true;
            this.mode2RB.Location = new System.Drawing.Point(10, 66);
            this.mode2RB.Name = "mode2RB";
            this.mode2RB.Size = new System.Drawing.Size(143, 17);
            this.mode2RB.TabIndex = 2;
            this.mode2RB.TabStop = true;
            this.mode2RB.Text = "Mode 2 (web database)";
            this.mode2RB.UseVisualStyleBackColor = true;
            this.mode2RB.CheckedChanged += new System.EventHandler(this.mode2RB_CheckedChanged);
            // 
            // mode3RB
            // 
            this.mode3RB.AutoSize = true;
            this.mode3RB.Location = new System.Drawing.Point(10, 89);
            this.mode3RB.Name = "mode3RB";
            this.mode3RB.Size = new System.Drawing.Size(199, 17);
            this.mode3RB.TabIndex = 3;
            this.mode3RB.TabStop = true;
            this.mode3RB.Text = "Mode 3 (channel list / presets)";
            this.mode3RB.UseVisualStyleBackColor = true;
            this.mode3RB.CheckedChanged += new System.EventHandler(this.mode3RB_CheckedChanged);
            // 
            // lWEBurl
            // 
            this.lWEBurl.AutoSize = true;
            this.lWEBurl.Location = new System.Drawing.Point(10, 115);
            this.lWEBurl.Name = "lWEBurl";
            this.lWEBurl.Size = new System.Drawing.Size(101, 13);
            this.lWEBurl.Text = "Web database URL:";
            this.lWEBurl.TabIndex = 4;
            // 
            // webURLT
            // 
            this.webURLT.Location = new System.Drawing.Point(10, 132);
            this.webURLT.Name = "webURLT";
            this.webURLT.Size = new System.Drawing.Size(280, 20);
            this.webURLT.TabIndex = 5;
            // 
            // pCID
            // 
            this.pCID.Controls.Add(this.rbDoNotProgCID);
            this.pCID.Controls.Add(this.rbSetMyCID);
            this.pCID.Controls.Add(this.rbResetCID);
            this.pCID.Location = new System.Drawing.Point(320, 8);
            this.pCID.Name = "pCID";
            this.pCID.Size = new System.Drawing.Size(300, 95);
            this.pCID.TabIndex = 2;
            this.pCID.TabStop = false;
            this.pCID.Text = "Customer ID";
            // 
            // rbDoNotProgCID
            // 
            this.rbDoNotProgCID.AutoSize = true;
            this.rbDoNotProgCID.Checked = true;
            this.rbDoNotProgCID.Location = new System.Drawing.Point(10, 20);
            this.rbDoNotProgCID.Name = "rbDoNotProgCID";
            this.rbDoNotProgCID.Size = new System.Drawing.Size(104, 17);
            this.rbDoNotProgCID.TabIndex = 0;
            this.rbDoNotProgCID.TabStop = true;
            this.rbDoNotProgCID.Text = "Do not program";
            this.rbDoNotProgCID.UseVisualStyleBackColor = true;
            // 
            // rbSetMyCID
            // 
            this.rbSetMyCID.AutoSize = true;
            this.rbSetMyCID.Location = new System.Drawing.Point(10, 43);
            this.rbSetMyCID.Name = "rbSetMyCID";
            this.rbSetMyCID.Size = new System.Drawing.Size(126, 17);
            this.rbSetMyCID.TabIndex = 1;
            this.rbSetMyCID.TabStop = true;
            this.rbSetMyCID.Text = "Set my customer ID";
            this.rbSetMyCID.UseVisualStyleBackColor = true;
            // 
            // rbResetCID
            // 
            this.rbResetCID.AutoSize = true;
            this.rbResetCID.Location = new System.Drawing.Point(10, 66);
            this.rbResetCID.Name = "rbResetCID";
            this.rbResetCID.Size = new System.Drawing.Size(227, 17);
            this.rbResetCID.TabIndex = 2;
            this.rbResetCID.TabStop = true;
            this.rbResetCID.Text = "Reset the customer ID to the default";
            this.rbResetCID.UseVisualStyleBackColor = true;
            // 
            // pChangeProviderName
            // 
            this.pChangeProviderName.Controls.Add(this.rbDoNotChngProviderName);
            this.pChangeProviderName.Controls.Add(this.rbChngProviderName);
            this.pChangeProviderName.Controls.Add(this.tProviderName);
            this.pChangeProviderName.Location = new System.Drawing.Point(320, 110);
            this.pChangeProviderName.Name = "pChangeProviderName";
            this.pChangeProviderName.Size = new System.Drawing.Size(300, 75);
            this.pChangeProviderName.TabIndex = 3;
            this.pChangeProviderName.TabStop = false;
            this.pChangeProviderName.Text = "Provider name";
            // 
            // rbDoNotChngProviderName
            // 
            this.rbDoNotChngProviderName.AutoSize = true;
            this.rbDoNotChngProviderName.Checked = true;
            this.rbDoNotChngProviderName.Location = new System.Drawing.Point(10, 20);
            this.rbDoNotChngProviderName.Name = "rbDoNotChngProviderName";
            this.rbDoNotChngProviderName.Size = new System.Drawing.Size(104, 17);
            this.rbDoNotChngProviderName.TabIndex = 0;
            this.rbDoNotChngProviderName.TabStop = true;
            this.rbDoNotChngProviderName.Text = "Do not program";
            this.rbDoNotChngProviderName.UseVisualStyleBackColor = true;
            // 
            // rbChngProviderName
            // 
            this.rbChngProviderName.AutoSize = true;
            this.rbChngProviderName.Location = new System.Drawing.Point(10, 45);
            this.rbChngProviderName.Name = "rbChngProviderName";
            this.rbChngProviderName.Size = new System.Drawing.Size(82, 17);
            this.rbChngProviderName.TabIndex = 1;
            this.rbChngProviderName.TabStop = true;
            this.rbChngProviderName.Text = "Change to:";
            this.rbChngProviderName.UseVisualStyleBackColor = true;
            // 
            // tProviderName
            // 
            this.tProviderName.Location = new System.Drawing.Point(110, 44);
            this.tProviderName.Name = "tProviderName";
            this.tProviderName.Size = new System.Drawing.Size(180, 20);
            this.tProviderName.TabIndex = 2;
            // 
            // pChangeCPW
            // 
            this.pChangeCPW.Controls.Add(this.rbDoNotChangePw);
            this.pChangeCPW.Controls.Add(this.rbCustZeroChangePw);
            this.pChangeCPW.Controls.Add(this.tCustZeroNewPw);
            this.pChangeCPW.Location = new System.Drawing.Point(320, 192);
            this.pChangeCPW.Name = "pChangeCPW";
            this.pChangeCPW.Size = new System.Drawing.Size(300, 75);
            this.pChangeCPW.TabIndex = 4;
            this.pChangeCPW.TabStop = false;
            this.pChangeCPW.Text = "CustomerZero password";
            // 
            // rbDoNotChangePw
            // 
            this.rbDoNotChangePw.AutoSize = true;
            this.rbDoNotChangePw.Checked = true;
            this.rbDoNotChangePw.Location = new System.Drawing.Point(10, 20);
            this.rbDoNotChangePw.Name = "rbDoNotChangePw";
            this.rbDoNotChangePw.Size = new System.Drawing.Size(104, 17);
            this.rbDoNotChangePw.TabIndex = 0;
            this.rbDoNotChangePw.TabStop = true;
            this.rbDoNotChangePw.Text = "Do not program";
            this.rbDoNotChangePw.UseVisualStyleBackColor = true;
            // 
            // rbCustZeroChangePw
            // 
            this.rbCustZeroChangePw.AutoSize = true;
            this.rbCustZeroChangePw.Location = new System.Drawing.Point(10, 45);
            this.rbCustZeroChangePw.Name = "rbCustZeroChangePw";
            this.rbCustZeroChangePw.Size = new System.Drawing.Size(98, 17);
            this.rbCustZeroChangePw.TabIndex = 1;
            this.rbCustZeroChangePw.TabStop = true;
            this.rbCustZeroChangePw.Text = "New password:";
            this.rbCustZeroChangePw.UseVisualStyleBackColor = true;
            // 
            // tCustZeroNewPw
            // 
            this.tCustZeroNewPw.Location = new System.Drawing.Point(110, 44);
            this.tCustZeroNewPw.Name = "tCustZeroNewPw";
            this.tCustZeroNewPw.Size = new System.Drawing.Size(180, 20);
            this.tCustZeroNewPw.TabIndex = 2;
            // 
            // pShowChannels
            // 
            this.pShowChannels.Controls.Add(this.channelGrid);
            this.pShowChannels.AutoScroll = true;
            this.pShowChannels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pShowChannels.Location = new System.Drawing.Point(0, 0);
            this.pShowChannels.Name = "pShowChannels";
            this.pShowChannels.Size = new System.Drawing.Size(960, 400);
            this.pShowChannels.TabIndex = 1;
            // 
            // channelGrid
            // 
            this.channelGrid.AllowDrop = true;
            this.channelGrid.AllowUserToAddRows = false;
            this.channelGrid.AllowUserToResizeRows = false;
            this.channelGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.channelGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chNr,
            this.chName,
            this.chUrl});
            this.channelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.channelGrid.Location = new System.Drawing.Point(0, 0);
            this.channelGrid.Name = "channelGrid";
            this.channelGrid.Size = new System.Drawing.Size(960, 400);
            this.channelGrid.TabIndex = 0;
            this.channelGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.channelsGridView_CellBeginEdit);
            this.channelGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.channelsGridView_CellEndEdit);
            this.channelGrid.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.channelsGridView_UserDeletingRow);
            this.channelGrid.DragDrop += new System.Windows.Forms.DragEventHandler(this.channelsGridView_DragDrop);
            this.channelGrid.DragOver += new System.Windows.Forms.DragEventHandler(this.channelsGridView_DragOver);
            this.channelGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.channelsGridView_MouseDown);
            this.channelGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.channelsGridView_MouseMove);
            // 
            // chNr
            // 
            this.chNr.HeaderText = "Nr";
            this.chNr.Name = "chNr";
            this.chNr.ReadOnly = true;
            this.chNr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.chNr.Width = 40;
            // 
            // chName
            // 
            this.chName.HeaderText = "Name";
            this.chName.Name = "chName";
            this.chName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.chName.Width = 160;
            // 
            // chUrl
            // 
            this.chUrl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.chUrl.HeaderText = "URL";
            this.chUrl.Name = "chUrl";
            this.chUrl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pShowConnection
            // 
            this.pShowConnection.Controls.Add(this.gbIP);
            this.pShowConnection.Controls.Add(this.pISP);
            this.pShowConnection.Controls.Add(this.pRFU);
            this.pShowConnection.Controls.Add(this.pProxy);
            this.pShowConnection.AutoScroll = true;
            this.pShowConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pShowConnection.Location = new System.Drawing.Point(0, 0);
            this.pShowConnection.Name = "pShowConnection";
            this.pShowConnection.Size = new System.Drawing.Size(960, 400);
            this.pShowConnection.TabIndex = 2;
            // 
            // gbIP
            // 
            this.gbIP.Controls.Add(this.doNotProgIPRB);
            this.gbIP.Controls.Add(this.DHCPRB);
            this.gbIP.Controls.Add(this.staticIPRB);
            this.gbIP.Controls.Add(this.lIPaddress);
            this.gbIP.Controls.Add(this.ipAddress);
            this.gbIP.Controls.Add(this.lNetmask);
            this.gbIP.Controls.Add(this.netmask);
            this.gbIP.Controls.Add(this.lGateway);
            this.gbIP.Controls.Add(this.gateway);
            this.gbIP.Controls.Add(this.lDNS1);
            this.gbIP.Controls.Add(this.dns1);
            this.gbIP.Controls.Add(this.lDNS2);
            this.gbIP.Controls.Add(this.dns2);
            this.gbIP.Location = new System.Drawing.Point(8, 8);
            this.gbIP.Name = "gbIP";
            this.gbIP.Size = new System.Drawing.Size(300, 220);
            this.gbIP.TabIndex = 0;
            this.gbIP.TabStop = false;
            this.gbIP.Text = "IP configuration";
            // 
            // doNotProgIPRB
            // 
            this.doNotProgIPRB.AutoSize = true;
            this.doNotProgIPRB.Checked = true;
            this.doNotProgIPRB.Location = new System.Drawing.Point(10, 20);
            this.doNotProgIPRB.Name = "doNotProgIPRB";
            this.doNotProgIPRB.Size = new System.Drawing.Size(104, 17);
            this.doNotProgIPRB.TabIndex = 0;
            this.doNotProgIPRB.TabStop = true;
            this.doNotProgIPRB.Text = "Do not program";
            this.doNotProgIPRB.UseVisualStyleBackColor = true;
            this.doNotProgIPRB.CheckedChanged += new System.EventHandler(this.doNotProgIPRB_CheckedChanged);
            // 
            // DHCPRB
            // 
            this.DHCPRB.AutoSize = true;
            this.DHCPRB.Location = new System.Drawing.Point(10, 43);
            this.DHCPRB.Name = "DHCPRB";
            this.DHCPRB.Size = new System.Drawing.Size(48, 17);
            this.DHCPRB.TabIndex = 1;
            this.DHCPRB.TabStop = true;
            this.DHCPRB.Text = "DHCP";
            this.DHCPRB.UseVisualStyleBackColor = true;
            this.DHCPRB.CheckedChanged += new System.EventHandler(this.DHCPRB_CheckedChanged);
            // 
            // staticIPRB
            // 
            this.staticIPRB.AutoSize = true;
            this.staticIPRB.Location = new System.Drawing.Point(10, 66);
            this.staticIPRB.Name = "staticIPRB";
            this.staticIPRB.Size = new System.Drawing.Size(121, 17);
            this.staticIPRB.TabIndex = 2;
            this.staticIPRB.TabStop = true;
            this.staticIPRB.Text = "Static IP address";
            this.staticIPRB.UseVisualStyleBackColor = true;
            this.staticIPRB.CheckedChanged += new System.EventHandler(this.staticIPRB_CheckedChanged);
            // 
            // lIPaddress
            // 
            this.lIPaddress.AutoSize = true;
            this.lIPaddress.Location = new System.Drawing.Point(10, 98);
            this.lIPaddress.Name = "lIPaddress";
            this.lIPaddress.Size = new System.Drawing.Size(67, 13);
            this.lIPaddress.Text = "IP address:";
            this.lIPaddress.TabIndex = 3;
            // 
            // ipAddress
            // 
            this.ipAddress.Location = new System.Drawing.Point(100, 95);
            this.ipAddress.Name = "ipAddress";
            this.ipAddress.Size = new System.Drawing.Size(120, 20);
            this.ipAddress.TabIndex = 4;
            // 
            // lNetmask
            // 
            this.lNetmask.AutoSize = true;
            this.lNetmask.Location = new System.Drawing.Point(10, 123);
            this.lNetmask.Name = "lNetmask";
            this.lNetmask.Size = new System.Drawing.Size(50, 13);
            this.lNetmask.Text = "Netmask:";
            this.lNetmask.TabIndex = 5;
            // 
            // netmask
            // 
            this.netmask.Location = new System.Drawing.Point(100, 120);
            this.netmask.Name = "netmask";
            this.netmask.Size = new System.Drawing.Size(120, 20);
            this.netmask.TabIndex = 6;
            // 
            // lGateway
            // 
            this.lGateway.AutoSize = true;
            this.lGateway.Location = new System.Drawing.Point(10, 148);
            this.lGateway.Name = "lGateway";
            this.lGateway.Size = new System.Drawing.Size(50, 13);
            this.lGateway.Text = "Gateway:";
            this.lGateway.TabIndex = 7;
            // 
            // gateway
            // 
            this.gateway.Location = new System.Drawing.Point(100, 145);
            this.gateway.Name = "gateway";
            this.gateway.Size = new System.Drawing.Size(120, 20);
            this.gateway.TabIndex = 8;
            // 
            // lDNS1
            // 
            this.lDNS1.AutoSize = true;
            this.lDNS1.Location = new System.Drawing.Point(10, 173);
            this.lDNS1.Name = "lDNS1";
            this.lDNS1.Size = new System.Drawing.Size(39, 13);
            this.lDNS1.Text = "DNS 1:";
            this.lDNS1.TabIndex = 9;
            // 
            // dns1
            // 
            this.dns1.Location = new System.Drawing.Point(100, 170);
            this.dns1.Name = "dns1";
            this.dns1.Size = new System.Drawing.Size(120, 20);
            this.dns1.TabIndex = 10;
            // 
            // lDNS2
            // 
            this.lDNS2.AutoSize = true;
            this.lDNS2.Location = new System.Drawing.Point(10, 198);
            this.lDNS2.Name = "lDNS2";
            this.lDNS2.Size = new System.Drawing.Size(39, 13);
            this.lDNS2.Text = "DNS 2:";
            this.lDNS2.TabIndex = 11;
            // 
            // dns2
            // 
            this.dns2.Location = new System.Drawing.Point(100, 195);
            this.dns2.Name = "dns2";
            this.dns2.Size = new System.Drawing.Size(120, 20);
            this.dns2.TabIndex = 12;
            // 
            // pISP
            // 
            this.pISP.Controls.Add(this.rbDoNotProgISP);
            this.pISP.Controls.Add(this.rbProgISP);
            this.pISP.Controls.Add(this.lName);
            this.pISP.Controls.Add(this.ispNameT);
            this.pISP.Controls.Add(this.lNumber);
            this.pISP.Controls.Add(this.ispNumberT);
            this.pISP.Controls.Add(this.lUsername);
            this.pISP.Controls.Add(this.ispUsernameT);
            this.pISP.Controls.Add(this.lPassword);
            this.pISP.Controls.Add(this.ispPasswordT);
            this.pISP.Location = new System.Drawing.Point(320, 8);
            this.pISP.Name = "pISP";
            this.pISP.Size = new System.Drawing.Size(300, 160);
            this.pISP.TabIndex = 1;
            this.pISP.TabStop = false;
            this.pISP.Text = "ISP account";
            // 
            // rbDoNotProgISP
            // 
            this.rbDoNotProgISP.AutoSize = true;
            this.rbDoNotProgISP.Checked = true;
            this.rbDoNotProgISP.Location = new System.Drawing.Point(10, 20);
            this.rbDoNotProgISP.Name = "rbDoNotProgISP";
            this.rbDoNotProgISP.Size = new System.Drawing.Size(104, 17);
            this.rbDoNotProgISP.TabIndex = 0;
            this.rbDoNotProgISP.TabStop = true;
            this.rbDoNotProgISP.Text = "Do not program";
            this.rbDoNotProgISP.UseVisualStyleBackColor = true;
            this.rbDoNotProgISP.CheckedChanged += new System.EventHandler(this.ispOptions_CheckedChanged);
            // 
            // rbProgISP
            // 
            this.rbProgISP.AutoSize = true;
            this.rbProgISP.Location = new System.Drawing.Point(130, 20);
            this.rbProgISP.Name = "rbProgISP";
            this.rbProgISP.Size = new System.Drawing.Size(132, 17);
            this.rbProgISP.TabIndex = 1;
            this.rbProgISP.TabStop = true;
            this.rbProgISP.Text = "Program the account";
            this.rbProgISP.UseVisualStyleBackColor = true;
            this.rbProgISP.CheckedChanged += new System.EventHandler(this.ispOptions_CheckedChanged);
            // 
            // lName
            // 
            this.lName.AutoSize = true;
            this.lName.Location = new System.Drawing.Point(10, 53);
            this.lName.Name = "lName";
            this.lName.Size = new System.Drawing.Size(34, 13);
            this.lName.Text = "Name:";
            this.lName.TabIndex = 2;
            // 
            // ispNameT
            // 
            this.ispNameT.Location = new System.Drawing.Point(100, 50);
            this.ispNameT.Name = "ispNameT";
            this.ispNameT.Size = new System.Drawing.Size(190, 20);
            this.ispNameT.TabIndex = 3;
            // 
            // lNumber
            // 
            this.lNumber.AutoSize = true;
            this.lNumber.Location = new System.Drawing.Point(10, 78);
            this.lNumber.Name = "lNumber";
            this.lNumber.Size = new System.Drawing.Size(45, 13);
            this.lNumber.Text = "Number:";
            this.lNumber.TabIndex = 4;
            // 
            // ispNumberT
            // 
            this.ispNumberT.Location = new System.Drawing.Point(100, 75);
            this.ispNumberT.Name = "ispNumberT";
            this.ispNumberT.Size = new System.Drawing.Size(190, 20);
            this.ispNumberT.TabIndex = 5;
            // 
            // lUsername
            // 
            this.lUsername.AutoSize = true;
            this.lUsername.Location = new System.Drawing.Point(10, 103);
            this.lUsername.Name = "lUsername";
            this.lUsername.Size = new System.Drawing.Size(56, 13);
            this.lUsername.Text = "Username:";
            this.lUsername.TabIndex = 6;
            // 
            // ispUsernameT
            // 
            this.ispUsernameT.Location = new System.Drawing.Point(100, 100);
            this.ispUsernameT.Name = "ispUsernameT";
            this.ispUsernameT.Size = new System.Drawing.Size(190, 20);
            this.ispUsernameT.TabIndex = 7;
            // 
            // lPassword
            // 
            this.lPassword.AutoSize = true;
            this.lPassword.Location = new System.Drawing.Point(10, 128);
            this.lPassword.Name = "lPassword";
            this.lPassword.Size = new System.Drawing.Size(56, 13);
            this.lPassword.Text = "Password:";
            this.lPassword.TabIndex = 8;
            // 
            // ispPasswordT
            // 
            this.ispPasswordT.Location = new System.Drawing.Point(100, 125);
            this.ispPasswordT.Name = "ispPasswordT";
            this.ispPasswordT.Size = new System.Drawing.Size(190, 20);
            this.ispPasswordT.TabIndex = 9;
            // 
            // pRFU
            // 
            this.pRFU.Controls.Add(this.doNotProgRFUrb);
            this.pRFU.Controls.Add(this.enableRFUrb);
            this.pRFU.Controls.Add(this.disableRFUrb);
            this.pRFU.Controls.Add(this.RFUenable);
            this.pRFU.Controls.Add(this.lRFUurl);
            this.pRFU.Controls.Add(this.RFUurlT);
            this.pRFU.Location = new System.Drawing.Point(632, 8);
            this.pRFU.Name = "pRFU";
            this.pRFU.Size = new System.Drawing.Size(310, 125);
            this.pRFU.TabIndex = 2;
            this.pRFU.TabStop = false;
            this.pRFU.Text = "Remote firmware update";
            // 
            // doNotProgRFUrb
            // 
            this.doNotProgRFUrb.AutoSize = true;
            this.doNotProgRFUrb.Checked = true;
            this.doNotProgRFUrb.Location = new System.Drawing.Point(10, 20);
            this.doNotProgRFUrb.Name = "doNotProgRFUrb";
            this.doNotProgRFUrb.Size = new System.Drawing.Size(104, 17);
            this.doNotProgRFUrb.TabIndex = 0;
            this.doNotProgRFUrb.TabStop = true;
            this.doNotProgRFUrb.Text = "Do not program";
            this.doNotProgRFUrb.UseVisualStyleBackColor = true;
            this.doNotProgRFUrb.CheckedChanged += new System.EventHandler(this.RFUenable_CheckedChanged);
            // 
            // enableRFUrb
            // 
            this.enableRFUrb.AutoSize = true;
            this.enableRFUrb.Location = new System.Drawing.Point(10, 43);
            this.enableRFUrb.Name = "enableRFUrb";
            this.enableRFUrb.Size = new System.Drawing.Size(59, 17);
            this.enableRFUrb.TabIndex = 1;
            this.enableRFUrb.TabStop = true;
            this.enableRFUrb.Text = "Enable";
            this.enableRFUrb.UseVisualStyleBackColor = true;
            this.enableRFUrb.CheckedChanged += new System.EventHandler(this.RFUenable_CheckedChanged);
            // 
            // disableRFUrb
            // 
            this.disableRFUrb.AutoSize = true;
            this.disableRFUrb.Location = new System.Drawing.Point(10, 66);
            this.disableRFUrb.Name = "disableRFUrb";
            this.disableRFUrb.Size = new System.Drawing.Size(65, 17);
            this.disableRFUrb.TabIndex = 2;
            this.disableRFUrb.TabStop = true;
            this.disableRFUrb.Text = "Disable";
            this.disableRFUrb.UseVisualStyleBackColor = true;
            this.disableRFUrb.CheckedChanged += new System.EventHandler(this.RFUenable_CheckedChanged);
            // 
            // RFUenable
            // 
            this.RFUenable.AutoSize = true;
            this.RFUenable.Location = new System.Drawing.Point(130, 43);
            this.RFUenable.Name = "RFUenable";
            this.RFUenable.Size = new System.Drawing.Size(143, 17);
            this.RFUenable.TabIndex = 3;
            this.RFUenable.Text = "Change the update URL";
            this.RFUenable.UseVisualStyleBackColor = true;
            this.RFUenable.CheckedChanged += new System.EventHandler(this.RFUenable_CheckedChanged);
            // 
            // lRFUurl
            // 
            this.lRFUurl.AutoSize = true;
            this.lRFUurl.Location = new System.Drawing.Point(10, 97);
            this.lRFUurl.Name = "lRFUurl";
            this.lRFUurl.Size = new System.Drawing.Size(28, 13);
            this.lRFUurl.Text = "URL:";
            this.lRFUurl.TabIndex = 4;
            // 
            // RFUurlT
            // 
            this.RFUurlT.Location = new System.Drawing.Point(50, 94);
            this.RFUurlT.Name = "RFUurlT";
            this.RFUurlT.Size = new System.Drawing.Size(250, 20);
            this.RFUurlT.TabIndex = 5;
            // 
            // pProxy
            // 
            this.pProxy.Controls.Add(this.rbDoNotProgProxy);
            this.pProxy.Controls.Add(this.rbEnableProxy);
            this.pProxy.Controls.Add(this.rbDisableProxy);
            this.pProxy.Controls.Add(this.cChangeProxy);
            this.pProxy.Controls.Add(this.lProxyUrl);
            this.pProxy.Controls.Add(this.tProxyUrl);
            this.pProxy.Location = new System.Drawing.Point(632, 140);
            this.pProxy.Name = "pProxy";
            this.pProxy.Size = new System.Drawing.Size(310, 125);
            this.pProxy.TabIndex = 3;
            this.pProxy.TabStop = false;
            this.pProxy.Text = "Proxy";
            // 
            // rbDoNotProgProxy
            // 
            this.rbDoNotProgProxy.AutoSize = true;
            this.rbDoNotProgProxy.Checked = true;
            this.rbDoNotProgProxy.Location = new System.Drawing.Point(10, 20);
            this.rbDoNotProgProxy.Name = "rbDoNotProgProxy";
            this.rbDoNotProgProxy.Size = new System.Drawing.Size(104, 17);
            this.rbDoNotProgProxy.TabIndex = 0;
            this.rbDoNotProgProxy.TabStop = true;
            this.rbDoNotProgProxy.Text = "Do not program";
            this.rbDoNotProgProxy.UseVisualStyleBackColor = true;
            this.rbDoNotProgProxy.CheckedChanged += new System.EventHandler(this.proxyOptions_CheckedChanged);
            // 
            // rbEnableProxy
            // 
            this.rbEnableProxy.AutoSize = true;
            this.rbEnableProxy.Location = new System.Drawing.Point(10, 43);
            this.rbEnableProxy.Name = "rbEnableProxy";
            this.rbEnableProxy.Size = new System.Drawing.Size(59, 17);
            this.rbEnableProxy.TabIndex = 1;
            this.rbEnableProxy.TabStop = true;
            this.rbEnableProxy.Text = "Enable";
            this.rbEnableProxy.UseVisualStyleBackColor = true;
            this.rbEnableProxy.CheckedChanged += new System.EventHandler(this.proxyOptions_CheckedChanged);
            // 
            // rbDisableProxy
            // 
            this.rbDisableProxy.AutoSize = true;
            this.rbDisableProxy.Location = new System.Drawing.Point(10, 66);
            this.rbDisableProxy.Name = "rbDisableProxy";
            this.rbDisableProxy.Size = new System.Drawing.Size(65, 17);
            this.rbDisableProxy.TabIndex = 2;
            this.rbDisableProxy.TabStop = true;
            this.rbDisableProxy.Text = "Disable";
            this.rbDisableProxy.UseVisualStyleBackColor = true;
            this.rbDisableProxy.CheckedChanged += new System.EventHandler(this.proxyOptions_CheckedChanged);
            // 
            // cChangeProxy
            // 
            this.cChangeProxy.AutoSize = true;
            this.cChangeProxy.Location = new System.Drawing.Point(130, 43);
            this.cChangeProxy.Name = "cChangeProxy";
            this.cChangeProxy.Size = new System.Drawing.Size(138, 17);
            this.cChangeProxy.TabIndex = 3;
            this.cChangeProxy.Text = "Change the proxy URL";
            this.cChangeProxy.UseVisualStyleBackColor = true;
            this.cChangeProxy.CheckedChanged += new System.EventHandler(this.proxyOptions_CheckedChanged);
            // 
            // lProxyUrl
            // 
            this.lProxyUrl.AutoSize = true;
            this.lProxyUrl.Location = new System.Drawing.Point(10, 97);
            this.lProxyUrl.Name = "lProxyUrl";
            this.lProxyUrl.Size = new System.Drawing.Size(28, 13);
            this.lProxyUrl.Text = "URL:";
            this.lProxyUrl.TabIndex = 4;
            // 
            // tProxyUrl
            // 
            this.tProxyUrl.Location = new System.Drawing.Point(50, 94);
            this.tProxyUrl.Name = "tProxyUrl";
            this.tProxyUrl.Size = new System.Drawing.Size(250, 20);
            this.tProxyUrl.TabIndex = 5;
            // 
            // pShowScheduler
            // 
            this.pShowScheduler.Controls.Add(this.gbSchedule);
            this.pShowScheduler.Controls.Add(this.gbPlsUd);
            this.pShowScheduler.AutoScroll = true;
            this.pShowScheduler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pShowScheduler.Location = new System.Drawing.Point(0, 0);
            this.pShowScheduler.Name = "pShowScheduler";
            this.pShowScheduler.Size = new System.Drawing.Size(960, 400);
            this.pShowScheduler.TabIndex = 3;
            // 
            // gbSchedule
            // 
            this.gbSchedule.Controls.Add(this.rbDoNotProgSched);
            this.gbSchedule.Controls.Add(this.rbProgSched);
            this.gbSchedule.Controls.Add(this.lSchedUrl);
            this.gbSchedule.Controls.Add(this.tScheduleUrl);
            this.gbSchedule.Location = new System.Drawing.Point(8, 8);
            this.gbSchedule.Name = "gbSchedule";
            this.gbSchedule.Size = new System.Drawing.Size(460, 105);
            this.gbSchedule.TabIndex = 0;
            this.gbSchedule.TabStop = false;
            this.gbSchedule.Text = "Schedule";
            // 
            // rbDoNotProgSched
            // 
            this.rbDoNotProgSched.AutoSize = true;
            this.rbDoNotProgSched.Checked = true;
            this.rbDoNotProgSched.Location = new System.Drawing.Point(10, 20);
            this.rbDoNotProgSched.Name = "rbDoNotProgSched";
            this.rbDoNotProgSched.Size = new System.Drawing.Size(104, 17);
            this.rbDoNotProgSched.TabIndex = 0;
            this.rbDoNotProgSched.TabStop = true;
            this.rbDoNotProgSched.Text = "Do not program";
            this.rbDoNotProgSched.UseVisualStyleBackColor = true;
            this.rbDoNotProgSched.CheckedChanged += new System.EventHandler(this.scheduleOptions_CheckedChanged);
            // 
            // rbProgSched
            // 
            this.rbProgSched.AutoSize = true;
            this.rbProgSched.Location = new System.Drawing.Point(10, 43);
            this.rbProgSched.Name = "rbProgSched";
            this.rbProgSched.Size = new System.Drawing.Size(160, 17);
            this.rbProgSched.TabIndex = 1;
            this.rbProgSched.TabStop = true;
            this.rbProgSched.Text = "Program the schedule URL";
            this.rbProgSched.UseVisualStyleBackColor = true;
            this.rbProgSched.CheckedChanged += new System.EventHandler(this.scheduleOptions_CheckedChanged);
            // 
            // lSchedUrl
            // 
            this.lSchedUrl.AutoSize = true;
            this.lSchedUrl.Location = new System.Drawing.Point(10, 75);
            this.lSchedUrl.Name = "lSchedUrl";
            this.lSchedUrl.Size = new System.Drawing.Size(78, 13);
            this.lSchedUrl.Text = "Schedule URL:";
            this.lSchedUrl.TabIndex = 2;
            // 
            // tScheduleUrl
            // 
            this.tScheduleUrl.Location = new System.Drawing.Point(120, 72);
            this.tScheduleUrl.Name = "tScheduleUrl";
            this.tScheduleUrl.Size = new System.Drawing.Size(330, 20);
            this.tScheduleUrl.TabIndex = 3;
            // 
            // gbPlsUd
            // 
            this.gbPlsUd.Controls.Add(this.rbDoNotProgPlsUdUrl);
            this.gbPlsUd.Controls.Add(this.rbProgPlsUdUrl);
            this.gbPlsUd.Controls.Add(this.lPlsUdUrl);
            this.gbPlsUd.Controls.Add(this.tPlsUdUrl);
            this.gbPlsUd.Location = new System.Drawing.Point(8, 125);
            this.gbPlsUd.Name = "gbPlsUd";
            this.gbPlsUd.Size = new System.Drawing.Size(460, 105);
            this.gbPlsUd.TabIndex = 1;
            this.gbPlsUd.TabStop = false;
            this.gbPlsUd.Text = "Playlist update";
            // 
            // rbDoNotProgPlsUdUrl
            // 
            this.rbDoNotProgPlsUdUrl.AutoSize = true;
            this.rbDoNotProgPlsUdUrl.Checked = true;
            this.rbDoNotProgPlsUdUrl.Location = new System.Drawing.Point(10, 20);
            this.rbDoNotProgPlsUdUrl.Name = "rbDoNotProgPlsUdUrl";
            this.rbDoNotProgPlsUdUrl.Size = new System.Drawing.Size(104, 17);
            this.rbDoNotProgPlsUdUrl.TabIndex = 0;
            this.rbDoNotProgPlsUdUrl.TabStop = true;
            this.rbDoNotProgPlsUdUrl.Text = "Do not program";
            this.rbDoNotProgPlsUdUrl.UseVisualStyleBackColor = true;
            this.rbDoNotProgPlsUdUrl.CheckedChanged += new System.EventHandler(this.scheduleOptions_CheckedChanged);
            // 
            // rbProgPlsUdUrl
            // 
            this.rbProgPlsUdUrl.AutoSize = true;
            this.rbProgPlsUdUrl.Location = new System.Drawing.Point(10, 43);
            this.rbProgPlsUdUrl.Name = "rbProgPlsUdUrl";
            this.rbProgPlsUdUrl.Size = new System.Drawing.Size(199, 17);
            this.rbProgPlsUdUrl.TabIndex = 1;
            this.rbProgPlsUdUrl.TabStop = true;
            this.rbProgPlsUdUrl.Text = "Program the playlist update URL";
            this.rbProgPlsUdUrl.UseVisualStyleBackColor = true;
            this.rbProgPlsUdUrl.CheckedChanged += new System.EventHandler(this.scheduleOptions_CheckedChanged);
            // 
            // lPlsUdUrl
            // 
            this.lPlsUdUrl.AutoSize = true;
            this.lPlsUdUrl.Location = new System.Drawing.Point(10, 75);
            this.lPlsUdUrl.Name = "lPlsUdUrl";
            this.lPlsUdUrl.Size = new System.Drawing.Size(118, 13);
            this.lPlsUdUrl.Text = "Playlist update URL:";
            this.lPlsUdUrl.TabIndex = 2;
            // 
            // tPlsUdUrl
            // 
            this.tPlsUdUrl.Location = new System.Drawing.Point(120, 72);
            this.tPlsUdUrl.Name = "tPlsUdUrl";
            this.tPlsUdUrl.Size = new System.Drawing.Size(330, 20);
            this.tPlsUdUrl.TabIndex = 3;
            // 
            // pShowAdvanced
            // 
            this.pShowAdvanced.Controls.Add(this.pAdvanced);
            this.pShowAdvanced.Controls.Add(this.gbExtra);
            this.pShowAdvanced.AutoScroll = true;
            this.pShowAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pShowAdvanced.Location = new System.Drawing.Point(0, 0);
            this.pShowAdvanced.Name = "pShowAdvanced";
            this.pShowAdvanced.Size = new System.Drawing.Size(960, 400);
            this.pShowAdvanced.TabIndex = 4;
            // 
            // pAdvanced
            // 
            this.pAdvanced.Controls.Add(this.cbLanguage);
            this.pAdvanced.Controls.Add(this.languageC);
            this.pAdvanced.Controls.Add(this.cBvolume);
            this.pAdvanced.Controls.Add(this.nVolume);
            this.pAdvanced.Controls.Add(this.cBbass);
            this.pAdvanced.Controls.Add(this.nBass);
            this.pAdvanced.Controls.Add(this.cBtreble);
            this.pAdvanced.Controls.Add(this.nTreble);
            this.pAdvanced.Controls.Add(this.cBkeylock);
            this.pAdvanced.Controls.Add(this.keylockL);
            this.pAdvanced.Controls.Add(this.keylockT);
            this.pAdvanced.Controls.Add(this.cbLogLevel);
            this.pAdvanced.Controls.Add(this.cLogLevel);
            this.pAdvanced.Controls.Add(this.telnetP);
            this.pAdvanced.Controls.Add(this.rdsP);
            this.pAdvanced.Location = new System.Drawing.Point(8, 8);
            this.pAdvanced.Name = "pAdvanced";
            this.pAdvanced.Size = new System.Drawing.Size(420, 245);
            this.pAdvanced.TabIndex = 0;
            this.pAdvanced.TabStop = false;
            this.pAdvanced.Text = "Advanced settings";
            // 
            // cbLanguage
            // 
            this.cbLanguage.AutoSize = true;
            this.cbLanguage.Location = new System.Drawing.Point(10, 22);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(70, 17);
            this.cbLanguage.TabIndex = 0;
            this.cbLanguage.Text = "Language";
            this.cbLanguage.UseVisualStyleBackColor = true;
            this.cbLanguage.CheckedChanged += new System.EventHandler(this.advancedOptions_Changed);
            // 
            // languageC
            // 
            this.languageC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageC.FormattingEnabled = true;
            this.languageC.Items.AddRange(new object[] {
            "Dutch",
            "English",
            "German"});
            this.languageC.Location = new System.Drawing.Point(130, 20);
            this.languageC.Name = "languageC";
            this.languageC.Size = new System.Drawing.Size(120, 21);
            this.languageC.TabIndex = 1;
            // 
            // cBvolume
            // 
            this.cBvolume.AutoSize = true;
            this.cBvolume.Location = new System.Drawing.Point(10, 49);
            this.cBvolume.Name = "cBvolume";
            this.cBvolume.Size = new System.Drawing.Size(59, 17);
            this.cBvolume.TabIndex = 2;
            this.cBvolume.Text = "Volume";
            this.cBvolume.UseVisualStyleBackColor = true;
            this.cBvolume.CheckedChanged += new System.EventHandler(this.advancedOptions_Changed);
            // 
            // nVolume
            // 
            this.nVolume.Location = new System.Drawing.Point(130, 47);
            this.nVolume.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nVolume.Name = "nVolume";
            this.nVolume.Size = new System.Drawing.Size(50, 20);
            this.nVolume.TabIndex = 3;
            // 
            // cBbass
            // 
            this.cBbass.AutoSize = true;
            this.cBbass.Location = new System.Drawing.Point(10, 76);
            this.cBbass.Name = "cBbass";
            this.cBbass.Size = new System.Drawing.Size(48, 17);
            this.cBbass.TabIndex = 4;
            this.cBbass.Text = "Bass";
            this.cBbass.UseVisualStyleBackColor = true;
            this.cBbass.CheckedChanged += new System.EventHandler(this.advancedOptions_Changed);
            // 
            // nBass
            // 
            this.nBass.Location = new System.Drawing.Point(130, 74);
            this.nBass.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nBass.Name = "nBass";
            this.nBass.Size = new System.Drawing.Size(50, 20);
            this.nBass.TabIndex = 5;
            // 
            // cBtreble
            // 
            this.cBtreble.AutoSize = true;
            this.cBtreble.Location = new System.Drawing.Point(10, 103);
            this.cBtreble.Name = "cBtreble";
            this.cBtreble.Size = new System.Drawing.Size(59, 17);
            this.cBtreble.TabIndex = 6;
            this.cBtreble.Text = "Treble";
            this.cBtreble.UseVisualStyleBackColor = true;
            this.cBtreble.CheckedChanged += new System.EventHandler(this.advancedOptions_Changed);
            // 
            // nTreble
            // 
            this.nTreble.Location = new System.Drawing.Point(130, 101);
            this.nTreble.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.nTreble.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            -2147483648});
            this.nTreble.Name = "nTreble";
            this.nTreble.Size = new System.Drawing.Size(50, 20);
            this.nTreble.TabIndex = 7;
            // 
            // cBkeylock
            // 
            this.cBkeylock.AutoSize = true;
            this.cBkeylock.Location = new System.Drawing.Point(10, 130);
            this.cBkeylock.Name = "cBkeylock";
            this.cBkeylock.Size = new System.Drawing.Size(65, 17);
            this.cBkeylock.TabIndex = 8;
            this.cBkeylock.Text = "Keylock";
            this.cBkeylock.UseVisualStyleBackColor = true;
            this.cBkeylock.CheckedChanged += new System.EventHandler(this.advancedOptions_Changed);
            // 
            // keylockL
            // 
            this.keylockL.AutoSize = true;
            this.keylockL.Location = new System.Drawing.Point(130, 131);
            this.keylockL.Name = "keylockL";
            this.keylockL.Size = new System.Drawing.Size(28, 13);
            this.keylockL.Text = "PIN:";
            this.keylockL.TabIndex = 9;
            // 
            // keylockT
            // 
            this.keylockT.Location = new System.Drawing.Point(165, 128);
            this.keylockT.MaxLength = 4;
            this.keylockT.Name = "keylockT";
            this.keylockT.Size = new System.Drawing.Size(50, 20);
            this.keylockT.TabIndex = 10;
            // 
            // cbLogLevel
            // 
            this.cbLogLevel.AutoSize = true;
            this.cbLogLevel.Location = new System.Drawing.Point(10, 157);
            this.cbLogLevel.Name = "cbLogLevel";
            this.cbLogLevel.Size = new System.Drawing.Size(76, 17);
            this.cbLogLevel.TabIndex = 11;
            this.cbLogLevel.Text = "Log level";
            this.cbLogLevel.UseVisualStyleBackColor = true;
            this.cbLogLevel.CheckedChanged += new System.EventHandler(this.advancedOptions_Changed);
            // 
            // cLogLevel
            // 
            this.cLogLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cLogLevel.FormattingEnabled = true;
            this.cLogLevel.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cLogLevel.Location = new System.Drawing.Point(130, 155);
            this.cLogLevel.Name = "cLogLevel";
            this.cLogLevel.Size = new System.Drawing.Size(120, 21);
            this.cLogLevel.TabIndex = 12;
            // 
            // telnetP
            // 
            this.telnetP.Controls.Add(this.cbTelnet);
            this.telnetP.Controls.Add(this.cTelnet);
            this.telnetP.Location = new System.Drawing.Point(5, 180);
            this.telnetP.Name = "telnetP";
            this.telnetP.Size = new System.Drawing.Size(400, 27);
            this.telnetP.TabIndex = 13;
            // 
            // cbTelnet
            // 
            this.cbTelnet.AutoSize = true;
            this.cbTelnet.Location = new System.Drawing.Point(5, 4);
            this.cbTelnet.Name = "cbTelnet";
            this.cbTelnet.Size = new System.Drawing.Size(59, 17);
            this.cbTelnet.TabIndex = 0;
            this.cbTelnet.Text = "Telnet";
            this.cbTelnet.UseVisualStyleBackColor = true;
            this.cbTelnet.CheckedChanged += new System.EventHandler(this.advancedOptions_Changed);
            // 
            // cTelnet
            // 
            this.cTelnet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cTelnet.FormattingEnabled = true;
            this.cTelnet.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.cTelnet.Location = new System.Drawing.Point(125, 2);
            this.cTelnet.Name = "cTelnet";
            this.cTelnet.Size = new System.Drawing.Size(60, 21);
            this.cTelnet.TabIndex = 1;
            // 
            // rdsP
            // 
            this.rdsP.Controls.Add(this.cbRds);
            this.rdsP.Controls.Add(this.cRds);
            this.rdsP.Controls.Add(this.lBaudRate);
            this.rdsP.Controls.Add(this.cBaudRate);
            this.rdsP.Location = new System.Drawing.Point(5, 208);
            this.rdsP.Name = "rdsP";
            this.rdsP.Size = new System.Drawing.Size(400, 27);
            this.rdsP.TabIndex = 14;
            // 
            // cbRds
            // 
            this.cbRds.AutoSize = true;
            this.cbRds.Location = new System.Drawing.Point(5, 4);
            this.cbRds.Name = "cbRds";
            this.cbRds.Size = new System.Drawing.Size(42, 17);
            this.cbRds.TabIndex = 0;
            this.cbRds.Text = "RDS";
            this.cbRds.UseVisualStyleBackColor = true;
            this.cbRds.CheckedChanged += new System.EventHandler(this.advancedOptions_Changed);
            // 
            // cRds
            // 
            this.cRds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cRds.FormattingEnabled = true;
            this.cRds.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.cRds.Location = new System.Drawing.Point(125, 2);
            this.cRds.Name = "cRds";
            this.cRds.Size = new System.Drawing.Size(60, 21);
            this.cRds.TabIndex = 1;
            this.cRds.SelectedIndexChanged += new System.EventHandler(this.advancedOptions_Changed);
            // 
            // lBaudRate
            // 
            this.lBaudRate.AutoSize = true;
            this.lBaudRate.Location = new System.Drawing.Point(195, 5);
            this.lBaudRate.Name = "lBaudRate";
            this.lBaudRate.Size = new System.Drawing.Size(62, 13);
            this.lBaudRate.Text = "Baud rate:";
            this.lBaudRate.TabIndex = 2;
            // 
            // cBaudRate
            // 
            this.cBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBaudRate.FormattingEnabled = true;
            this.cBaudRate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cBaudRate.Location = new System.Drawing.Point(260, 2);
            this.cBaudRate.Name = "cBaudRate";
            this.cBaudRate.Size = new System.Drawing.Size(80, 21);
            this.cBaudRate.TabIndex = 3;
            // 
            // gbExtra
            // 
            this.gbExtra.Controls.Add(this.bLoadBIN);
            this.gbExtra.Controls.Add(this.bLoadPK);
            this.gbExtra.Controls.Add(this.setDeviceTimeB);
            this.gbExtra.Location = new System.Drawing.Point(440, 8);
            this.gbExtra.Name = "gbExtra";
            this.gbExtra.Size = new System.Drawing.Size(220, 120);
            this.gbExtra.TabIndex = 1;
            this.gbExtra.TabStop = false;
            this.gbExtra.Text = "Device functions";
            // 
            // bLoadBIN
            // 
            this.bLoadBIN.Image = global::STP.Properties.Resources.icon_key;
            this.bLoadBIN.Location = new System.Drawing.Point(10, 20);
            this.bLoadBIN.Name = "bLoadBIN";
            this.bLoadBIN.Size = new System.Drawing.Size(200, 25);
            this.bLoadBIN.TabIndex = 0;
            this.bLoadBIN.Text = "Load decryption key...";
            this.bLoadBIN.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bLoadBIN.UseVisualStyleBackColor = true;
            this.bLoadBIN.Click += new System.EventHandler(this.bLoadBIN_Click);
            // 
            // bLoadPK
            // 
            this.bLoadPK.Image = global::STP.Properties.Resources.keyster;
            this.bLoadPK.Location = new System.Drawing.Point(10, 52);
            this.bLoadPK.Name = "bLoadPK";
            this.bLoadPK.Size = new System.Drawing.Size(200, 25);
            this.bLoadPK.TabIndex = 1;
            this.bLoadPK.Text = "Send private key";
            this.bLoadPK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bLoadPK.UseVisualStyleBackColor = true;
            this.bLoadPK.Click += new System.EventHandler(this.bLoadPK_Click);
            // 
            // setDeviceTimeB
            // 
            this.setDeviceTimeB.Location = new System.Drawing.Point(10, 84);
            this.setDeviceTimeB.Name = "setDeviceTimeB";
            this.setDeviceTimeB.Size = new System.Drawing.Size(200, 25);
            this.setDeviceTimeB.TabIndex = 2;
            this.setDeviceTimeB.Text = "Set device time";
            this.setDeviceTimeB.UseVisualStyleBackColor = true;
            this.setDeviceTimeB.Click += new System.EventHandler(this.setDeviceTimeB_Click);
            // 
            // pShowPresets
            // 
            this.pShowPresets.Controls.Add(this.tcPresets);
            this.pShowPresets.AutoScroll = true;
            this.pShowPresets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pShowPresets.Location = new System.Drawing.Point(0, 0);
            this.pShowPresets.Name = "pShowPresets";
            this.pShowPresets.Size = new System.Drawing.Size(960, 400);
            this.pShowPresets.TabIndex = 5;
            // 
            // tcPresets
            // 
            this.tcPresets.Controls.Add(this.tabPage1);
            this.tcPresets.Controls.Add(this.tabPage2);
            this.tcPresets.Controls.Add(this.tabPage3);
            this.tcPresets.Controls.Add(this.tabPage4);
            this.tcPresets.Controls.Add(this.tabPage5);
            this.tcPresets.Controls.Add(this.tabPage6);
            this.tcPresets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcPresets.Location = new System.Drawing.Point(0, 0);
            this.tcPresets.Name = "tcPresets";
            this.tcPresets.SelectedIndex = 0;
            this.tcPresets.Size = new System.Drawing.Size(960, 400);
            this.tcPresets.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lPr1Action);
            this.tabPage1.Controls.Add(this.pr1Action);
            this.tabPage1.Controls.Add(this.lPr1Name);
            this.tabPage1.Controls.Add(this.pr1Name);
            this.tabPage1.Controls.Add(this.pr1AutoRecord);
            this.tabPage1.Controls.Add(this.gbPr1Streaming);
            this.tabPage1.Controls.Add(this.gbPr1Encoding);
            this.tabPage1.Controls.Add(this.gbPr1Station);
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(952, 374);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Preset 1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lPr1Action
            // 
            this.lPr1Action.AutoSize = true;
            this.lPr1Action.Location = new System.Drawing.Point(8, 10);
            this.lPr1Action.Name = "lPr1Action";
            this.lPr1Action.Size = new System.Drawing.Size(45, 13);
            this.lPr1Action.Text = "Action:";
            this.lPr1Action.TabIndex = 0;
            // 
            // pr1Action
            // 
            this.pr1Action.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pr1Action.Enabled = false;
            this.pr1Action.FormattingEnabled = true;
            this.pr1Action.Items.AddRange(new object[] {
            "Do not program",
            "Program this preset to my device",
            "Remove this preset from my device"});
            this.pr1Action.Location = new System.Drawing.Point(110, 7);
            this.pr1Action.Name = "pr1Action";
            this.pr1Action.Size = new System.Drawing.Size(220, 21);
            this.pr1Action.TabIndex = 1;
            // 
            // lPr1Name
            // 
            this.lPr1Name.AutoSize = true;
            this.lPr1Name.Location = new System.Drawing.Point(350, 10);
            this.lPr1Name.Name = "lPr1Name";
            this.lPr1Name.Size = new System.Drawing.Size(34, 13);
            this.lPr1Name.Text = "Name:";
            this.lPr1Name.TabIndex = 2;
            // 
            // pr1Name
            // 
            this.pr1Name.Location = new System.Drawing.Point(400, 7);
            this.pr1Name.Enabled = false;
            this.pr1Name.Name = "pr1Name";
            this.pr1Name.Size = new System.Drawing.Size(150, 20);
            this.pr1Name.TabIndex = 3;
            // 
            // pr1AutoRecord
            // 
            this.pr1AutoRecord.AutoSize = true;
            this.pr1AutoRecord.Enabled = false;
            this.pr1AutoRecord.Location = new System.Drawing.Point(570, 9);
            this.pr1AutoRecord.Name = "pr1AutoRecord";
            this.pr1AutoRecord.Size = new System.Drawing.Size(87, 17);
            this.pr1AutoRecord.TabIndex = 4;
            this.pr1AutoRecord.Text = "Auto record";
            this.pr1AutoRecord.UseVisualStyleBackColor = true;
            // 
            // gbPr1Streaming
            // 
            this.gbPr1Streaming.Controls.Add(this.lPr1StreamingMode);
            this.gbPr1Streaming.Controls.Add(this.pr1StreamingMode);
            this.gbPr1Streaming.Controls.Add(this.lPr1TransportLayer);
            this.gbPr1Streaming.Controls.Add(this.pr1TransportLayer);
            this.gbPr1Streaming.Controls.Add(this.lPr1TargetIP);
            this.gbPr1Streaming.Controls.Add(this.pr1TargetIP);
            this.gbPr1Streaming.Controls.Add(this.lPr1Port);
            this.gbPr1Streaming.Controls.Add(this.pr1Port);
            this.gbPr1Streaming.Controls.Add(this.lPr1Mountpoint);
            this.gbPr1Streaming.Controls.Add(this.pr1Mountpoint);
            this.gbPr1Streaming.Controls.Add(this.lPr1Password);
            this.gbPr1Streaming.Controls.Add(this.pr1Password);
            this.gbPr1Streaming.Location = new System.Drawing.Point(6, 35);
            this.gbPr1Streaming.Name = "gbPr1Streaming";
            this.gbPr1Streaming.Size = new System.Drawing.Size(610, 105);
            this.gbPr1Streaming.TabIndex = 5;
            this.gbPr1Streaming.TabStop = false;
            this.gbPr1Streaming.Text = "Streaming";
            // 
            // lPr1StreamingMode
            // 
            this.lPr1StreamingMode.AutoSize = true;
            this.lPr1StreamingMode.Location = new System.Drawing.Point(8, 22);
            this.lPr1StreamingMode.Name = "lPr1StreamingMode";
            this.lPr1StreamingMode.Size = new System.Drawing.Size(34, 13);
            this.lPr1StreamingMode.Text = "Mode:";
            this.lPr1StreamingMode.TabIndex = 0;
            // 
            // pr1StreamingMode
            // 
            this.pr1StreamingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pr1StreamingMode.FormattingEnabled = true;
            this.pr1StreamingMode.Items.AddRange(new object[] {
            "Icecast2",
            "Pull by client",
            "SHOUTcast"});
            this.pr1StreamingMode.Location = new System.Drawing.Point(110, 19);
            this.pr1StreamingMode.Name = "pr1StreamingMode";
            this.pr1StreamingMode.Size = new System.Drawing.Size(150, 21);
            this.pr1StreamingMode.TabIndex = 1;
            this.pr1StreamingMode.SelectedIndexChanged += new System.EventHandler(this.presetOptions_SelectedIndexChanged);
            // 
            // lPr1TransportLayer
            // 
            this.lPr1TransportLayer.AutoSize = true;
            this.lPr1TransportLayer.Location = new System.Drawing.Point(280, 22);
            this.lPr1TransportLayer.Name = "lPr1TransportLayer";
            this.lPr1TransportLayer.Size = new System.Drawing.Size(62, 13);
            this.lPr1TransportLayer.Text = "Transport:";
            this.lPr1TransportLayer.TabIndex = 2;
            // 
            // pr1TransportLayer
            // 
            this.pr1TransportLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pr1TransportLayer.Enabled = false;
            this.pr1TransportLayer.FormattingEnabled = true;
            this.pr1TransportLayer.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.pr1TransportLayer.Location = new System.Drawing.Point(350, 19);
            this.pr1TransportLayer.Name = "pr1TransportLayer";
            this.pr1TransportLayer.Size = new System.Drawing.Size(80, 21);
            this.pr1TransportLayer.TabIndex = 3;
            // 
            // lPr1TargetIP
            // 
            this.lPr1TargetIP.AutoSize = true;
            this.lPr1TargetIP.Location = new System.Drawing.Point(8, 49);
            this.lPr1TargetIP.Name = "lPr1TargetIP";
            this.lPr1TargetIP.Size = new System.Drawing.Size(90, 13);
            this.lPr1TargetIP.Text = "Server address:";
            this.lPr1TargetIP.TabIndex = 4;
            // 
            // pr1TargetIP
            // 
            this.pr1TargetIP.Location = new System.Drawing.Point(110, 46);
            this.pr1TargetIP.Name = "pr1TargetIP";
            this.pr1TargetIP.Size = new System.Drawing.Size(150, 20);
            this.pr1TargetIP.TabIndex = 5;
            // 
            // lPr1Port
            // 
            this.lPr1Port.AutoSize = true;
            this.lPr1Port.Location = new System.Drawing.Point(280, 49);
            this.lPr1Port.Name = "lPr1Port";
            this.lPr1Port.Size = new System.Drawing.Size(34, 13);
            this.lPr1Port.Text = "Port:";
            this.lPr1Port.TabIndex = 6;
            // 
            // pr1Port
            // 
            this.pr1Port.Location = new System.Drawing.Point(350, 46);
            this.pr1Port.Name = "pr1Port";
            this.pr1Port.Size = new System.Drawing.Size(80, 20);
            this.pr1Port.TabIndex = 7;
            // 
            // lPr1Mountpoint
            // 
            this.lPr1Mountpoint.AutoSize = true;
            this.lPr1Mountpoint.Location = new System.Drawing.Point(8, 76);
            this.lPr1Mountpoint.Name = "lPr1Mountpoint";
            this.lPr1Mountpoint.Size = new System.Drawing.Size(67, 13);
            this.lPr1Mountpoint.Text = "Mountpoint:";
            this.lPr1Mountpoint.TabIndex = 8;
            // 
            // pr1Mountpoint
            // 
            this.pr1Mountpoint.Location = new System.Drawing.Point(110, 73);
            this.pr1Mountpoint.Name = "pr1Mountpoint";
            this.pr1Mountpoint.Size = new System.Drawing.Size(150, 20);
            this.pr1Mountpoint.TabIndex = 9;
            // 
            // lPr1Password
            // 
            this.lPr1Password.AutoSize = true;
            this.lPr1Password.Location = new System.Drawing.Point(280, 76);
            this.lPr1Password.Name = "lPr1Password";
            this.lPr1Password.Size = new System.Drawing.Size(56, 13);
            this.lPr1Password.Text = "Password:";
            this.lPr1Password.TabIndex = 10;
            // 
            // pr1Password
            // 
            this.pr1Password.Location = new System.Drawing.Point(350, 73);
            this.pr1Password.Name = "pr1Password";
            this.pr1Password.Size = new System.Drawing.Size(150, 20);
            this.pr1Password.TabIndex = 11;
            // 
            // gbPr1Encoding
            // 
            this.gbPr1Encoding.Controls.Add(this.lPr1Profile);
            this.gbPr1Encoding.Controls.Add(this.pr1Profile);
            this.gbPr1Encoding.Controls.Add(this.lPr1Format);
            this.gbPr1Encoding.Controls.Add(this.pr1Format);
            this.gbPr1Encoding.Controls.Add(this.lPr1AdcMode);
            this.gbPr1Encoding.Controls.Add(this.pr1AdcMode);
            this.gbPr1Encoding.Controls.Add(this.lPr1Samplerate);
            this.gbPr1Encoding.Controls.Add(this.pr1Samplerate);
            this.gbPr1Encoding.Controls.Add(this.lPr1Bitrate);
            this.gbPr1Encoding.Controls.Add(this.pr1Bitrate);
            this.gbPr1Encoding.Controls.Add(this.lPr1Quality);
            this.gbPr1Encoding.Controls.Add(this.pr1Quality);
            this.gbPr1Encoding.Location = new System.Drawing.Point(6, 145);
            this.gbPr1Encoding.Name = "gbPr1Encoding";
            this.gbPr1Encoding.Size = new System.Drawing.Size(610, 80);
            this.gbPr1Encoding.TabIndex = 6;
            this.gbPr1Encoding.TabStop = false;
            this.gbPr1Encoding.Text = "Encoding";
            // 
            // lPr1Profile
            // 
            this.lPr1Profile.AutoSize = true;
            this.lPr1Profile.Location = new System.Drawing.Point(8, 22);
            this.lPr1Profile.Name = "lPr1Profile";
            this.lPr1Profile.Size = new System.Drawing.Size(50, 13);
            this.lPr1Profile.Text = "Profile:";
            this.lPr1Profile.TabIndex = 0;
            // 
            // pr1Profile
            // 
            this.pr1Profile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pr1Profile.FormattingEnabled = true;
            this.pr1Profile.Items.AddRange(new object[] {
            "Voice (Mono at 8kHz)",
            "Wideband Voice (Mono at 16kHz)",
            "HiFi Voice (Mono at 44,1kHz)",
            "Music (Stereo at 44,1kHz)"});
            this.pr1Profile.Location = new System.Drawing.Point(110, 19);
            this.pr1Profile.Name = "pr1Profile";
            this.pr1Profile.Size = new System.Drawing.Size(200, 21);
            this.pr1Profile.TabIndex = 1;
            // 
            // lPr1Format
            // 
            this.lPr1Format.AutoSize = true;
            this.lPr1Format.Location = new System.Drawing.Point(330, 22);
            this.lPr1Format.Name = "lPr1Format";
            this.lPr1Format.Size = new System.Drawing.Size(45, 13);
            this.lPr1Format.Text = "Format:";
            this.lPr1Format.TabIndex = 2;
            // 
            // pr1Format
            // 
            this.pr1Format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pr1Format.FormattingEnabled = true;
            this.pr1Format.Items.AddRange(new object[] {
            "MP3 (CBR)",
            "MP3 (VBR)",
            "Ogg Vorbis"});
            this.pr1Format.Location = new System.Drawing.Point(400, 19);
            this.pr1Format.Name = "pr1Format";
            this.pr1Format.Size = new System.Drawing.Size(110, 21);
            this.pr1Format.TabIndex = 3;
            this.pr1Format.SelectedIndexChanged += new System.EventHandler(this.presetOptions_SelectedIndexChanged);
            // 
            // lPr1AdcMode
            // 
            this.lPr1AdcMode.AutoSize = true;
            this.lPr1AdcMode.Location = new System.Drawing.Point(8, 49);
            this.lPr1AdcMode.Name = "lPr1AdcMode";
            this.lPr1AdcMode.Size = new System.Drawing.Size(56, 13);
            this.lPr1AdcMode.Text = "ADC mode:";
            this.lPr1AdcMode.TabIndex = 4;
            // 
            // pr1AdcMode
            // 
            this.pr1AdcMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pr1AdcMode.FormattingEnabled = true;
            this.pr1AdcMode.Items.AddRange(new object[] {
            "Mono",
            "Stereo"});
            this.pr1AdcMode.Location = new System.Drawing.Point(110, 46);
            this.pr1AdcMode.Name = "pr1AdcMode";
            this.pr1AdcMode.Size = new System.Drawing.Size(70, 21);
            this.pr1AdcMode.TabIndex = 5;
            // 
            // lPr1Samplerate
            // 
            this.lPr1Samplerate.AutoSize = true;
            this.lPr1Samplerate.Location = new System.Drawing.Point(190, 49);
            this.lPr1Samplerate.Name = "lPr1Samplerate";
            this.lPr1Samplerate.Size = new System.Drawing.Size(67, 13);
            this.lPr1Samplerate.Text = "Samplerate:";
            this.lPr1Samplerate.TabIndex = 6;
            // 
            // pr1Samplerate
            // 
            this.pr1Samplerate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pr1Samplerate.FormattingEnabled = true;
            this.pr1Samplerate.Items.AddRange(new object[] {
            "8000",
            "11025",
            "16000",
            "22050",
            "32000",
            "44100",
            "48000"});
            this.pr1Samplerate.Location = new System.Drawing.Point(260, 46);
            this.pr1Samplerate.Name = "pr1Samplerate";
            this.pr1Samplerate.Size = new System.Drawing.Size(65, 21);
            this.pr1Samplerate.TabIndex = 7;
            // 
            // lPr1Bitrate
            // 
            this.lPr1Bitrate.AutoSize = true;
            this.lPr1Bitrate.Location = new System.Drawing.Point(335, 49);
            this.lPr1Bitrate.Name = "lPr1Bitrate";
            this.lPr1Bitrate.Size = new System.Drawing.Size(50, 13);
            this.lPr1Bitrate.Text = "Bitrate:";
            this.lPr1Bitrate.TabIndex = 8;
            // 
            // pr1Bitrate
            // 
            this.pr1Bitrate.FormattingEnabled = true;
            this.pr1Bitrate.Items.AddRange(new object[] {
            "32",
            "64",
            "96",
            "128",
            "160",
            "192",
            "256",
            "320"});
            this.pr1Bitrate.Location = new System.Drawing.Point(400, 46);
            this.pr1Bitrate.Name = "pr1Bitrate";
            this.pr1Bitrate.Size = new System.Drawing.Size(60, 21);
            this.pr1Bitrate.TabIndex = 9;
            // 
            // lPr1Quality
            // 
            this.lPr1Quality.AutoSize = true;
            this.lPr1Quality.Location = new System.Drawing.Point(470, 49);
            this.lPr1Quality.Name = "lPr1Quality";
            this.lPr1Quality.Size = new System.Drawing.Size(50, 13);
            this.lPr1Quality.Text = "Quality:";
            this.lPr1Quality.TabIndex = 10;
            // 
            // pr1Quality
            // 
            this.pr1Quality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pr1Quality.FormattingEnabled = true;
            this.pr1Quality.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.pr1Quality.Location = new System.Drawing.Point(530, 46);
            this.pr1Quality.Name = "pr1Quality";
            this.pr1Quality.Size = new System.Drawing.Size(50, 21);
            this.pr1Quality.TabIndex = 11;
            // 
            // gbPr1Station
            // 
            this.gbPr1Station.Controls.Add(this.lPr1StationName);
            this.gbPr1Station.Controls.Add(this.pr1StationName);
            this.gbPr1Station.Controls.Add(this.lPr1StationGenre);
            this.gbPr1Station.Controls.Add(this.pr1StationGenre);
            this.gbPr1Station.Controls.Add(this.lPr1StationDescription);
            this.gbPr1Station.Controls.Add(this.pr1StationDescription);
            this.gbPr1Station.Location = new System.Drawing.Point(6, 230);
            this.gbPr1Station.Name = "gbPr1Station";
            this.gbPr1Station.Size = new System.Drawing.Size(610, 80);
            this.gbPr1Station.TabIndex = 7;
            this.gbPr1Station.TabStop = false;
            this.gbPr1Station.Text = "Station";
            // 
            // lPr1StationName
            // 
            this.lPr1StationName.AutoSize = true;
            this.lPr1StationName.Location = new System.Drawing.Point(8, 22);
            this.lPr1StationName.Name = "lPr1StationName";
            this.lPr1StationName.Size = new System.Drawing.Size(34, 13);
            this.lPr1StationName.Text = "Name:";
            this.lPr1StationName.TabIndex = 0;
            // 
            // pr1StationName
            // 
            this.pr1StationName.Location = new System.Drawing.Point(110, 19);
            this.pr1StationName.Name = "pr1StationName";
            this.pr1StationName.Size = new System.Drawing.Size(170, 20);
            this.pr1StationName.TabIndex = 1;
            // 
            // lPr1StationGenre
            // 
            this.lPr1StationGenre.AutoSize = true;
            this.lPr1StationGenre.Location = new System.Drawing.Point(300, 22);
            this.lPr1StationGenre.Name = "lPr1StationGenre";
            this.lPr1StationGenre.Size = new System.Drawing.Size(39, 13);
            this.lPr1StationGenre.Text = "Genre:";
            this.lPr1StationGenre.TabIndex = 2;
            // 
            // pr1StationGenre
            // 
            this.pr1StationGenre.Location = new System.Drawing.Point(400, 19);
            this.pr1StationGenre.Name = "pr1StationGenre";
            this.pr1StationGenre.Size = new System.Drawing.Size(180, 20);
            this.pr1StationGenre.TabIndex = 3;
            // 
            // lPr1StationDescription
            // 
            this.lPr1StationDescription.AutoSize = true;
            this.lPr1StationDescription.Location = new System.Drawing.Point(8, 49);
            this.lPr1StationDescription.Name = "lPr1StationDescription";
            this.lPr1StationDescription.Size = new System.Drawing.Size(73, 13);
            this.lPr1StationDescription.Text = "Description:";
            this.lPr1StationDescription.TabIndex = 4;
            // 
            // pr1StationDescription
            // 
            this.pr1StationDescription.Location = new System.Drawing.Point(110, 46);
            this.pr1StationDescription.Name = "pr1StationDescription";
            this.pr1StationDescription.Size = new System.Drawing.Size(470, 20);
            this.pr1StationDescription.TabIndex = 5;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.saSpreset2);
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(952, 374);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Preset 2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // saSpreset2
            // 
            this.saSpreset2.Location = new System.Drawing.Point(3, 3);
            this.saSpreset2.Name = "saSpreset2";
            this.saSpreset2.Size = new System.Drawing.Size(618, 367);
            this.saSpreset2.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.saSpreset3);
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(952, 374);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Preset 3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // saSpreset3
            // 
            this.saSpreset3.Location = new System.Drawing.Point(3, 3);
            this.saSpreset3.Name = "saSpreset3";
            this.saSpreset3.Size = new System.Drawing.Size(618, 367);
            this.saSpreset3.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(952, 374);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Preset 4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.AutoScroll = true;
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(952, 374);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Preset 5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.AutoScroll = true;
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(952, 374);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Preset 6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // pLogButtons
            // 
            this.pLogButtons.Controls.Add(this.logClearB);
            this.pLogButtons.Controls.Add(this.bLogSave);
            this.pLogButtons.Controls.Add(this.bLogStop);
            this.pLogButtons.Controls.Add(this.bLogPausePlay);
            this.pLogButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pLogButtons.Location = new System.Drawing.Point(0, 0);
            this.pLogButtons.Name = "pLogButtons";
            this.pLogButtons.Size = new System.Drawing.Size(960, 31);
            this.pLogButtons.TabIndex = 0;
            // 
            // logsLog
            // 
            this.logsLog.BackColor = System.Drawing.SystemColors.Window;
            this.logsLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logsLog.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.logsLog.Location = new System.Drawing.Point(0, 31);
            this.logsLog.Name = "logsLog";
            this.logsLog.ReadOnly = true;
            this.logsLog.Size = new System.Drawing.Size(960, 194);
            this.logsLog.TabIndex = 2;
            this.logsLog.Text = "";
            // 
            // cmdC
            // 
            this.cmdC.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cmdC.Location = new System.Drawing.Point(0, 225);
            this.cmdC.Name = "cmdC";
            this.cmdC.Size = new System.Drawing.Size(960, 20);
            this.cmdC.TabIndex = 1;
            this.cmdC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdC_KeyDown);
            // 
            // logClearB
            // 
            this.logClearB.Image = global::STP.Properties.Resources.delete;
            this.logClearB.Location = new System.Drawing.Point(4, 3);
            this.logClearB.Name = "logClearB";
            this.logClearB.Size = new System.Drawing.Size(80, 25);
            this.logClearB.TabIndex = 0;
            this.logClearB.Text = "Clear";
            this.logClearB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.logClearB.UseVisualStyleBackColor = true;
            this.logClearB.Click += new System.EventHandler(this.logClearB_Click);
            // 
            // bLogSave
            // 
            this.bLogSave.Image = global::STP.Properties.Resources.Isave;
            this.bLogSave.Location = new System.Drawing.Point(89, 3);
            this.bLogSave.Name = "bLogSave";
            this.bLogSave.Size = new System.Drawing.Size(80, 25);
            this.bLogSave.TabIndex = 1;
            this.bLogSave.Text = "Save";
            this.bLogSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bLogSave.UseVisualStyleBackColor = true;
            this.bLogSave.Click += new System.EventHandler(this.bLogSave_Click);
            // 
            // bLogStop
            // 
            this.bLogStop.Image = global::STP.Properties.Resources.player_stop;
            this.bLogStop.Location = new System.Drawing.Point(174, 3);
            this.bLogStop.Name = "bLogStop";
            this.bLogStop.Size = new System.Drawing.Size(80, 25);
            this.bLogStop.TabIndex = 2;
            this.bLogStop.Text = "Stop";
            this.bLogStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bLogStop.UseVisualStyleBackColor = true;
            this.bLogStop.Click += new System.EventHandler(this.bLogStop_Click);
            // 
            // bLogPausePlay
            // 
            this.bLogPausePlay.Image = global::STP.Properties.Resources.player_pause;
            this.bLogPausePlay.Location = new System.Drawing.Point(259, 3);
            this.bLogPausePlay.Name = "bLogPausePlay";
            this.bLogPausePlay.Size = new System.Drawing.Size(80, 25);
            this.bLogPausePlay.TabIndex = 3;
            this.bLogPausePlay.Text = "Pause  ";
            this.bLogPausePlay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bLogPausePlay.UseVisualStyleBackColor = true;
            this.bLogPausePlay.Click += new System.EventHandler(this.bLogPausePlay_Click);
            // 
            // serialPort
            // 
            this.serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_DataReceived);
            // 
            // toTimer
            // 
            this.toTimer.Interval = 100;
            this.toTimer.Tick += new System.EventHandler(this.toTimer_Tick);
            // 
            // tProg
            // 
            this.tProg.Interval = 100;
            this.tProg.Tick += new System.EventHandler(this.tProg_Tick);
            // 
            // STPform
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 720);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.helpProvider.SetShowHelp(this, true);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "STPform";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "STP";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.STPform_FormClosing);
            this.Load += new System.EventHandler(this.STPform_Load);
            this.Shown += new System.EventHandler(this.STPform_Shown);
            this.pLogButtons.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.gbPr1Station.ResumeLayout(false);
            this.gbPr1Station.PerformLayout();
            this.gbPr1Encoding.ResumeLayout(false);
            this.gbPr1Encoding.PerformLayout();
            this.gbPr1Streaming.ResumeLayout(false);
            this.gbPr1Streaming.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tcPresets.ResumeLayout(false);
            this.pShowPresets.ResumeLayout(false);
            this.gbExtra.ResumeLayout(false);
            this.rdsP.ResumeLayout(false);
            this.rdsP.PerformLayout();
            this.telnetP.ResumeLayout(false);
            this.telnetP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nTreble)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nBass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nVolume)).EndInit();
            this.pAdvanced.ResumeLayout(false);
            this.pAdvanced.PerformLayout();
            this.pShowAdvanced.ResumeLayout(false);
            this.gbPlsUd.ResumeLayout(false);
            this.gbPlsUd.PerformLayout();
            this.gbSchedule.ResumeLayout(false);
            this.gbSchedule.PerformLayout();
            this.pShowScheduler.ResumeLayout(false);
            this.pProxy.ResumeLayout(false);
            this.pProxy.PerformLayout();
            this.pRFU.ResumeLayout(false);
            this.pRFU.PerformLayout();
            this.pISP.ResumeLayout(false);
            this.pISP.PerformLayout();
            this.gbIP.ResumeLayout(false);
            this.gbIP.PerformLayout();
            this.pShowConnection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.channelGrid)).EndInit();
            this.pShowChannels.ResumeLayout(false);
            this.pChangeCPW.ResumeLayout(false);
            this.pChangeCPW.PerformLayout();
            this.pChangeProviderName.ResumeLayout(false);
            this.pChangeProviderName.PerformLayout();
            this.pCID.ResumeLayout(false);
            this.pCID.PerformLayout();
            this.gbMode.ResumeLayout(false);
            this.gbMode.PerformLayout();
            this.gbDevice.ResumeLayout(false);
            this.gbDevice.PerformLayout();
            this.pShowDevice.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openConfigurationFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveConfigurationsToFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateFirmwareToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem extraMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem HowTotoolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton bDevice;
        private System.Windows.Forms.ToolStripButton bChannels;
        private System.Windows.Forms.ToolStripButton bConnection;
        private System.Windows.Forms.ToolStripButton bScheduler;
        private System.Windows.Forms.ToolStripButton bAdvanced;
        private System.Windows.Forms.ToolStripButton bSasPresets;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Port picker. Its DropDown, SelectedIndexChanged and KeyPress events are handled
        /// elsewhere in the class; the chosen name ends up in serialPort.PortName, which
        /// setConnectionStatus reads.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox comPortBox;
        private System.Windows.Forms.ToolStripButton bConnect2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton bRead;
        private System.Windows.Forms.ToolStripButton bProgram;
        private System.Windows.Forms.ToolStripButton bUpdateFW;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lConnection;
        private System.Windows.Forms.ToolStripStatusLabel lSelftest;
        private System.Windows.Forms.ToolStripStatusLabel statusLink;
        /// <summary>
        /// Horizontal split: pages sit in Panel1 above the splitter at 400 px, and the log area
        /// sits in Panel2 below it.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer;
        /// <summary>
        /// One of six page panels docked Fill in the same Panel1. They overlap exactly, so only
        /// Visible decides which page is seen.
        /// </summary>
        private System.Windows.Forms.Panel pShowDevice;
        private System.Windows.Forms.GroupBox gbDevice;
        private System.Windows.Forms.Label lProductGroup;
        private System.Windows.Forms.ComboBox productGroupC;
        private System.Windows.Forms.Label lDeviceType;
        private System.Windows.Forms.ComboBox deviceTypeC;
        private System.Windows.Forms.GroupBox gbMode;
        private System.Windows.Forms.RadioButton mode0RB;
        private System.Windows.Forms.RadioButton mode1RB;
        private System.Windows.Forms.RadioButton mode2RB;
        private System.Windows.Forms.RadioButton mode3RB;
        private System.Windows.Forms.Label lWEBurl;
        private System.Windows.Forms.TextBox webURLT;
        private System.Windows.Forms.GroupBox pCID;
        private System.Windows.Forms.RadioButton rbDoNotProgCID;
        private System.Windows.Forms.RadioButton rbSetMyCID;
        private System.Windows.Forms.RadioButton rbResetCID;
        private System.Windows.Forms.GroupBox pChangeProviderName;
        private System.Windows.Forms.RadioButton rbDoNotChngProviderName;
        private System.Windows.Forms.RadioButton rbChngProviderName;
        private System.Windows.Forms.TextBox tProviderName;
        private System.Windows.Forms.GroupBox pChangeCPW;
        private System.Windows.Forms.RadioButton rbDoNotChangePw;
        private System.Windows.Forms.RadioButton rbCustZeroChangePw;
        private System.Windows.Forms.TextBox tCustZeroNewPw;
        private System.Windows.Forms.Panel pShowChannels;
        /// <summary>
        /// Users cannot add rows or sort columns, and AllowDrop is on. Row order changes only
        /// through the drag, delete and edit handlers wired in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.DataGridView channelGrid;
        /// <summary>
        /// Read-only, so the number column cannot be edited by the user.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn chNr;
        private System.Windows.Forms.DataGridViewTextBoxColumn chName;
        private System.Windows.Forms.DataGridViewTextBoxColumn chUrl;
        private System.Windows.Forms.Panel pShowConnection;
        private System.Windows.Forms.GroupBox gbIP;
        private System.Windows.Forms.RadioButton doNotProgIPRB;
        private System.Windows.Forms.RadioButton DHCPRB;
        private System.Windows.Forms.RadioButton staticIPRB;
        private System.Windows.Forms.Label lIPaddress;
        private IPAddressControlLib.IPAddressControl ipAddress;
        private System.Windows.Forms.Label lNetmask;
        private IPAddressControlLib.IPAddressControl netmask;
        private System.Windows.Forms.Label lGateway;
        private IPAddressControlLib.IPAddressControl gateway;
        private System.Windows.Forms.Label lDNS1;
        private IPAddressControlLib.IPAddressControl dns1;
        private System.Windows.Forms.Label lDNS2;
        private IPAddressControlLib.IPAddressControl dns2;
        private System.Windows.Forms.GroupBox pISP;
        private System.Windows.Forms.RadioButton rbDoNotProgISP;
        private System.Windows.Forms.RadioButton rbProgISP;
        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.TextBox ispNameT;
        private System.Windows.Forms.Label lNumber;
        private System.Windows.Forms.TextBox ispNumberT;
        private System.Windows.Forms.Label lUsername;
        private System.Windows.Forms.TextBox ispUsernameT;
        private System.Windows.Forms.Label lPassword;
        private System.Windows.Forms.TextBox ispPasswordT;
        private System.Windows.Forms.GroupBox pRFU;
        private System.Windows.Forms.RadioButton doNotProgRFUrb;
        private System.Windows.Forms.RadioButton enableRFUrb;
        private System.Windows.Forms.RadioButton disableRFUrb;
        private System.Windows.Forms.CheckBox RFUenable;
        private System.Windows.Forms.Label lRFUurl;
        private System.Windows.Forms.TextBox RFUurlT;
        private System.Windows.Forms.GroupBox pProxy;
        private System.Windows.Forms.RadioButton rbDoNotProgProxy;
        private System.Windows.Forms.RadioButton rbEnableProxy;
        private System.Windows.Forms.RadioButton rbDisableProxy;
        private System.Windows.Forms.CheckBox cChangeProxy;
        private System.Windows.Forms.Label lProxyUrl;
        private System.Windows.Forms.TextBox tProxyUrl;
        private System.Windows.Forms.Panel pShowScheduler;
        private System.Windows.Forms.GroupBox gbSchedule;
        private System.Windows.Forms.RadioButton rbDoNotProgSched;
        private System.Windows.Forms.RadioButton rbProgSched;
        private System.Windows.Forms.Label lSchedUrl;
        private System.Windows.Forms.TextBox tScheduleUrl;
        private System.Windows.Forms.GroupBox gbPlsUd;
        private System.Windows.Forms.RadioButton rbDoNotProgPlsUdUrl;
        private System.Windows.Forms.RadioButton rbProgPlsUdUrl;
        private System.Windows.Forms.Label lPlsUdUrl;
        private System.Windows.Forms.TextBox tPlsUdUrl;
        private System.Windows.Forms.Panel pShowAdvanced;
        private System.Windows.Forms.GroupBox pAdvanced;
        private System.Windows.Forms.CheckBox cbLanguage;
        private System.Windows.Forms.ComboBox languageC;
        private System.Windows.Forms.CheckBox cBvolume;
        /// <summary>
        /// Range 0 to 31; Minimum keeps its default of 0.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nVolume;
        private System.Windows.Forms.CheckBox cBbass;
        /// <summary>
        /// Range 0 to 15.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nBass;
        private System.Windows.Forms.CheckBox cBtreble;
        /// <summary>
        /// Range -8 to 7. The Minimum array {8,0,0,-2147483648} sets the sign bit of the decimal
        /// flags word, which makes the value negative 8.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nTreble;
        private System.Windows.Forms.CheckBox cBkeylock;
        private System.Windows.Forms.Label keylockL;
        /// <summary>
        /// MaxLength 4 limits typed input to four characters.
        /// </summary>
        private System.Windows.Forms.TextBox keylockT;
        private System.Windows.Forms.CheckBox cbLogLevel;
        private System.Windows.Forms.ComboBox cLogLevel;
        private System.Windows.Forms.Panel telnetP;
        private System.Windows.Forms.CheckBox cbTelnet;
        private System.Windows.Forms.ComboBox cTelnet;
        private System.Windows.Forms.Panel rdsP;
        private System.Windows.Forms.CheckBox cbRds;
        private System.Windows.Forms.ComboBox cRds;
        private System.Windows.Forms.Label lBaudRate;
        /// <summary>
        /// Fixed list of 9600, 19200, 38400, 57600 and 115200.
        /// </summary>
        private System.Windows.Forms.ComboBox cBaudRate;
        private System.Windows.Forms.GroupBox gbExtra;
        private System.Windows.Forms.Button bLoadBIN;
        private System.Windows.Forms.Button bLoadPK;
        private System.Windows.Forms.Button setDeviceTimeB;
        private System.Windows.Forms.Panel pShowPresets;
        private System.Windows.Forms.TabControl tcPresets;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label lPr1Action;
        /// <summary>
        /// Starts disabled, along with pr1Name, pr1AutoRecord and pr1TransportLayer. Something else
        /// in the class must enable them before they can be used.
        /// </summary>
        private System.Windows.Forms.ComboBox pr1Action;
        private System.Windows.Forms.Label lPr1Name;
        private System.Windows.Forms.TextBox pr1Name;
        private System.Windows.Forms.CheckBox pr1AutoRecord;
        private System.Windows.Forms.GroupBox gbPr1Streaming;
        private System.Windows.Forms.Label lPr1StreamingMode;
        /// <summary>
        /// SelectedIndexChanged goes to presetOptions_SelectedIndexChanged, and so does
        /// pr1Format's.
        /// </summary>
        private System.Windows.Forms.ComboBox pr1StreamingMode;
        private System.Windows.Forms.Label lPr1TransportLayer;
        private System.Windows.Forms.ComboBox pr1TransportLayer;
        private System.Windows.Forms.Label lPr1TargetIP;
        private System.Windows.Forms.TextBox pr1TargetIP;
        private System.Windows.Forms.Label lPr1Port;
        private System.Windows.Forms.TextBox pr1Port;
        private System.Windows.Forms.Label lPr1Mountpoint;
        private System.Windows.Forms.TextBox pr1Mountpoint;
        private System.Windows.Forms.Label lPr1Password;
        private System.Windows.Forms.TextBox pr1Password;
        private System.Windows.Forms.GroupBox gbPr1Encoding;
        private System.Windows.Forms.Label lPr1Profile;
        private System.Windows.Forms.ComboBox pr1Profile;
        private System.Windows.Forms.Label lPr1Format;
        private System.Windows.Forms.ComboBox pr1Format;
        private System.Windows.Forms.Label lPr1AdcMode;
        private System.Windows.Forms.ComboBox pr1AdcMode;
        private System.Windows.Forms.Label lPr1Samplerate;
        private System.Windows.Forms.ComboBox pr1Samplerate;
        private System.Windows.Forms.Label lPr1Bitrate;
        /// <summary>
        /// Unlike the other preset combos, it keeps the default editable style, so values outside
        /// the listed 32 to 320 can be typed.
        /// </summary>
        private System.Windows.Forms.ComboBox pr1Bitrate;
        private System.Windows.Forms.Label lPr1Quality;
        private System.Windows.Forms.ComboBox pr1Quality;
        private System.Windows.Forms.GroupBox gbPr1Station;
        private System.Windows.Forms.Label lPr1StationName;
        private System.Windows.Forms.TextBox pr1StationName;
        private System.Windows.Forms.Label lPr1StationGenre;
        private System.Windows.Forms.TextBox pr1StationGenre;
        private System.Windows.Forms.Label lPr1StationDescription;
        private System.Windows.Forms.TextBox pr1StationDescription;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Preset tabs 2 and 3 each host one SASpreset control. Tabs 4 to 6 get no child controls
        /// in InitializeComponent.
        /// </summary>
        private WindowsControlLibrary1.SASpreset saSpreset2;
        private System.Windows.Forms.TabPage tabPage3;
        private WindowsControlLibrary1.SASpreset saSpreset3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Panel pLogButtons;
        /// <summary>
        /// Read-only and set in Courier New 8.25. It fills the space left between pLogButtons,
        /// docked Top, and cmdC, docked Bottom.
        /// </summary>
        private System.Windows.Forms.RichTextBox logsLog;
        /// <summary>
        /// Its KeyDown event is handled by cmdC_KeyDown.
        /// </summary>
        private System.Windows.Forms.TextBox cmdC;
        private System.Windows.Forms.Button logClearB;
        private System.Windows.Forms.Button bLogSave;
        private System.Windows.Forms.Button bLogStop;
        private System.Windows.Forms.Button bLogPausePlay;
        /// <summary>
        /// DataReceived is raised on a secondary thread, not the UI thread. Any control access from
        /// its handler has to be marshalled back to the form.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort;
        /// <summary>
        /// Both timers tick every 100 ms on the UI thread. They are not enabled here, so they do
        /// nothing until started elsewhere.
        /// </summary>
        private System.Windows.Forms.Timer toTimer;
        private System.Windows.Forms.Timer tProg;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        /// <summary>
        /// The file dialogs are created with default settings. Filters and titles, if any, are set
        /// where they are shown.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private System.Windows.Forms.OpenFileDialog openFileDialog3;
        /// <summary>
        /// SetShowHelp(this, true) turns on F1 help for the form.
        /// </summary>
        private System.Windows.Forms.HelpProvider helpProvider;

        /// <summary>
        /// Shows the page whose array index equals the integer value of panel, and unchecks the
        /// other toolbar buttons. The two arrays must keep the same order as each other and as
        /// TshowPanel's values. For example, a value of 2 shows pShowConnection, checks bConnection
        /// and hides the other five. A value outside 0 to 5 hides every page.
        /// </summary>
        private void showPanel(TshowPanel panel)
        {
            Panel[] panels = { pShowDevice, pShowChannels, pShowConnection, pShowScheduler, pShowAdvanced, pShowPresets };
            ToolStripButton[] buttons = { bDevice, bChannels, bConnection, bScheduler, bAdvanced, bSasPresets };
            for (int i = 0; i < panels.Length; i++)
            {
                // The chained assignment sets Checked first, then copies the same bool to Visible,
                // so a button and its page cannot disagree.
                panels[i].Visible = buttons[i].Checked = (i == (int)panel);
            }
        }

        /// <summary>
        /// Only status 1 counts as connected; any other value, such as 0 or -1, shows the
        /// disconnected state. Example: 1 gives "Disconnect", "Connected to " plus the port name,
        /// and setButtonsState(0). Anything else gives "Connect", "Disconnected" and
        /// setButtonsState(1).
        /// </summary>
        private void setConnectionStatus(int status)
        {
            bConnect2.Text = (status == 1) ? "Disconnect" : "Connect";
            // PortName is read at call time, so the port must already be set before this is called
            // with 1.
            lConnection.Text = (status == 1) ? "Connected to " + serialPort.PortName : "Disconnected";
            setButtonsState((status == 1) ? 0 : 1);
        }

        /// <summary>
        /// Each page button only switches the visible page. No data is loaded or saved when the
        /// page changes.
        /// </summary>
        private void bDevice_Click(object sender, EventArgs e)
        {
            showPanel(TshowPanel.device);
        }

        private void bChannels_Click(object sender, EventArgs e)
        {
            showPanel(TshowPanel.channels);
        }

        private void bConnection_Click(object sender, EventArgs e)
        {
            showPanel(TshowPanel.connection);
        }

        private void bScheduler_Click(object sender, EventArgs e)
        {
            showPanel(TshowPanel.scheduler);
        }

        private void bAdvanced_Click(object sender, EventArgs e)
        {
            showPanel(TshowPanel.advanced);
        }

        private void bSasPresets_Click(object sender, EventArgs e)
        {
            showPanel(TshowPanel.presets);
        }

        /// <summary>
        /// Shared by three radio buttons and cChangeProxy. Switching a radio button raises
        /// CheckedChanged on both the button being cleared and the one being set, so this runs
        /// twice per switch. sender is ignored.
        /// </summary>
        private void proxyOptions_CheckedChanged(object sender, EventArgs e)
        {
            handleProxyOptions();
        }

        /// <summary>
        /// Shared by both the Schedule group and the Playlist update group, so any change in either
        /// group runs the same handling.
        /// </summary>
        private void scheduleOptions_CheckedChanged(object sender, EventArgs e)
        {
            handleScheduleOptions();
        }

        /// <summary>
        /// Attached to both ISP radio buttons.
        /// </summary>
        private void ispOptions_CheckedChanged(object sender, EventArgs e)
        {
            handleISPpanel();
        }

        /// <summary>
        /// Attached to the advanced checkboxes and also to cRds.SelectedIndexChanged, so changing
        /// the RDS value reruns the handling too.
        /// </summary>
        private void advancedOptions_Changed(object sender, EventArgs e)
        {
            handleAdvancedOptions();
        }

        /// <summary>
        /// Runs when either the streaming mode or the format combo of preset 1 changes.
        /// </summary>
        private void presetOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            handlePresetOptions();
        }

        /// <summary>
        /// Forwards to the File menu's Update firmware handler so the toolbar button and the menu
        /// item behave the same. The toolbar button is passed on as sender.
        /// </summary>
        private void bUpdateFW_Click(object sender, EventArgs e)
        {
            updateFirmwareToolStripMenuItem1_Click(sender, e);
        }

        private void bLoadBIN_Click(object sender, EventArgs e)
        {
            handleOpenBINfile();
        }

        private void extraMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the dialog modally and blocks until it closes. The dialog result is not used.
            new PrivateKey().ShowDialog();
        }
    }
}
