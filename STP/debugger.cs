using System;
using System.Windows.Forms;

namespace STP
{
    public partial class debugger : Form
    {
        private delegate void sendMessageD(string text);
        private delegate void SetProgressBarD(int max, int value);

        /******************* Constructor **************************/
        public debugger()
        {
            InitializeComponent();
        }

        /******************* Public Functions **************************/
        /// <summary>
        /// Appends the text as a line; an empty text clears the window.
        /// </summary>
        public void sendMessage(string text)
        {
            if (tMessages.InvokeRequired)
            {
                this.Invoke(new sendMessageD(sendMessage), new object[] { text });
            }
            else if (text == "")
            {
                tMessages.Clear();
            }
            else
            {
                tMessages.AppendText(text.Replace("\n", Environment.NewLine) + Environment.NewLine);
            }
        }
        public void SetProgressBar(int max, int value)
        {
            if (progressBar1.InvokeRequired)
            {
                this.Invoke(new SetProgressBarD(SetProgressBar), new object[] { max, value });
            }
            else
            {
                progressBar1.Maximum = max;
                progressBar1.Value = value;
            }
        }

        /******************* Event Functions **************************/
        private void debugger_FormClosing(object sender, FormClosingEventArgs e)
        {
            // STPform keeps one instance and shows it again, so closing only hides it.
            e.Cancel = true;
            Hide();
        }
    }
}
