/*
 * A WinForms user control for editing one streaming preset: the action, name, encoder profile,
 * streaming mode, transport, target, port, mountpoint, password and station details. Host code
 * reads and writes each setting through public properties that go straight to the child controls
 * built in InitializeComponent. On Load it first applies the device type 1 defaults and then the
 * stored enabled state. Calling updateInterfaceDevice resets the combo selections, so call it
 * before filling in a saved preset.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace WindowsControlLibrary1
{
	public class SASpreset : UserControl
	{
		/// <summary>
		/// Writing this field directly does not change Enabled until Load runs; the isPresetEnabled
		/// setter applies it at once.
		/// </summary>
		public bool presetEnabled = true;

		public SASpreset()
		{
			// Must run before any property is used, because every property reads or writes a child
			// control that is created here.
			InitializeComponent();
		}

		private void SASpreset_Load(object sender, EventArgs e)
		{
			updateInterfaceDevice(1, "");
			enableDisablePreset(presetEnabled);
		}

		private void enableDisablePreset(bool isEnabled)
		{
			Enabled = isEnabled;
		}

		/// <summary>
		/// Always selects index 0 for transport and action and disables the profile, auto-record,
		/// streaming-mode and transport controls. devType 0 enables the target, mountpoint and
		/// password boxes and selects "Pull by client" and "Music (Stereo at 44,1kHz)". devType 1
		/// disables them and selects index 0 in both lists. Any other value gets only the common
		/// resets.
		/// </summary>
		public void updateInterfaceDevice(int devType, string Arg)
		{
			prTransportLayer.SelectedIndex = 0;
			prAction.SelectedIndex = 0;
			prProfile.Enabled = prAutoRecord.Enabled = prStreamingMode.Enabled = prTransportLayer.Enabled = false;

			switch (devType)
			{
				case 0:
					prPassword.Enabled = 
					prMountpoint.Enabled = 
					prTargetIP.Enabled = true;
					prStreamingMode.SelectedIndex = 1;
					prProfile.SelectedIndex = 3;
					break;
				case 1:
					prPassword.Enabled =
					prMountpoint.Enabled =
					prTargetIP.Enabled = false;
					prStreamingMode.SelectedIndex = 0;
					prProfile.SelectedIndex = 0;
					break;
			}
		}



		/// <summary>
		/// Setting Enabled on the user control also makes every child control unusable.
		/// </summary>
		public bool isPresetEnabled
		{
			set { presetEnabled = value; enableDisablePreset(value); }
			get { return presetEnabled; }
		}

		/// <summary>
		/// The index properties follow ComboBox.SelectedIndex rules: -1 clears the selection and
		/// any value past the item count throws ArgumentOutOfRangeException.
		/// </summary>
		public int profileAction
		{
			set { prAction.SelectedIndex = value; }
			get { return prAction.SelectedIndex; }
		}

		public int oggProfileSelectedIndex
		{
			set { prProfile.SelectedIndex = value; }
			get { return prProfile.SelectedIndex; }
		}

		public String profileNameText
		{
			set { prName.Text = value; }
			get { return prName.Text; }
		}

		public bool autoRecordCheck
		{
			set { prAutoRecord.Checked = value; }
			get { return prAutoRecord.Checked; }
		}

		public int streamingMode
		{
			set { prStreamingMode.SelectedIndex = value; }
			get { return prStreamingMode.SelectedIndex; }
		}

		public int transportLayer
		{
			set { prTransportLayer.SelectedIndex = value; }
			get { return prTransportLayer.SelectedIndex; }
		}

		public String targetIpText
		{
			set { prTargetIP.Text = value; }
			get { return prTargetIP.Text; }
		}

		public String audioPort
		{
			set { prPort.Text = value; }
			get { return prPort.Text; }
		}

		public String iceMountpoint
		{
			set { prMountpoint.Text = value; }
			get { return prMountpoint.Text; }
		}

		public String icePassword
		{
			set { prPassword.Text = value; }
			get { return prPassword.Text; }
		}

		/// <summary>
		/// Write-only, and the value is shown after a fixed prefix, so "64 kbps" is displayed as
		/// "Approximately: 64 kbps".
		/// </summary>
		public String approximateBitrate
		{
			set { prBitrate.Text = "Approximately: " + value; }
		}
		
		public String stationName
		{
			set { prStationName.Text = value; }
			get { return prStationName.Text; }
		}

		public String stationDescription
		{
			set { prStationDescription.Text = value; }
			get { return prStationDescription.Text; }
		}
		
		public String stationGenre
		{
			set { prStationGenre.Text = value; }
			get { return prStationGenre.Text; }
		}
		
		/// <summary>
		/// Shows the password in plain text while the box has focus.
		/// </summary>
		private void prPassword_Enter(object sender, EventArgs e)
		{
			prPassword.PasswordChar = '\0';
		}

		/// <summary>
		/// Masks the password with '*' again once focus leaves.
		/// </summary>
		private void prPassword_Leave(object sender, EventArgs e)
		{
			prPassword.PasswordChar = '*';
		}

		private void prPort_KeyPress(object sender, KeyPressEventArgs e)
		{
			Regex r = new Regex(@"^[0-9]*$");
			// Only digits and the character codes 8 (backspace) and 17 are let through. For
			// example, '7' is inserted, while 'a' is marked Handled and dropped.
			if ((r.IsMatch(e.KeyChar.ToString()) == false) && (e.KeyChar!=8) && (e.KeyChar!=17))
			{
				e.Handled = true;
			}
		}


		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.label21 = new System.Windows.Forms.Label();
			this.prAction = new System.Windows.Forms.ComboBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.prBitrate = new System.Windows.Forms.Label();
			this.prProfile = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.prAutoRecord = new System.Windows.Forms.CheckBox();
			this.prName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.prTransportLayer = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.prStreamingMode = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.prPassword = new System.Windows.Forms.MaskedTextBox();
			this.lSasPw = new System.Windows.Forms.Label();
			this.prTargetIP = new System.Windows.Forms.TextBox();
			this.prMountpoint = new System.Windows.Forms.TextBox();
			this.lSasAddress = new System.Windows.Forms.Label();
			this.lSasMount = new System.Windows.Forms.Label();
			this.lSasPort = new System.Windows.Forms.Label();
			this.prPort = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label20 = new System.Windows.Forms.Label();
			this.prStationGenre = new System.Windows.Forms.TextBox();
			this.prStationName = new System.Windows.Forms.TextBox();
			this.lSasStName = new System.Windows.Forms.Label();
			this.lSasStDescription = new System.Windows.Forms.Label();
			this.prStationDescription = new System.Windows.Forms.TextBox();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();

			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.label21.Location = new System.Drawing.Point(11, 10);
			this.label21.Name = "label21";
			this.label21.Size=new System.Drawing.Size(343, 16);
			this.label21.TabIndex = 210;
			this.label21.Text = "I would like to perform the following action with this preset:";
			// 
			// prAction
			// 
			this.prAction.AutoCompleteCustomSource.AddRange(new string[] {
                                                                                     "Do not program preset to device",
                                                                                     "Program this preset to my device",
                                                                                     "Remove this preset from my device"});
			this.prAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.prAction.FormattingEnabled = true;
			this.prAction.Items.AddRange(new object[] {
                                                                  "Do not program",
                                                                  "Program this preset to my device",
                                                                  "Remove this preset from my device"});
			this.prAction.Location = new System.Drawing.Point(377, 7);
			this.prAction.Name = "prAction";
			this.prAction.Size=new System.Drawing.Size(213, 23);
			this.prAction.TabIndex = 209;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.prBitrate);
			this.groupBox4.Controls.Add(this.prProfile);
			this.groupBox4.Controls.Add(this.label4);
			this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.groupBox4.Location = new System.Drawing.Point(4, 105);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size=new System.Drawing.Size(609, 54);
			this.groupBox4.TabIndex = 208;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Encoding settings";
			// 
			// prBitrate
			// 
			this.prBitrate.AutoSize = true;
			this.prBitrate.Location = new System.Drawing.Point(380, 23);
			this.prBitrate.Name = "prBitrate";
			this.prBitrate.Size=new System.Drawing.Size(97, 16);
			this.prBitrate.TabIndex = 112;
			this.prBitrate.Text = "Approximately:";
			// 
			// prProfile
			// 
			this.prProfile.FormattingEnabled = true;
			this.prProfile.Items.AddRange(new object[] {
                                                                   "Voice (Mono at 8kHz)",
                                                                   "Wideband Voice (Mono at 16kHz)",
                                                                   "HiFi Voice (Mono at 44,1kHz)",
                                                                   "Music (Stereo at 44,1kHz)"});
			this.prProfile.Location = new System.Drawing.Point(176, 20);
			this.prProfile.Name = "prProfile";
			this.prProfile.Size=new System.Drawing.Size(194, 23);
			this.prProfile.TabIndex = 203;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 23);
			this.label4.Name = "label4";
			this.label4.Size=new System.Drawing.Size(168, 16);
			this.label4.TabIndex = 68;
			this.label4.Text = "Encoder profile to be used:";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.prAutoRecord);
			this.groupBox3.Controls.Add(this.prName);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.groupBox3.Location = new System.Drawing.Point(3, 40);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size=new System.Drawing.Size(609, 54);
			this.groupBox3.TabIndex = 205;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "General settings";
			// 
			// prAutoRecord
			// 
			this.prAutoRecord.AutoSize = true;
			this.prAutoRecord.Location = new System.Drawing.Point(262, 22);
			this.prAutoRecord.Name = "prAutoRecord";
			this.prAutoRecord.Size=new System.Drawing.Size(334, 20);
			this.prAutoRecord.TabIndex = 202;
			this.prAutoRecord.Text = "Automatically record when streaming with this preset";
			this.prAutoRecord.UseVisualStyleBackColor = true;
			// 
			// prName
			// 
			this.prName.Location = new System.Drawing.Point(92, 22);
			this.prName.Name = "prName";
			this.prName.Size=new System.Drawing.Size(148, 21);
			this.prName.TabIndex = 201;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.label3.Location = new System.Drawing.Point(4, 23);
			this.label3.Name = "label3";
			this.label3.Size=new System.Drawing.Size(87, 16);
			this.label3.TabIndex = 113;
			this.label3.Text = "Preset name:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.prTransportLayer);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Controls.Add(this.prStreamingMode);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.prPassword);
			this.groupBox1.Controls.Add(this.lSasPw);
			this.groupBox1.Controls.Add(this.prTargetIP);
			this.groupBox1.Controls.Add(this.prMountpoint);
			this.groupBox1.Controls.Add(this.lSasAddress);
			this.groupBox1.Controls.Add(this.lSasMount);
			this.groupBox1.Controls.Add(this.lSasPort);
			this.groupBox1.Controls.Add(this.prPort);
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.groupBox1.Location = new System.Drawing.Point(4, 169);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size=new System.Drawing.Size(608, 107);
			this.groupBox1.TabIndex = 206;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Stream settings";
			// 
			// prTransportLayer
			// 
			this.prTransportLayer.FormattingEnabled = true;
			this.prTransportLayer.Items.AddRange(new object[] {
                                                                          "TCP",
                                                                          "UDP"});
			this.prTransportLayer.Location = new System.Drawing.Point(415, 23);
			this.prTransportLayer.Name = "prTransportLayer";
			this.prTransportLayer.Size=new System.Drawing.Size(80, 23);
			this.prTransportLayer.TabIndex = 206;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(305, 26);
			this.label16.Name = "label16";
			this.label16.Size=new System.Drawing.Size(102, 16);
			this.label16.TabIndex = 116;
			this.label16.Text = "Transport layer:";
			// 
			// prStreamingMode
			// 
			this.prStreamingMode.FormattingEnabled = true;
			this.prStreamingMode.Items.AddRange(new object[] {
                                                                         "To Icecast2",
                                                                         "Pull by client",
                                                                         "Push by SAS"});
			this.prStreamingMode.Location = new System.Drawing.Point(121, 23);
			this.prStreamingMode.Name = "prStreamingMode";
			this.prStreamingMode.Size=new System.Drawing.Size(166, 23);
			this.prStreamingMode.TabIndex = 205;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(3, 26);
			this.label13.Name = "label13";
			this.label13.Size=new System.Drawing.Size(110, 16);
			this.label13.TabIndex = 113;
			this.label13.Text = "Streaming mode:";
			// 
			// prPassword
			// 
			this.prPassword.Location = new System.Drawing.Point(415, 79);
			this.prPassword.Name = "prPassword";
			this.prPassword.PasswordChar = '*';
			this.prPassword.Size=new System.Drawing.Size(166, 21);
			this.prPassword.TabIndex = 210;
			this.prPassword.Leave += new System.EventHandler(this.prPassword_Leave);
			this.prPassword.Enter += new System.EventHandler(this.prPassword_Enter);
			// 
			// lSasPw
			// 
			this.lSasPw.AutoSize = true;
			this.lSasPw.Location = new System.Drawing.Point(305, 82);
			this.lSasPw.Name = "lSasPw";
			this.lSasPw.Size=new System.Drawing.Size(71, 16);
			this.lSasPw.TabIndex = 7;
			this.lSasPw.Text = "Password:";
			// 
			// prTargetIP
			// 
			this.prTargetIP.Location = new System.Drawing.Point(121, 51);
			this.prTargetIP.Name = "prTargetIP";
			this.prTargetIP.Size=new System.Drawing.Size(166, 21);
			this.prTargetIP.TabIndex = 207;
			// 
			// prMountpoint
			// 
			this.prMountpoint.Location = new System.Drawing.Point(415, 51);
			this.prMountpoint.Name = "prMountpoint";
			this.prMountpoint.Size=new System.Drawing.Size(166, 21);
			this.prMountpoint.TabIndex = 209;
			// 
			// lSasAddress
			// 
			this.lSasAddress.AutoSize = true;
			this.lSasAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.lSasAddress.Location = new System.Drawing.Point(3, 54);
			this.lSasAddress.Name = "lSasAddress";
			this.lSasAddress.Size=new System.Drawing.Size(119, 16);
			this.lSasAddress.TabIndex = 0;
			this.lSasAddress.Text = "Target IP address:";
			// 
			// lSasMount
			// 
			this.lSasMount.AutoSize = true;
			this.lSasMount.Location = new System.Drawing.Point(305, 54);
			this.lSasMount.Name = "lSasMount";
			this.lSasMount.Size=new System.Drawing.Size(76, 16);
			this.lSasMount.TabIndex = 5;
			this.lSasMount.Text = "Mountpoint:";
			// 
			// lSasPort
			// 
			this.lSasPort.AutoSize = true;
			this.lSasPort.Location = new System.Drawing.Point(3, 82);
			this.lSasPort.Name = "lSasPort";
			this.lSasPort.Size=new System.Drawing.Size(35, 16);
			this.lSasPort.TabIndex = 3;
			this.lSasPort.Text = "Port:";
			// 
			// prPort
			// 
			this.prPort.Location = new System.Drawing.Point(121, 79);
			this.prPort.Name = "prPort";
			this.prPort.Size=new System.Drawing.Size(80, 21);
			this.prPort.TabIndex = 208;
			this.prPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.prPort_KeyPress);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label20);
			this.groupBox2.Controls.Add(this.prStationGenre);
			this.groupBox2.Controls.Add(this.prStationName);
			this.groupBox2.Controls.Add(this.lSasStName);
			this.groupBox2.Controls.Add(this.lSasStDescription);
			this.groupBox2.Controls.Add(this.prStationDescription);
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.groupBox2.Location = new System.Drawing.Point(4, 288);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size=new System.Drawing.Size(608, 71);
			this.groupBox2.TabIndex = 207;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Station Details";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(419, 19);
			this.label20.Name = "label20";
			this.label20.Size=new System.Drawing.Size(48, 16);
			this.label20.TabIndex = 120;
			this.label20.Text = "Genre:";
			// 
			// prStationGenre
			// 
			this.prStationGenre.Location = new System.Drawing.Point(422, 38);
			this.prStationGenre.Name = "prStationGenre";
			this.prStationGenre.Size=new System.Drawing.Size(170, 21);
			this.prStationGenre.TabIndex = 213;
			// 
			// prStationName
			// 
			this.prStationName.Location = new System.Drawing.Point(7, 38);
			this.prStationName.Name = "prStationName";
			this.prStationName.Size=new System.Drawing.Size(170, 21);
			this.prStationName.TabIndex = 211;
			// 
			// lSasStName
			// 
			this.lSasStName.AutoSize = true;
			this.lSasStName.Location = new System.Drawing.Point(4, 19);
			this.lSasStName.Name = "lSasStName";
			this.lSasStName.Size=new System.Drawing.Size(48, 16);
			this.lSasStName.TabIndex = 0;
			this.lSasStName.Text = "Name:";
			// 
			// lSasStDescription
			// 
			this.lSasStDescription.AutoSize = true;
			this.lSasStDescription.Location = new System.Drawing.Point(215, 19);
			this.lSasStDescription.Name = "lSasStDescription";
			this.lSasStDescription.Size=new System.Drawing.Size(79, 16);
			this.lSasStDescription.TabIndex = 3;
			this.lSasStDescription.Text = "Description:";
			// 
			// prStationDescription
			// 
			this.prStationDescription.Location = new System.Drawing.Point(218, 38);
			this.prStationDescription.Name = "prStationDescription";
			this.prStationDescription.Size=new System.Drawing.Size(170, 21);
			this.prStationDescription.TabIndex = 212;
			// 
			// SASpreset
			// 
			this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label21);
			this.Controls.Add(this.prAction);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Name = "SASpreset";
			this.Size=new System.Drawing.Size(618, 367);
			this.Load += new System.EventHandler(this.SASpreset_Load);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.ComboBox prAction;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label prBitrate;
		private System.Windows.Forms.ComboBox prProfile;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox prAutoRecord;
		private System.Windows.Forms.TextBox prName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox prTransportLayer;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.ComboBox prStreamingMode;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.MaskedTextBox prPassword;
		private System.Windows.Forms.Label lSasPw;
		private System.Windows.Forms.TextBox prTargetIP;
		private System.Windows.Forms.TextBox prMountpoint;
		private System.Windows.Forms.Label lSasAddress;
		private System.Windows.Forms.Label lSasMount;
		private System.Windows.Forms.Label lSasPort;
		private System.Windows.Forms.TextBox prPort;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox prStationGenre;
		private System.Windows.Forms.TextBox prStationName;
		private System.Windows.Forms.Label lSasStName;
		private System.Windows.Forms.Label lSasStDescription;
		private System.Windows.Forms.TextBox prStationDescription;

		/// <summary>
		/// Stays null unless designer components are added, which is why Dispose checks it before
		/// use.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

	}
}
