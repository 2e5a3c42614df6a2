/*
 * Shows a fixed licence text in a read-only scrolling box, with one button that closes the window;
 * nothing is read from or saved to the database.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SimpleGarden
{
    /// <summary>
    /// Shows the licence agreement, read-only.
    /// </summary>
    public class frmAgreement : Form
    {
        private TextBox txtAgreement;
        private Button btnClose;

        public frmAgreement()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            txtAgreement = new TextBox();
            btnClose = new Button();
            SuspendLayout();
            txtAgreement.Location = new Point(12, 12);
            txtAgreement.Multiline = true;
            txtAgreement.Name = "txtAgreement";
            txtAgreement.ReadOnly = true;
            txtAgreement.ScrollBars = ScrollBars.Vertical;
            txtAgreement.Size = new Size(480, 220);
            txtAgreement.Text = "Licence agreement\r\n\r\n" +
                "SimpleGarden is licensed, not sold, to one user for use on that user's own computers.\r\n\r\n" +
                "You may use the program free of charge for a trial of 30 days. After the trial you must register it " +
                "with the supplier to keep using it.\r\n\r\n" +
                "You may not copy, sell or give away the program or its registration number.\r\n\r\n" +
                "The program is supplied as is, without any warranty. The supplier is not liable for any loss of data " +
                "or other loss that comes from its use. Keep backups of your database.";
            btnClose.Location = new Point(202, 245);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(100, 23);
            btnClose.Text = "Close";
            btnClose.Click += new EventHandler(btnClose_Click);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(504, 280);
            Controls.Add(txtAgreement);
            Controls.Add(btnClose);
            Name = "frmAgreement";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Agreement";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
