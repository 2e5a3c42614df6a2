/*
 * Dialog for the site address kept in GeneralModules.glbDefaultWebSite. The box starts with the
 * current value. Save stores the trimmed text, sets the global to it and closes, while Exit closes
 * with both left unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SimpleGarden
{
    /// <summary>
    /// Edits the plant identification web site that the Plant screen's Identify button opens.
    /// </summary>
    public class frmUseWebSite : Form
    {
        private Label label1;
        private TextBox txtWebSite;
        private Button btnSave;
        private Button btnExit;

        public frmUseWebSite()
        {
            InitializeComponent();
            txtWebSite.Text = GeneralModules.glbDefaultWebSite;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The stored setting and the global get the same trimmed text, so a restart reads back
            // what is in use.
            GeneralModules.Save_Settings_UseWebSite(txtWebSite.Text.Trim());
            GeneralModules.glbDefaultWebSite = txtWebSite.Text.Trim();
            Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            txtWebSite = new TextBox();
            btnSave = new Button();
            btnExit = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Text = "Plant identification web site";
            txtWebSite.Location = new Point(12, 35);
            txtWebSite.Name = "txtWebSite";
            txtWebSite.Size = new Size(460, 20);
            btnSave.Location = new Point(12, 70);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(100, 23);
            btnSave.Text = "Save";
            btnSave.Click += new EventHandler(btnSave_Click);
            btnExit.Location = new Point(372, 70);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(100, 23);
            btnExit.Text = "Exit";
            btnExit.Click += new EventHandler(btnExit_Click);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(484, 105);
            Controls.Add(label1);
            Controls.Add(txtWebSite);
            Controls.Add(btnSave);
            Controls.Add(btnExit);
            Name = "frmUseWebSite";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Plant Identification WebSite";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
