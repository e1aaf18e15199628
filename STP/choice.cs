/*
 * Shows a startup menu whose three buttons all close it; the two help buttons first store 1 or 2
 * in STPform.mainMenuChoice, while Start leaves that value as it was.
 */
using System;
using System.Windows.Forms;

namespace STP
{
    public partial class choice : Form
    {
        /******************* Constructor **************************/
        public choice()
        {
            InitializeComponent();
        }

        /******************* Event Functions **************************/
        private void bStart_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void bContents_Click(object sender, EventArgs e)
        {
            STPform.mainMenuChoice = 1;
            Close();
        }
        private void bHowTo_Click(object sender, EventArgs e)
        {
            STPform.mainMenuChoice = 2;
            Close();
        }
        private void choice_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the title-bar close box, so the checkbox state is
            // stored however the menu ends.
            STPform.HideStartupMenu = cbHideMenu.Checked;
        }
    }
}
