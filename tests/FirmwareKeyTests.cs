/*
 * Checks firmware flashing, decryption key upload, the private key generator and the clock
 * command, using the same Device and Dialogs helpers as the device tests. Each file is created in
 * the temp folder, and its path is put in Dialogs.FileName before calling the window handler that
 * opens a file dialog. Expected device output is computed from the same bytes the test wrote, so a
 * byte sum compares what arrived with what was written. The two private-key tests first delete the
 * stored PrivateKey value under STPform.stpRegKey, so both start from the same registry state.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace STP.Tests
{
    public class FirmwareKeyTests
    {
        /// <summary>
        /// Builds one Intel HEX record: ':' then the byte count, the 16-bit address high byte
        /// first, the record type and the data, each as two hex digits, then a checksum that makes
        /// all bytes sum to 0 modulo 256. For example, record(1, 0) gives bytes 00 00 00 01, sum 1,
        /// checksum FF, so ":00000001FF".
        /// </summary>
        private static string record(int type, int address, params byte[] data)
        {
            byte[] bytes = new[] { (byte)data.Length, (byte)(address >> 8), (byte)address, (byte)type }.Concat(data).ToArray();
            return ":" + string.Concat(bytes.Select(b => b.ToString("X2"))) + ((byte)-bytes.Sum(b => b)).ToString("X2");
        }

        [Fact]
        public void FirmwareUpdateFlashesTheHexFile()
        {
            byte[] low = Enumerable.Range(0, 16).Select(i => (byte)i).ToArray();
            byte[] high = Enumerable.Range(0, 16).Select(i => (byte)(0xA0 + i)).ToArray();
            string file = Path.GetTempFileName() + ".hex";
            // A type 4 record with 00 00 sets the upper address to 0. Then come 16 bytes at
            // 0x0000, 16 bytes at 0x0100, and the end-of-file record.
            File.WriteAllLines(file, new[] { record(4, 0, 0, 0), record(0, 0, low), record(0, 0x100, high), record(1, 0) });
            // The data at 0x100–0x10F falls in the third 128-byte page (256–383), so three pages
            // and 384 bytes are expected. The formula counts the 352 bytes no record covers as
            // 0xFF and adds the 32 data bytes.
            int sum = 384 * 0xFF - 32 * 0xFF + low.Sum(b => b) + high.Sum(b => b);
            using (Device device = new Device("SIR120"))
            {
                STPform form = device.Connect();
                device.Dialogs.FileName = file;
                Priv.Call(form, "startFirmwareUpdate");
                // Completion is taken from the process output, and the debugger text is the
                // failure message.
                Assert.True(Device.Wait(() => device.Text.Contains("firmware stored"), 30), Device.Messages(form));
                Assert.Contains("Software update is COMPLETE!", Device.Messages(form));
                Assert.Contains("firmware stored: 3 pages of 128, 384 bytes, byte sum 0x" + sum.ToString("X"), device.Text);
            }
        }

        [Fact]
        public void HexFileWithABadChecksumStopsTheUpdate()
        {
            string file = Path.GetTempFileName() + ".hex";
            // Keeps the 15 characters before the checksum of ":03000000010203F7" and appends "00".
            // The correct checksum of bytes 03 00 00 00 01 02 03 (sum 9) is F7.
            File.WriteAllLines(file, new[] { record(0, 0, 1, 2, 3).Substring(0, 15) + "00", record(1, 0) });
            using (Device device = new Device("SIR120"))
            {
                STPform form = device.Connect();
                device.Dialogs.FileName = file;
                Priv.Call(form, "startFirmwareUpdate");
                // [^$] matches any character except '$', newlines included, so this waits for
                // "booted" anywhere after "bootloader".
                Assert.True(Device.Wait(() => System.Text.RegularExpressions.Regex.IsMatch(device.Text, "bootloader[^$]*booted"), 30), device.Text);
                Assert.Contains("Error in Flash Hex File 0", Device.Messages(form));
                Assert.DoesNotContain("Software update is COMPLETE!", Device.Messages(form));
                Assert.DoesNotContain("firmware stored", device.Text);
            }
        }

        [Theory]
        [InlineData(10105, 131072, "Decryption key uploaded successfully!")]
        [InlineData(10104, 131072, "Decryption key uploaded successfully!")]
        [InlineData(10105, 1000, "STP Warning #220")]
        public void DecryptionKeyIsUploadedPageByPage(int version, int size, string seen)
        {
            // Seeding Random with the version makes each case's key bytes repeatable. 131072 bytes
            // is 128 KiB; the 1000-byte case expects warning #220 instead.
            byte[] key = new byte[size];
            new Random(version).NextBytes(key);
            string file = Path.GetTempFileName() + ".bin";
            File.WriteAllBytes(file, key);
            using (Device device = new Device("SIR120 --version " + version))
            {
                STPform form = device.Connect();
                device.Dialogs.FileName = file;
                Priv.Call(form, "handleOpenBINfile");
                // The upload may take long, hence 120 s. The wait itself is not asserted; the
                // outcome is checked through the messages and boxes below.
                Device.Wait(() => !(bool)Priv.Get<object>(form, "isLoadingDK") && !(bool)Priv.Get<object>(form, "retrieving"), 120);
                Device.Wait(() => false, 1);
                Assert.Contains(seen, Device.Messages(form) + string.Join(",", device.Dialogs.Boxes));
                if (size == 131072)
                {
                    Assert.Contains("key stored: 131072 bytes, byte sum 0x" + key.Sum(b => b).ToString("X"), device.Text);
                    // The "sk -> OK" line must appear for version 10105 and not for 10104.
                    Assert.Equal(version > 10104, device.Text.Contains("sk -> OK"));
                }
                else
                {
                    // With the 1000-byte key, the output must not contain "s1".
                    Assert.DoesNotContain("s1", device.Text);
                }
            }
        }

        [Fact]
        public void KeyGeneratorRefusesBadKeysAndSavesAndLoadsThem()
        {
            using (RegistryKey stp = Registry.CurrentUser.CreateSubKey(STPform.stpRegKey))
            {
                // Passing false avoids an exception when no value is stored.
                stp.DeleteValue("PrivateKey", false);
            }
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            using (Dialogs dialogs = new Dialogs())
            using (PrivateKey generator = new PrivateKey())
            {
                generator.Show();
                TextBox key = (TextBox)generator.Controls.Find("tPrivateKey", true)[0];
                // Waits up to 5 s for the key box to become editable after the window is shown.
                Device.Wait(() => !key.ReadOnly, 5);
                key.Text = "ABC";
                Dialogs.click(generator, "btnSaveKey");
                key.Text = new string('G', 32);
                Dialogs.click(generator, "btnSaveKey");
                // Each refused save raises one error box: #432 after "ABC" and #431 after 32 'G'
                // characters, and the box stays editable.
                Assert.Equal(new[] { "STP Error #432", "STP Error #431" }, dialogs.Boxes);
                Assert.False(key.ReadOnly);

                key.Text = "00112233445566778899aabbccddeeff";
                Dialogs.click(generator, "btnSaveKey");
                // An accepted key is upper-cased in place and the box becomes read-only.
                Assert.Equal("00112233445566778899AABBCCDDEEFF", key.Text);
                Assert.True(key.ReadOnly);
                // /proc takes no new files, so this save fails. The next save into the temp folder
                // must write the key text unchanged.
                dialogs.FileName = "/proc/stp-key.txt";
                Dialogs.click(generator, "btnSave");
                dialogs.FileName = Path.Combine(dir, "key.txt");
                Dialogs.click(generator, "btnSave");
                Assert.Equal(key.Text, File.ReadAllText(dialogs.FileName));

                // Answer becomes Yes for the boxes that follow. Clearing the text and loading must
                // then bring back the saved key.
                dialogs.Answer = "Yes";
                Dialogs.click(generator, "btnEditKey");
                key.Text = "";
                Dialogs.click(generator, "btnLoad");
                Assert.Equal("00112233445566778899AABBCCDDEEFF", key.Text);

                dialogs.FileName = Path.Combine(dir, "key.bin");
                Dialogs.click(generator, "btnGen128kKey");
                // The generated file must be 131072 bytes, the same size the upload test sends.
                Assert.Equal(131072, new FileInfo(dialogs.FileName).Length);
                dialogs.Answer = "OK";
                dialogs.FileName = "/proc/stp-key.bin";
                Dialogs.click(generator, "btnGen128kKey");
                Assert.Equal(new[] { "STP Error #432", "STP Error #431", "STP Error #433", "STP Information #131", "STP Error #433" }, dialogs.Boxes);
            }
        }

        [Fact]
        public void PrivateKeyIsGeneratedWhenNoneIsStoredAndSentToTheDevice()
        {
            using (RegistryKey stp = Registry.CurrentUser.CreateSubKey(STPform.stpRegKey))
            {
                stp.DeleteValue("PrivateKey", false);
            }
            using (Device device = new Device("SIR120"))
            {
                STPform form = device.Connect();
                device.Read();
                // A reconnect through the port list opens the port without a read.
                Priv.Call(form, "bConnect2_Click", null, EventArgs.Empty);
                System.Threading.Thread.Sleep(300);
                Priv.Call(form, "comPortBox_SelectedIndexChanged", null, EventArgs.Empty);
                // Splitting on "booted" gives three parts only once the word occurs exactly twice
                // in the output.
                Assert.True(Device.Wait(() => device.Text.Split(new[] { "booted" }, StringSplitOptions.None).Length == 3, 10), device.Text);
                device.Dialogs.Answer = "No";
                // The generator window opens from bLoadPK_Click below, and that call is expected
                // not to return while the window is open. This timer ticks inside that wait and
                // stops itself first, so it acts only once.
                System.Windows.Forms.Timer generator = new System.Windows.Forms.Timer { Interval = 200 };
                generator.Tick += (s, e) =>
                {
                    generator.Stop();
                    foreach (PrivateKey open in Application.OpenForms.OfType<PrivateKey>().ToList())
                    {
                        // Generates a key and confirms with OK in each open PrivateKey window.
                        Dialogs.click(open, "btnGenPrivateKey");
                        Dialogs.click(open, "btnOK");
                    }
                };
                generator.Start();
                Priv.Call(form, "bLoadPK_Click", null, EventArgs.Empty);
                generator.Dispose();
                Assert.True(Device.Wait(() => Device.Messages(form).Contains("Private key loaded successfully!"), 10), Device.Messages(form));
                string key;
                using (RegistryKey stp = Registry.CurrentUser.OpenSubKey(STPform.stpRegKey))
                {
                    key = stp.GetValue("PrivateKey").ToString();
                }
                // The stored key must be 32 upper-case hex digits, sent unchanged in a "set pkey"
                // command, and the warning answered No must be the only box.
                Assert.Matches("^[0-9A-F]{32}$", key);
                Assert.Contains("set pkey " + key, device.Text);
                Assert.Equal(new[] { "STP Warning #232" }, device.Dialogs.Boxes);
            }
        }

        [Fact]
        public void SetDeviceTimeSetsTheDeviceClock()
        {
            using (Device device = new Device("SIR120"))
            {
                STPform form = device.Connect();
                Priv.Call(form, "setDeviceTimeB_Click", null, EventArgs.Empty);
                // DateTime.Now is read again at each poll.
                Assert.True(Device.Wait(() => device.Text.Contains("clock set to " + DateTime.Now.ToString("yyyy-MM-dd")), 10), device.Text);
            }
        }
    }
}
