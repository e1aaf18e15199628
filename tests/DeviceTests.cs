using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace STP.Tests
{
    /// <summary>
    /// Runs the device stand-in on a pseudo-terminal for one test and stops it afterwards.
    /// </summary>
    internal sealed class Device : IDisposable
    {
        private readonly Process process;
        private STPform form;
        public readonly StringWriter Log = new StringWriter();

        public Device(string args)
        {
            string dir = Path.GetDirectoryName(new Uri(typeof(Device).Assembly.CodeBase).LocalPath);
            process = Process.Start(new ProcessStartInfo("mono", Path.Combine(dir, "../../../../stubs/Device/bin/Debug/net48/Device.exe") + " " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            process.OutputDataReceived += (s, e) => { lock (Log) Log.WriteLine(e.Data); };
            process.BeginOutputReadLine();
            Assert.True(Wait(() => Text.Contains("registered"), 20));
        }

        public string Text
        {
            get { lock (Log) return Log.ToString(); }
        }

        /// <summary>
        /// Lets the form's timers run until the condition holds.
        /// </summary>
        public static bool Wait(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        /// <summary>
        /// A main window connected to the stand-in, as the connect button leaves it.
        /// </summary>
        public STPform Connect()
        {
            form = Priv.NewForm();
            Assert.True((bool)Priv.Call(form, "VCPdriverFound"));
            Priv.Call(form, "connectToFirstComm");
            Assert.True((bool)Priv.Call(form, "serialConnected"));
            Priv.Call(form, "EnableDeviceLogging");
            return form;
        }

        public void Dispose()
        {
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
        private static string log(STPform form)
        {
            return Priv.Get<RichTextBox>(form, "logsLog").Text;
        }

        [Fact]
        public void TypedCommandIsAnsweredInTheLog()
        {
            using (Device device = new Device("SIR120"))
            {
                STPform form = device.Connect();
                TextBox cmd = Priv.Get<TextBox>(form, "cmdC");
                cmd.Text = "mode";
                Priv.Call(form, "cmdC_KeyDown", cmd, new KeyEventArgs(Keys.Enter));
                Assert.True(Device.Wait(() => log(form).Contains("Mode: 3"), 10), log(form));
            }
        }

        [Fact]
        public void ReadShowsTheDeviceSettings()
        {
            using (Device device = new Device("SIR120"))
            {
                STPform form = device.Connect();
                Priv.Call(form, "bRead_Click", null, EventArgs.Empty);
                Assert.True(Device.Wait(() => !(bool)Priv.Get<object>(form, "retrieving"), 30), log(form));
                Assert.Equal("SIR120", Priv.Get<ComboBox>(form, "deviceTypeC").SelectedItem);
                Assert.True(Priv.Get<RadioButton>(form, "mode3RB").Checked);
                Assert.Equal("Radio 2", Priv.Get<DataGridView>(form, "channelGrid").Rows[1].Cells[1].Value);
            }
        }
    }
}
