/*
 * Exercises the main window without any device: panel enabling, toolbar panels, saving and
 * reopening configuration files, the channel grid, config text escaping and the paused log. Priv
 * reaches the window's private fields and methods by reflection on STPform. NewForm gives a window
 * prepared by resetInterface that is never shown. save and open let a test write one window's
 * settings to a file and load them into another window. Parallel runs are turned off for the whole
 * assembly, because tests share static fields, the registry, Application.OpenForms and device
 * processes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace STP.Tests
{
    /// <summary>
    /// Reaches the form's private members, as the designer's handlers do.
    /// </summary>
    internal static class Priv
    {
        /// <summary>
        /// Finds members of any visibility, whether instance or static.
        /// </summary>
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Fields are always looked up on STPform, whatever o is; pass null for a static field. An
        /// unknown name makes GetField return null, and the call then throws
        /// NullReferenceException.
        /// </summary>
        public static T Get<T>(object o, string name)
        {
            return (T)typeof(STPform).GetField(name, Any).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            typeof(STPform).GetField(name, Any).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            try
            {
                // GetMethod throws AmbiguousMatchException for an overloaded name, so only unique
                // method names work. args must match the parameters in count and type.
                return typeof(STPform).GetMethod(name, Any).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception, so tests see it instead of the reflection
                // wrapper.
                throw e.InnerException;
            }
        }

        public static object Enum(string type, string member)
        {
            // Looks up a non-public nested enum, parses the member name and returns the boxed
            // value to pass to Call. An unknown member name throws ArgumentException.
            return System.Enum.Parse(typeof(STPform).GetNestedType(type, BindingFlags.NonPublic), member);
        }

        /// <summary>
        /// A main window as Load leaves it, without Load's dialogs.
        /// </summary>
        public static STPform NewForm()
        {
            // The window is created but never shown, so Load does not run.
            STPform form = new STPform();
            Call(form, "resetInterface");
            return form;
        }
    }

    public class FormTests
    {
        /// <summary>
        /// Group is set before type, because the type index counts within the list the chosen group
        /// leaves. For example, group 2 index 3 shows "SIR100" and index 1 shows "SIR80_old".
        /// </summary>
        private static void select(STPform form, int group, int type)
        {
            Priv.Get<ComboBox>(form, "productGroupC").SelectedIndex = group;
            Priv.Get<ComboBox>(form, "deviceTypeC").SelectedIndex = type;
        }

        [Fact]
        public void GroupTypeAndModeEnableTheirPanels()
        {
            STPform form = Priv.NewForm();
            select(form, 3, 0);
            Priv.Get<RadioButton>(form, "mode3RB").Checked = true;
            // Group 3 with mode 3 enables the SAS presets and not the channel panel. Group 2 type
            // 6 gives a −100 volume floor, a gain label and 32 rows, while type 2 gives a 0 floor
            // and 50 rows.
            Assert.True(Priv.Get<ToolStripButton>(form, "bSasPresets").Enabled);
            Assert.False(Priv.Get<ToolStripButton>(form, "bChannels").Enabled);
            Assert.True(Priv.Get<TabControl>(form, "tcPresets").Enabled);
            select(form, 2, 6);
            Assert.True(Priv.Get<ToolStripButton>(form, "bChannels").Enabled);
            Assert.Equal(-100, Priv.Get<NumericUpDown>(form, "nVolume").Minimum);
            Assert.Equal("Gain (dB)", Priv.Get<CheckBox>(form, "cBvolume").Text);
            Assert.Equal(32, Priv.Get<DataGridView>(form, "channelGrid").RowCount);
            select(form, 2, 2);
            Assert.Equal(0, Priv.Get<NumericUpDown>(form, "nVolume").Minimum);
            Assert.Equal(50, Priv.Get<DataGridView>(form, "channelGrid").RowCount);
            Priv.Get<RadioButton>(form, "staticIPRB").Checked = true;
            Assert.True(Priv.Get<Control>(form, "ipAddress").Enabled);
            Priv.Get<RadioButton>(form, "mode2RB").Checked = true;
            // Switching to mode 2 disables the second SAS preset.
            Assert.False(Priv.Get<WindowsControlLibrary1.SASpreset>(form, "saSpreset2").isPresetEnabled);
        }

        [Fact]
        public void ToolbarButtonsShowOnePanel()
        {
            STPform form = Priv.NewForm();
            // showPanel takes a TshowPanel member, here channels. The device button then moves the
            // checked state back, leaving one button checked.
            Priv.Call(form, "showPanel", Priv.Enum("TshowPanel", "channels"));
            Assert.True(Priv.Get<ToolStripButton>(form, "bChannels").Checked);
            Assert.False(Priv.Get<ToolStripButton>(form, "bDevice").Checked);
            Priv.Call(form, "bDevice_Click", null, EventArgs.Empty);
            Assert.True(Priv.Get<ToolStripButton>(form, "bDevice").Checked);
            Assert.False(Priv.Get<ToolStripButton>(form, "bChannels").Checked);
        }

        /// <summary>
        /// The writers of handleSaveConfigFile, in its order, into a file.
        /// </summary>
        private static string save(STPform form)
        {
            // The temp file is kept for open. The StreamWriter is disposed before returning, so
            // all lines are flushed.
            string file = Path.GetTempFileName();
            using (StreamWriter cfg = new StreamWriter(file))
            {
                foreach (string writer in new[] { "writeMode2LCF", "writeType2LCF", "writeRFU2LCF", "writeSchedAndSaf2LCF", "writeProxySetup2LCF", "writeISP2LCF", "writeIP2LCF", "writeAdvanced2LCF" })
                {
                    Priv.Call(form, writer, cfg);
                }
                // Group 3 saves encoder settings in place of channels, so a SAS configuration file
                // holds no channel lines.
                Priv.Call(form, Priv.Get<ComboBox>(form, "productGroupC").SelectedIndex == 3 ? "writeEncSettings2LCF" : "writeChannels2LCF", cfg);
            }
            return file;
        }

        private static void open(STPform form, string file)
        {
            foreach (string line in File.ReadAllLines(file))
            {
                // Each line is loaded with its own call; the row count and grid are refreshed only
                // after all lines are read.
                Priv.Call(form, "updateConfigInterface", line);
            }
            Priv.Call(form, "adjustNrOfRows");
            Priv.Call(form, "showChannels2Grid");
        }

        [Fact]
        public void SavedConfigurationOpensIntoTheSameFields()
        {
            STPform form = Priv.NewForm();
            select(form, 2, 3);
            Priv.Get<RadioButton>(form, "mode3RB").Checked = true;
            Priv.Get<RadioButton>(form, "staticIPRB").Checked = true;
            Priv.Get<Control>(form, "ipAddress").Text = "10.1.2.3";
            Priv.Get<RadioButton>(form, "rbProgSched").Checked = true;
            Priv.Get<RadioButton>(form, "rbDoNotProgPlsUdUrl").Checked = true;
            Priv.Get<TextBox>(form, "tScheduleUrl").Text = "http://s/sched";
            DataGridView grid = Priv.Get<DataGridView>(form, "channelGrid");
            grid.Rows[0].Cells[1].Value = "50% Jazz";
            grid.Rows[0].Cells[2].Value = "http://j/a";
            grid.Rows[1].Cells[1].Value = "Rock";
            grid.Rows[1].Cells[2].Value = "http://r/b";
            string file = save(form);

            STPform loaded = Priv.NewForm();
            // Opened into a second window, so every value checked below comes from the file.
            open(loaded, file);
            Assert.Equal(2, Priv.Get<ComboBox>(loaded, "productGroupC").SelectedIndex);
            Assert.Equal("SIR100", Priv.Get<ComboBox>(loaded, "deviceTypeC").SelectedItem);
            Assert.True(Priv.Get<RadioButton>(loaded, "mode3RB").Checked);
            Assert.True(Priv.Get<RadioButton>(loaded, "staticIPRB").Checked);
            Assert.Equal("10.1.2.3", Priv.Get<Control>(loaded, "ipAddress").Text);
            Assert.True(Priv.Get<RadioButton>(loaded, "rbProgSched").Checked);
            Assert.True(Priv.Get<RadioButton>(loaded, "rbDoNotProgPlsUdUrl").Checked);
            Assert.Equal("http://s/sched", Priv.Get<TextBox>(loaded, "tScheduleUrl").Text);
            DataGridView grid2 = Priv.Get<DataGridView>(loaded, "channelGrid");
            // SIR100 has 32 rows, and rows never edited show the "<Name>" placeholder.
            Assert.Equal(32, grid2.RowCount);
            Assert.Equal("50% Jazz", grid2.Rows[0].Cells[1].Value);
            Assert.Equal("http://r/b", grid2.Rows[1].Cells[2].Value);
            Assert.Equal("<Name>", grid2.Rows[2].Cells[1].Value.ToString());

            // Saving again after switching to type 1 makes the same loaded window show SIR80_old
            // with 20 rows, so opening resizes the existing grid.
            select(form, 2, 1);
            open(loaded, save(form));
            Assert.Equal("SIR80_old", Priv.Get<ComboBox>(loaded, "deviceTypeC").SelectedItem);
            Assert.Equal(20, grid2.RowCount);
        }

        [Fact]
        public void SasEncoderPresetSurvivesSaveAndOpen()
        {
            STPform form = Priv.NewForm();
            select(form, 3, 0);
            Priv.Get<ComboBox>(form, "pr1Format").SelectedIndex = 1;
            Priv.Get<ComboBox>(form, "pr1AdcMode").SelectedItem = "Mono";
            Priv.Get<ComboBox>(form, "pr1Bitrate").Text = "96";
            Priv.Get<TextBox>(form, "pr1StationName").Text = "Studio";
            // Format 1 with bitrate 96 composes 0x6000 | 96, which is 24672, and the Mono ADC mode
            // composes "18".
            Assert.Equal(((0x6000 | 96)).ToString(), Priv.Call(form, "composeEncParString"));
            Assert.Equal("18", Priv.Call(form, "composeAdcModeString"));
            string file = save(form);

            STPform loaded = Priv.NewForm();
            open(loaded, file);
            Assert.Equal("SAS220", Priv.Get<ComboBox>(loaded, "deviceTypeC").SelectedItem);
            Assert.Equal(1, Priv.Get<ComboBox>(loaded, "pr1Format").SelectedIndex);
            Assert.Equal("Mono", Priv.Get<ComboBox>(loaded, "pr1AdcMode").SelectedItem);
            Assert.Equal("96", Priv.Get<ComboBox>(loaded, "pr1Bitrate").Text);
            Assert.Equal("Studio", Priv.Get<TextBox>(loaded, "pr1StationName").Text);

            // Format 2 with quality 7 is then checked through a second save and open into the same
            // loaded window.
            Priv.Get<ComboBox>(form, "pr1Format").SelectedIndex = 2;
            Priv.Get<ComboBox>(form, "pr1Quality").SelectedItem = "7";
            open(loaded, save(form));
            Assert.Equal(2, Priv.Get<ComboBox>(loaded, "pr1Format").SelectedIndex);
            Assert.Equal("7", Priv.Get<ComboBox>(loaded, "pr1Quality").SelectedItem);
        }

        [Fact]
        public void LoaderMatchesKeysInOrderAndIgnoresUnknownOnes()
        {
            STPform form = Priv.NewForm();
            select(form, 2, 3);
            // The value T for STP_ProgSafUrl checks rbProgPlsUdUrl and clears rbProgSched.
            Priv.Call(form, "updateConfigInterface", "STP_ProgSafUrl=T");
            Assert.True(Priv.Get<RadioButton>(form, "rbProgPlsUdUrl").Checked);
            Assert.False(Priv.Get<RadioButton>(form, "rbProgSched").Checked);
            Priv.Call(form, "updateConfigInterface", "IspUdUrl=http://u/x");
            Priv.Call(form, "updateConfigInterface", "UdSwEnable=1");
            Assert.Equal("http://u/x", Priv.Get<TextBox>(form, "RFUurlT").Text);
            Assert.True(Priv.Get<RadioButton>(form, "enableRFUrb").Checked);
            Priv.Call(form, "updateConfigInterface", "STP_DNS1=8.8.8.8");
            Assert.Equal("8.8.8.8", Priv.Get<Control>(form, "dns1").Text);
            // An unknown key and an unknown device name must leave the type selection and the
            // earlier URL unchanged.
            Priv.Call(form, "updateConfigInterface", "Bogus=1");
            Priv.Call(form, "updateConfigInterface", "STP_device=Unknown");
            Assert.Equal("SIR100", Priv.Get<ComboBox>(form, "deviceTypeC").SelectedItem);
            Assert.Equal("http://u/x", Priv.Get<TextBox>(form, "RFUurlT").Text);
        }

        [Fact]
        public void ChannelGridKeepsPlaceholdersAndRefillsDeletedRows()
        {
            STPform form = Priv.NewForm();
            select(form, 0, 0);
            Priv.Get<RadioButton>(form, "mode3RB").Checked = true;
            DataGridView grid = Priv.Get<DataGridView>(form, "channelGrid");
            grid.Rows[0].Cells[1].Value = "A";
            grid.Rows[0].Cells[2].Value = "http://a";
            grid.Rows[1].Cells[1].Value = "B";
            grid.Rows[1].Cells[2].Value = "";
            // Ending the edit of an emptied URL cell puts the "<URL>" placeholder back.
            Priv.Call(form, "channelsGridView_CellEndEdit", grid, new DataGridViewCellEventArgs(2, 1));
            Assert.Equal("<URL>", grid.Rows[1].Cells[2].Value);
            // With rows 0 and 1 filled and row 2 still a placeholder, allowDragDrop(0, 1) is true
            // and allowDragDrop(0, 2) is false. dontAllowCellEdit(3) is true.
            Assert.True((bool)Priv.Call(form, "allowDragDrop", 0, 1));
            Assert.False((bool)Priv.Call(form, "allowDragDrop", 0, 2));
            Assert.True((bool)Priv.Call(form, "dontAllowCellEdit", 3));

            // The row headers of the first and third channels are selected while the current cell
            // stays in the second, and Delete is pressed.
            grid.Rows[2].Cells[1].Value = "C";
            grid.CurrentCell = grid.Rows[1].Cells[1];
            grid.Rows[0].Selected = true;
            grid.Rows[2].Selected = true;
            // OnKeyDown is protected, so it is called through reflection to act as a Delete key
            // press.
            typeof(DataGridView).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
            // Group 0 type 0 keeps 16 rows. The two deleted rows are refilled with placeholders at
            // the end, "B" moves up to the first row, and that row's number is 1.
            Assert.Equal(16, grid.RowCount);
            Assert.Equal("B", grid.Rows[0].Cells[1].Value);
            Assert.Equal(1, grid.Rows[0].Cells[0].Value);
            Assert.Equal("<Name>", grid.Rows[1].Cells[1].Value);
            Assert.Equal("<Name>", grid.Rows[15].Cells[1].Value);
        }

        [Fact]
        public void ConfigEscapesRoundTrip()
        {
            string text = "100% a\r\nb=c";
            // The encoded text holds no newline, so a value containing CR LF fits on one file line
            // and decodes back unchanged.
            Assert.Equal(text, text.write2LCFfile().readLCFfile());
            Assert.DoesNotContain("\n", text.write2LCFfile());
            // Decoding leaves "%s" and the trailing "50%" untouched.
            Assert.Equal("http://x/%s 50%", "http://x/%s 50%".readLCFfile());
            // stringTrim returns what follows the first "=", trimmed, so any later "=" signs stay
            // in the value.
            Assert.Equal("3", "mode= 3 ".stringTrim("="));
            Assert.Equal("a=b", "url=a=b".stringTrim("="));
        }

        [Fact]
        public void PausedLogShowsWhatCameOnPlayAndTheAutologHasNoPassword()
        {
            STPform form = Priv.NewForm();
            string file = Path.GetTempFileName();
            Priv.Set(form, "myLogFile", file);
            // autoLog is static and is set with a null target; it is turned off again below so
            // later tests do not write log files.
            Priv.Set(null, "autoLog", true);
            RichTextBox log = Priv.Get<RichTextBox>(form, "logsLog");
            Priv.Call(form, "EnableDeviceLogging");
            Priv.Call(form, "bLogPausePlay_Click", null, EventArgs.Empty);
            // Sent while paused, so the pane must stay empty.
            Priv.Call(form, "sendLog", "#net up\nisp MASTER_PASSWORD D T\n");
            Assert.Equal("", log.Text);
            Priv.Call(form, "bLogPausePlay_Click", null, EventArgs.Empty);
            Priv.Set(null, "autoLog", false);
            // On play, each line gets a [hh:mm:ss] prefix, the leading '#' is dropped and
            // MASTER_PASSWORD is removed, leaving two spaces. The auto log file must hold the same
            // text.
            Assert.Matches(@"^\[\d\d:\d\d:\d\d\] net up\nisp  D T\n$", log.Text);
            Assert.Equal(log.Text, File.ReadAllText(file));
        }
    }
}
