/*
 * Shows an about box that adds the running program's product version to its designer-built labels
 * and closes when OK, also its accept button, is clicked.
 */
using System;
using System.Windows.Forms;

namespace STP
{
    public partial class AboutSTP : Form
    {
        /******************* Constructor **************************/
        public AboutSTP()
        {
            InitializeComponent();
            lVersion.Text = "Version " + Application.ProductVersion;
        }

        /******************* Event Functions **************************/
        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
