/*
 * Drives the main STP window against a Device.exe process run under mono, pressing its buttons the
 * way a user would, and checks both the window and the process output. Device starts that process
 * and owns one window at a time. Connect, Read and Program call the window's private handlers
 * through Priv, then pump the message loop with Wait until the window's busy flags clear. Dialogs
 * runs on the same thread: its timer ticks only while a message loop is pumped, either by Wait or
 * by the nested loop of a modal box, and then answers whichever box or file dialog is open. Each
 * test builds its Device in a using block, so the dialog timer, the window and the process are
 * released in that order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace STP.Tests
{
    /// <summary>
    /// Answers the dialogs that come up while a test runs, as a user would: a message box with the
    /// button Answer names, a file dialog with FileName.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// A Forms timer, so Tick runs on the UI thread and only while messages are pumped. A modal
        /// box's own message loop pumps it, which is how a box that blocks the tested handler still
        /// gets answered.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>
        /// The caption of every message box answered, in the order seen, e.g. "STP Warning #203".
        /// Tests compare the whole list, so one extra box fails them.
        /// </summary>
        public readonly List<string> Boxes = new List<string>();
        /// <summary>
        /// The button name or text clicked on each message box. Tests switch it to "Yes" or "No"
        /// before a step that asks.
        /// </summary>
        public string Answer = "OK";
        /// <summary>
        /// The path typed into every open or save dialog. It is null until a test sets it.
        /// </summary>
        public string FileName;

        public Dialogs()
        {
            timer.Tick += (s, e) =>
            {
                // Copied to a list first, because clicking a button closes the dialog and changes
                // OpenForms during the loop.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
                {
                    // The box and file dialog forms are told apart by their runtime type name, not
                    // by a referenced type.
                    if (dialog.GetType().Name == "MessageBoxForm")
                    {
                        Boxes.Add(dialog.Text);
                        click(dialog, Answer);
                    }
                    else if (dialog.GetType().Name == "DialogForm")
                    {
                        // Only controls whose exact type is ComboBox count, so subclasses are
                        // skipped. The second of them takes the file name, and ElementAt throws if
                        // fewer than two exist.
                        controls(dialog).OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = FileName;
                        // First throws if the dialog has neither an Open nor a Save button.
                        controls(dialog).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Walks the tree depth-first: each child is followed by all of its descendants, so buttons
        /// nested inside panels are found too.
        /// </summary>
        private static IEnumerable<Control> controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(controls(c)));
        }

        /// <summary>
        /// Matches a button by Name, or by Text with the '&amp;' mnemonic markers removed, so
        /// "&amp;Yes" matches "Yes"; First throws when no button matches. Both the timer and the
        /// key generator tests call this directly.
        /// </summary>
        public static void click(Control parent, string button)
        {
            controls(parent).OfType<Button>().First(b => b.Name == button || b.Text.Replace("&", "") == button).PerformClick();
        }

        public void Dispose()
        {
            // Stops the timer so that no later test's dialogs are answered with this instance's
            // settings.
            timer.Dispose();
        }
    }

    /// <summary>
    /// Runs the device stand-in on a pseudo-terminal for one test and stops it afterwards.
    /// </summary>
    internal sealed class Device : IDisposable
    {
        private readonly Process process;
        /// <summary>
        /// Holds the window from the latest Connect. Connect and Dispose both dispose it, so a test
        /// must not keep using an older window.
        /// </summary>
        private STPform form;
        /// <summary>
        /// Holds every line the process writes to standard output. The reader thread writes it and
        /// Text reads it, both under a lock on this writer.
        /// </summary>
        public readonly StringWriter Log = new StringWriter();
        /// <summary>
        /// Created with the Device, so its timer answers dialogs for the whole test.
        /// </summary>
        public readonly Dialogs Dialogs = new Dialogs();

        public Device(string args)
        {
            // The folder of the test assembly; the process path below climbs four folders from
            // there.
            string dir = Path.GetDirectoryName(new Uri(typeof(Device).Assembly.CodeBase).LocalPath);
            // The process runs through mono with the device type and options as arguments.
            // Standard output is redirected so its lines can be matched.
            process = Process.Start(new ProcessStartInfo("mono", Path.Combine(dir, "../../../../stubs/Device/bin/Debug/net48/Device.exe") + " " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Lines arrive on a thread-pool thread, hence the lock. e.Data is null when the stream
            // closes, and WriteLine then writes an empty line.
            process.OutputDataReceived += (s, e) => { lock (Log) Log.WriteLine(e.Data); };
            process.BeginOutputReadLine();
            // The constructor fails the test unless "registered" appears within 20 seconds, so no
            // test starts before the process is ready.
            Assert.True(Wait(() => Text.Contains("registered"), 20));
        }

        public string Text
        {
            // Returns a snapshot of everything logged so far; a returned string does not reflect
            // later output.
            get { lock (Log) return Log.ToString(); }
        }

        /// <summary>
        /// Lets the form's timers run until the condition holds.
        /// </summary>
        public static bool Wait(Func<bool> done, int seconds)
        {
            // Polls every 10 ms. Application.DoEvents runs pending timer ticks of the window and
            // of Dialogs on this thread, and that is what lets the awaited work move forward.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // The condition is checked once more after the deadline, so one met during the last
            // sleep still counts. Wait(() => false, n) is a plain n-second pump.
            return done();
        }

        /// <summary>
        /// A main window connected to the stand-in, as the connect button leaves it.
        /// </summary>
        public STPform Connect()
        {
            if (form != null)
            {
                // The stand-in boots again when it sees the port closed and reopened.
                form.Dispose();
                Thread.Sleep(300);
            }
            form = Priv.NewForm();
            // The driver check's result is stored in driverOK and asserted before any connection
            // is tried.
            Priv.Set(form, "driverOK", Priv.Call(form, "VCPdriverFound"));
            Assert.True(Priv.Get<bool>(form, "driverOK"));
            Priv.Call(form, "connectToFirstComm");
            Assert.True((bool)Priv.Call(form, "serialConnected"));
            Priv.Call(form, "EnableDeviceLogging");
            // The window is handed back only once the status label reads "Selftest PASS"; any
            // other text after 10 s fails the test.
            Assert.True(Wait(() => Priv.Get<ToolStripStatusLabel>(form, "lSelftest").Text == "Selftest PASS", 10));
            return form;
        }

        /// <summary>
        /// Reads the device into the window, as the Read button does.
        /// </summary>
        public void Read()
        {
            // The handler gets a null sender and empty args. The read then runs on the window's
            // timers, so its end is awaited through the private retrieving flag.
            Priv.Call(form, "bRead_Click", null, EventArgs.Empty);
            // The log pane text is the assertion message, so a read still running after 30 s shows
            // what was exchanged.
            Assert.True(Wait(() => !(bool)Priv.Get<object>(form, "retrieving"), 30), DeviceTests.log(form));
        }

        /// <summary>
        /// Programs the window's values, as the Program button does, and returns the debugger's text.
        /// </summary>
        public string Program()
        {
            Priv.Call(form, "bProgram_Click", null, EventArgs.Empty);
            // Waits until both programmingParameters and retrieving are false. The wait is not
            // asserted, so a stalled run shows up only through the returned text.
            Wait(() => !(bool)Priv.Get<object>(form, "programmingParameters") && !(bool)Priv.Get<object>(form, "retrieving"), 30);
            // One more second of pumping lets trailing debugger messages be written before they
            // are read.
            Wait(() => false, 1);
            return Messages(form);
        }

        /// <summary>
        /// The text of the form's debugger window.
        /// </summary>
        public static string Messages(STPform form)
        {
            // debugger is read as an object and its private tMessages field is found on its
            // runtime type, so its class is never named here.
            object window = Priv.Get<object>(form, "debugger");
            return ((TextBox)window.GetType().GetField("tMessages", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window)).Text;
        }

        public void Dispose()
        {
            // The dialog timer stops first, then the window closes its port, then the process gets
            // SIGTERM through kill and up to 5 s to exit.
            Dialogs.Dispose();
            if (form != null)
            {
                form.Dispose();
            }
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit(5000);
        }
    }

    public class DeviceTests
    {
        /// <summary>
        /// Returns the window's log pane text. Tests pass it as an assertion message so failures
        /// show the serial exchange.
        /// </summary>
        internal static string log(STPform form)
        {
            return Priv.Get<RichTextBox>(form, "logsLog").Text;
        }

        [Fact]
        public void ConnectButtonReconnectsToTheSavedPortAndReads()
        {
            using (Device device = new Device("Lisa_LCD"))
            {
                STPform form = device.Connect();
                // bConnect2 toggles: the first click on a connected window disconnects, and the
                // second reconnects to the port it had.
                Priv.Call(form, "bConnect2_Click", null, EventArgs.Empty);
                Assert.False((bool)Priv.Call(form, "serialConnected"));
                Priv.Call(form, "bConnect2_Click", null, EventArgs.Empty);
                Assert.True((bool)Priv.Call(form, "serialConnected"));
                // A reconnect also reads the device. Group index 4 is what a Lisa_LCD read
                // selects, as the read theory below also expects.
                Assert.True(Device.Wait(() => Priv.Get<ComboBox>(form, "productGroupC").SelectedIndex == 4, 30), log(form));
                Assert.Empty(device.Dialogs.Boxes);

                // A port that has gone away is picked from the list while connected.
                ToolStripComboBox ports = Priv.Get<ToolStripComboBox>(form, "comPortBox");
                // /dev/stp-gone exists only in the list. Selecting it while connected must drop
                // the connection and raise exactly one information box.
                ports.Items.Add("/dev/stp-gone");
                ports.SelectedItem = "/dev/stp-gone";
                Assert.False((bool)Priv.Call(form, "serialConnected"));
                Assert.Equal("Connect", Priv.Get<ToolStripButton>(form, "bConnect2").Text);
                Assert.Equal(new[] { "STP Information #104" }, device.Dialogs.Boxes);
            }
        }

        [Fact]
        public void ConnectWithoutADeviceWarns()
        {
            // The cable's driver is installed, as the stand-in leaves it.
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(Priv.Get<string>(null, "HK_SUBKEY_VCP_UNINSTALL")).Close();
            // No Device process runs here, so the click must leave the window disconnected with a
            // single warning box.
            using (Dialogs dialogs = new Dialogs())
            using (STPform form = Priv.NewForm())
            {
                Priv.Call(form, "bConnect2_Click", null, EventArgs.Empty);
                Assert.False((bool)Priv.Call(form, "serialConnected"));
                Assert.Equal(new[] { "STP Warning #203" }, dialogs.Boxes);
            }
        }

        [Fact]
        public void TypedCommandIsAnsweredInTheLog()
        {
            using (Device device = new Device("SIR120"))
            {
                STPform form = device.Connect();
                TextBox cmd = Priv.Get<TextBox>(form, "cmdC");
                cmd.Text = "mode";
                // The Enter key handler is called directly; the device's answer is looked for in
                // the window's log pane.
                Priv.Call(form, "cmdC_KeyDown", cmd, new KeyEventArgs(Keys.Enter));
                Assert.True(Device.Wait(() => log(form).Contains("Mode: 3"), 10), log(form));
            }
        }

        /// <summary>
        /// Each row gives the process argument, the product group index a read must select, and the
        /// device type item it must show. For "ObdetixUSB:T" the shown type is "T".
        /// </summary>
        [Theory]
        [InlineData("SIR120", 2, "SIR120")]
        [InlineData("Lisa_LCD", 4, "Lisa_LCD")]
        [InlineData("E", 0, "E")]
        [InlineData("ObdetixUSB:T", 1, "T")]
        [InlineData("SAS250", 3, "SAS250")]
        public void ReadShowsTheDeviceSettings(string type, int group, string shown)
        {
            using (Device device = new Device(type))
            {
                STPform form = device.Connect();
                device.Read();
                Assert.Empty(device.Dialogs.Boxes);
                Assert.Equal(group, Priv.Get<ComboBox>(form, "productGroupC").SelectedIndex);
                Assert.Equal(shown, Priv.Get<ComboBox>(form, "deviceTypeC").SelectedItem);
                Assert.True(Priv.Get<RadioButton>(form, "mode3RB").Checked);
                // Group 3 is checked through its first preset's target IP. Every other group must
                // show "Radio 2" as the second channel's name.
                if (group == 3)
                {
                    Assert.Equal("192.168.1.10", Priv.Get<Control>(form, "pr1TargetIP").Text);
                }
                else
                {
                    Assert.Equal("Radio 2", Priv.Get<DataGridView>(form, "channelGrid").Rows[1].Cells[1].Value);
                }
            }
        }

        [Fact]
        public void ReadThatStopsAnsweringEndsInTheWarning()
        {
            // --silent-after 3 is passed to the process. The read must end with exactly one
            // warning box, #223.
            using (Device device = new Device("SIR120 --silent-after 3"))
            {
                STPform form = device.Connect();
                device.Read();
                Assert.Equal(new[] { "STP Warning #223" }, device.Dialogs.Boxes);
            }
        }

        [Theory]
        [InlineData("SIR120")]
        [InlineData("E")]
        public void ProgramWritesTheWindowValuesToTheDevice(string type)
        {
            using (Device device = new Device(type))
            {
                STPform form = device.Connect();
                device.Read();
                // ipAddress is enabled only while staticIPRB is checked, so the radio button is
                // set before the address fields.
                Priv.Get<RadioButton>(form, "staticIPRB").Checked = true;
                Priv.Get<Control>(form, "ipAddress").Text = "10.1.2.3";
                Priv.Get<Control>(form, "netmask").Text = "255.0.0.0";
                Priv.Get<Control>(form, "gateway").Text = "10.0.0.1";
                Priv.Get<Control>(form, "dns1").Text = "10.0.0.2";
                Priv.Get<Control>(form, "dns2").Text = "10.0.0.3";
                Priv.Get<DataGridView>(form, "channelGrid").Rows[1].Cells[1].Value = "Jazz";
                Assert.Contains("Programming parameters done!", device.Program());
                // After programming, the log pane must not contain the text MASTER_PASSWORD.
                Assert.DoesNotContain("MASTER_PASSWORD", log(form));

                // A new window and a new connection, so the values checked next come from the
                // device rather than from the old window.
                STPform read = device.Connect();
                device.Read();
                Assert.True(Priv.Get<RadioButton>(read, "staticIPRB").Checked);
                Assert.Equal("10.1.2.3", Priv.Get<Control>(read, "ipAddress").Text);
                Assert.Equal("Jazz", Priv.Get<DataGridView>(read, "channelGrid").Rows[1].Cells[1].Value);
            }
        }

        [Fact]
        public void ProgramStopsAtAValueTheDeviceRejects()
        {
            using (Device device = new Device("SIR120"))
            {
                STPform form = device.Connect();
                device.Read();
                Priv.Get<RadioButton>(form, "staticIPRB").Checked = true;
                // 999 is outside an IPv4 octet's 0–255 range. The failure text must name the step
                // it stopped at, the IP address setting.
                Priv.Get<Control>(form, "ipAddress").Text = "999.1.2.3";
                string steps = device.Program();
                Assert.Contains("Programming parameters failed...[", steps);
                Assert.Contains("Setting IP address to: 999.1.2.3]", steps);
            }
        }

        [Fact]
        public void AnotherDeviceTypeIsConfirmedBeforeProgramming()
        {
            using (Device device = new Device("SIR120"))
            {
                STPform form = device.Connect();
                // Group 2 with SIR150 differs from the SIR120 the process reports, so Program asks
                // first; answering No must cancel it.
                Priv.Get<ComboBox>(form, "productGroupC").SelectedIndex = 2;
                Priv.Get<ComboBox>(form, "deviceTypeC").SelectedItem = "SIR150";
                device.Dialogs.Answer = "No";
                Assert.Contains("Programming parameters canceled...", device.Program());
                Assert.Equal(new[] { "STP Information #199" }, device.Dialogs.Boxes);
                // The process output must contain no "set " command.
                Assert.DoesNotContain("set ", device.Text);
            }
        }

        /// <summary>
        /// Customer ID 42 must lead to "set cid 255", while 131 must lead to the refusal text.
        /// Either may appear in the debugger or in the process output, so both are searched.
        /// </summary>
        [Theory]
        [InlineData(42, "set cid 255")]
        [InlineData(131, "Resetting the customer ID not allowed on this device")]
        public void CustomerIdIsResetOnLisa(int id, string seen)
        {
            using (Device device = new Device("Lisa_Compact --customerid " + id))
            {
                STPform form = device.Connect();
                device.Read();
                Priv.Get<RadioButton>(form, "rbResetCID").Checked = true;
                string steps = device.Program();
                Assert.Contains(seen, steps + device.Text);
            }
        }
    }
}
