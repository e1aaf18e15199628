namespace STP
{
    partial class choice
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pHeader = new System.Windows.Forms.PictureBox();
            this.lQuestion = new System.Windows.Forms.Label();
            this.bStart = new System.Windows.Forms.Button();
            this.bContents = new System.Windows.Forms.Button();
            this.bHowTo = new System.Windows.Forms.Button();
            this.cbHideMenu = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // pHeader
            // 
            this.pHeader.Image = global::STP.Properties.Resources.IwizHeader;
            this.pHeader.Location = new System.Drawing.Point(0, 0);
            this.pHeader.Name = "pHeader";
            this.pHeader.Size = new System.Drawing.Size(300, 50);
            this.pHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pHeader.TabIndex = 0;
            this.pHeader.TabStop = false;
            // 
            // lQuestion
            // 
            this.lQuestion.AutoSize = true;
            this.lQuestion.Location = new System.Drawing.Point(20, 62);
            this.lQuestion.Name = "lQuestion";
            this.lQuestion.Size = new System.Drawing.Size(145, 13);
            this.lQuestion.TabIndex = 1;
            this.lQuestion.Text = "What would you like to do?";
            // 
            // bStart
            // 
            this.bStart.Image = global::STP.Properties.Resources.ok_next_32;
            this.bStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bStart.Location = new System.Drawing.Point(20, 85);
            this.bStart.Name = "bStart";
            this.bStart.Size = new System.Drawing.Size(260, 40);
            this.bStart.TabIndex = 2;
            this.bStart.Text = "Start STP";
            this.bStart.UseVisualStyleBackColor = true;
            this.bStart.Click += new System.EventHandler(this.bStart_Click);
            // 
            // bContents
            // 
            this.bContents.Image = global::STP.Properties.Resources.contents;
            this.bContents.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bContents.Location = new System.Drawing.Point(20, 131);
            this.bContents.Name = "bContents";
            this.bContents.Size = new System.Drawing.Size(260, 40);
            this.bContents.TabIndex = 3;
            this.bContents.Text = "Help contents";
            this.bContents.UseVisualStyleBackColor = true;
            this.bContents.Click += new System.EventHandler(this.bContents_Click);
            // 
            // bHowTo
            // 
            this.bHowTo.Image = global::STP.Properties.Resources.howto;
            this.bHowTo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bHowTo.Location = new System.Drawing.Point(20, 177);
            this.bHowTo.Name = "bHowTo";
            this.bHowTo.Size = new System.Drawing.Size(260, 40);
            this.bHowTo.TabIndex = 4;
            this.bHowTo.Text = "How to ...";
            this.bHowTo.UseVisualStyleBackColor = true;
            this.bHowTo.Click += new System.EventHandler(this.bHowTo_Click);
            // 
            // cbHideMenu
            // 
            this.cbHideMenu.AutoSize = true;
            this.cbHideMenu.Location = new System.Drawing.Point(20, 230);
            this.cbHideMenu.Name = "cbHideMenu";
            this.cbHideMenu.Size = new System.Drawing.Size(171, 17);
            this.cbHideMenu.TabIndex = 5;
            this.cbHideMenu.Text = "Do not show this menu again";
            this.cbHideMenu.UseVisualStyleBackColor = true;
            // 
            // choice
            // 
            this.AcceptButton = this.bStart;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 262);
            this.Controls.Add(this.cbHideMenu);
            this.Controls.Add(this.bHowTo);
            this.Controls.Add(this.bContents);
            this.Controls.Add(this.bStart);
            this.Controls.Add(this.lQuestion);
            this.Controls.Add(this.pHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "choice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "STP Quick Start";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.choice_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pHeader)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.PictureBox pHeader;
        private System.Windows.Forms.Label lQuestion;
        private System.Windows.Forms.Button bStart;
        private System.Windows.Forms.Button bContents;
        private System.Windows.Forms.Button bHowTo;
        private System.Windows.Forms.CheckBox cbHideMenu;
    }
}
