/*
 * Lets the user set a 32-character hex private key and create a separate 128 kB random binary key
 * file. When the form is shown, the key is read from the current user's registry and validated.
 * The result puts the form in one of two UI states: locked (key shown read-only, OK enabled) or
 * editing (key editable, Generate and Accept enabled, OK disabled). The key can be generated,
 * typed and accepted, or loaded from and saved to a text file. On OK, a changed key is written
 * back to the registry, optionally after saving it to a file. The last load and save paths are
 * remembered under separate registry values, so each dialog reopens in its own folder.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.IO;
using Microsoft.Win32;

namespace STP
{
    public partial class PrivateKey : Form
    {
        /// <summary>
        /// Set only in PrivateKey_Shown, and only when the registry key is valid;
        /// handleConfirmation compares the text box against it to decide whether anything changed.
        /// </summary>
        private static string tmpPrivateKey;        // Temporarily holds the old Private key
        private static int PrivateKeyLength = 32;   // 16 bytes in HEX = 32 chars in string
        /// <summary>
        /// 128 × 1024 = 131072 bytes, written raw to disk with WriteAllBytes rather than as hex
        /// text.
        /// </summary>
        private static int BinKeyLength = 131072;   // 128kB key 

        /******************* Constructor **************************/
        public PrivateKey()
        {
            InitializeComponent();
        }

        /******************* Generic Functions **************************/
        private string generateRandomPrivateKey(int keylength)
        {
            // For keylength 32 this gives 16 random bytes; an odd length rounds down, so 33 would
            // also yield 16 bytes and a 32-character string.
            byte[] data = new byte[keylength / 2];  // because each byte will be two chars in HEX
            new RNGCryptoServiceProvider().GetBytes(data);

            StringBuilder str = new StringBuilder(keylength);
            for (int i = 0; i < data.Length; i++)
            {
                // X2 pads each byte to two uppercase hex digits, so byte 0x0A becomes "0A" and the
                // result length is always twice data.Length.
                str.Append(string.Format("{0:X2}", data[i]));
            }
            return str.ToString();
        }
        private byte[] generate128kKey(int keylength)
        {
            // generate random key into an array and return...
            byte[] data = new byte[keylength];
            new RNGCryptoServiceProvider().GetBytes(data);
            return data;
        }
        private bool validateKey(string key)
        {
            // The pattern accepts any run of hex digits in either case, including the empty
            // string, so the separate length check is what rejects empty or short input.
            Regex r = new Regex("^[A-Fa-f0-9]*$");
            // A null key, such as a missing registry value on first run, returns false without any
            // message box.
            if (key != null)
            {
                // The length is checked before the characters, so "ABC" reports error #432, while
                // 32 characters containing a 'G' report #431.
                if (key.Length != PrivateKeyLength)
                {
                    MessageBox.Show("Private key must be " + PrivateKeyLength.ToString() + " (hex) characters long!", "STP Error #432", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if (r.IsMatch(key))
                {
                    return true;
                }
                else
                {
                    MessageBox.Show("This is not a valid Private Key!\n" +
                                    "Use the following characters only [0123456789ABCDEF] \n" +
                                    "or press \"Generate\" button to generate a new (random) private key", "STP Error #431", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return false;
        }
        private bool handleSavePrivateKey(string key)
        {
            saveFileDialog1.Title = "Please, enter name for text file";
            saveFileDialog1.Filter = "Text file (*.txt)|*.txt";
            saveFileDialog1.DefaultExt = "txt";
            try
            {
                // getFiledirectory can throw if the registry cannot be read; the catch falls back
                // to My Documents so the dialog still opens.
                saveFileDialog1.InitialDirectory = getFiledirectory("LastSavedPrivateKey");
            }
            catch
            {
                saveFileDialog1.InitialDirectory = STPform.myDocuments;
            }
            if ((saveFileDialog1.ShowDialog() == DialogResult.OK) && (saveFileDialog1.FileName != ""))
            {
                string path = saveFileDialog1.FileName;
                try
                {
                    System.IO.File.WriteAllText(path, key);
                }
                catch (Exception ex)
                {
                    // The file cannot be created (e.g. read-only): the key stays unsaved.
                    MessageBox.Show("The file could not be saved!\n" + ex.Message, "STP Error #433", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // The registry is updated only after a successful write, so a failed save does not
                // move the remembered folder.
                writeRegistry("LastSavedPrivateKey", path);     // remember filename for the next operation
                return true;
            }
            // Returns false when the dialog is cancelled, which handleConfirmation treats as "do
            // not close".
            return false;
        }
        private void handleSave128kBinKey(byte[] key)
        {
            saveFileDialog1.Title = "Please, enter name for the 128kB binary key";
            saveFileDialog1.Filter = "Encryption/decryption binary file (*.bin)|*.bin";
            saveFileDialog1.DefaultExt = "bin";
            try
            {
                saveFileDialog1.InitialDirectory = getFiledirectory("BinFileName");
            }
            catch
            {
                saveFileDialog1.InitialDirectory = STPform.myDocuments;
            }
            if ((saveFileDialog1.ShowDialog() == DialogResult.OK) && (saveFileDialog1.FileName != ""))
            {
                string path = saveFileDialog1.FileName;
                try
                {
                    System.IO.File.WriteAllBytes(path, key);
                }
                catch (Exception ex)
                {
                    // The file cannot be created (e.g. read-only): the key stays unsaved.
                    MessageBox.Show("The file could not be saved!\n" + ex.Message, "STP Error #433", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                writeRegistry("BinFileName", path);     // remember filename for the next operation
            }
        }
        /// <summary>
        /// Reduces a stored full file path to its folder. For example, "C:\Keys\a.txt" has its last
        /// backslash at index 7, giving "C:\Keys", which is used only if that directory still
        /// exists. Otherwise My Documents is returned, so the result is never null.
        /// </summary>
        private static string getFiledirectory(string Regkey)
        {
            string path;
            string folder = STPform.myDocuments;
            RegistryKey loadSaveFolder = Registry.CurrentUser.OpenSubKey(STPform.stpRegKey);
            if ((loadSaveFolder != null) && (loadSaveFolder.GetValue(Regkey) != null))
            {
                path = loadSaveFolder.GetValue(Regkey).ToString();
                // Handling Load / Save methods differently (two separate registry keys) so, extra checks applied here...
                if ((path != null) && (path.Contains(@"\")))
                {
                    int index = path.LastIndexOf(@"\");
                    if (Directory.Exists(path.Substring(0, index)))
                    {
                        folder = path.Substring(0, index);
                    }
                }
            }
            if (loadSaveFolder != null)
            {
                loadSaveFolder.Close();
            }
            return folder;
        }
        private void handleConfirmation()
        {
            // When all is fine just close this form...
            if (tPrivateKey.Text == tmpPrivateKey)
            {
                // An unchanged key needs no registry write.
                Close();
            }
            else if (MessageBox.Show("Private key was changed!\nWe recommend that you save this key for later use\n\n" +
                               "Would you like to save the key into a text file?", "STP Warning #232", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // User wants to save the private key...
                if (handleSavePrivateKey(tPrivateKey.Text))
                {
                    // The new key is stored and the form closed only if the file save succeeded; a
                    // cancelled or failed save leaves the form open with the registry untouched.
                    writeRegistry("PrivateKey", tPrivateKey.Text);
                    Close();
                }
            }
            else
            {
                // User doesn't want to save the key, just acknowldged that a new key is used
                writeRegistry("PrivateKey", tPrivateKey.Text);
                Close();
            }
        }
        private void handleLoadPrivateKey()
        {
            openFileDialog1.Title = "Please, choose text file containing your Private Key";
            openFileDialog1.Filter = "Text file (*.txt)|*.txt";
            openFileDialog1.DefaultExt = "txt";
            try
            {
                openFileDialog1.InitialDirectory = getFiledirectory("LastLoadedPK");
            }
            catch
            {
                openFileDialog1.InitialDirectory = STPform.myDocuments;
            }
            if ((openFileDialog1.ShowDialog() == DialogResult.OK) && (openFileDialog1.FileName != ""))
            {
                string path = openFileDialog1.FileName;
                // The path is remembered before the file is read, so the folder is kept even if
                // the file holds no valid key.
                writeRegistry("LastLoadedPK", path);     // remember filename for the next operation
                System.IO.StreamReader pkfile = System.IO.File.OpenText(path);
                while (!pkfile.EndOfStream)
                {
                    // Lines made only of spaces become empty after trimming and are skipped.
                    string line = pkfile.ReadLine().Trim();     // remove leading & trailing spaces

                    if ((line != null) && (line != ""))
                    {
                        // Use first non-empty line, as the Private key...
                        if (validateKey(line))
                        {
                            tPrivateKey.Text = line;
                            privateKeyOK();
                            break;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                pkfile.Close();
            }
        }

        private void privateKeyOK()
        {
            // Locked state: OK can only be pressed while a validated key is on display.
            tPrivateKey.ReadOnly = true;
            btnGenPrivateKey.Enabled = false;
            btnEditKey.Enabled = true;
            btnSaveKey.Enabled = false;
            btnOK.Enabled = true;
            btnOK.Focus();
        }
        private void privateKeyError()
        {
            // Editing state: OK is disabled until Accept validates the text.
            tPrivateKey.ReadOnly = false;
            btnGenPrivateKey.Enabled = true;
            btnEditKey.Enabled = false;
            btnSaveKey.Enabled = true;
            btnOK.Enabled = false;
            tPrivateKey.Focus();
        }
        private string readRegistry(string regkey)
        {
            // The using block closes the registry key on every path; null means either the STP
            // subkey or the named value is missing.
            using (RegistryKey readKey = Registry.CurrentUser.OpenSubKey(STPform.stpRegKey))
            {
                if ((readKey != null) && (readKey.GetValue(regkey) != null))
                {
                    return readKey.GetValue(regkey).ToString();
                }
            }
            return null;
        }
        private void writeRegistry(string SubKey, string value)
        {
            // Opened writable, since SetValue on a read-only handle would fail; if the subkey is
            // absent, CreateSubKey creates it, already writable.
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(STPform.stpRegKey, true);
            if (regKey == null)
            {
                // Subkey does not exist, create it
                regKey = Registry.CurrentUser.CreateSubKey(STPform.stpRegKey);
            }
            // Values are always stored as strings, and readRegistry reads them back with ToString.
            regKey.SetValue(SubKey, value);
            regKey.Close();
        }

        /******************* Event Functions **************************/
        private void btnGenPrivateKey_Click(object sender, EventArgs e)
        {
            // The generated key is already uppercase and 32 characters, so it skips validateKey
            // and goes straight to the locked state.
            tPrivateKey.Text = generateRandomPrivateKey(PrivateKeyLength);
            privateKeyOK();
        }
        private void PrivateKey_Load(object sender, EventArgs e)
        {
            // Nothing here...
        }
        private void btnEditKey_Click(object sender, EventArgs e)
        {
            // Edit your current Private Key...
            if (MessageBox.Show("Are you sure you want to edit your private key?", "STP Information #131", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                // Editing makes the key text box writable and disables OK until Accept succeeds.
                privateKeyError();
            }
        }
        private void btnSaveKey_Click(object sender, EventArgs e)
        {
            if (validateKey(tPrivateKey.Text))
            {
                // Make all the letters capital!
                tPrivateKey.Text = tPrivateKey.Text.ToUpper();
                privateKeyOK();
            }
            else
            {
                // After a failed check the form stays in the editing state so the user can correct
                // the text.
                privateKeyError();
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            handleConfirmation();
        }
        private void tPrivateKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only HEX characters are allowed here...
            Regex r = new Regex("^[A-Fa-f0-9]*$");
            // Control characters such as Backspace and Ctrl+V pass through; pasted text is not
            // filtered per character here, so Accept re-validates the whole string.
            if (!r.IsMatch(e.KeyChar.ToString()) && !char.IsControl(e.KeyChar))
            {
                // If it is not valid HEX character (except back spaces and Ctrl) abandon that keystrike!
                e.Handled = true;
            }
        }
        private void btnGen128kKey_Click(object sender, EventArgs e)
        {
            // Generate a 128kB binary key for encryption...
            byte[] binKey = generate128kKey(BinKeyLength);
            if (binKey.Length == BinKeyLength)
            {
                // The key exists only in memory and is discarded if the save dialog is cancelled
                // or the write fails.
                handleSave128kBinKey(binKey);
            }
        }
        private void PrivateKey_Shown(object sender, EventArgs e)
        {
            // Loading happens on Shown rather than Load, so the form is visible before any
            // validation message box for a bad stored key appears.
            string currentKey = readRegistry("PrivateKey");
            if (validateKey(currentKey))
            {
                // Both the text box and the comparison baseline receive the stored key, so
                // pressing OK without changes just closes the form.
                tmpPrivateKey = tPrivateKey.Text = currentKey;
                privateKeyOK();
            }
            else
            {
                privateKeyError();
            }
        }
        private void btnLoad_Click(object sender, EventArgs e)
        {
            handleLoadPrivateKey();
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (tPrivateKey.Text != "")
            {
                // A plain save does not write the registry; only handleConfirmation stores the key
                // as current.
                handleSavePrivateKey(tPrivateKey.Text);
            }
        }
    }
}
