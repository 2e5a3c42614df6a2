/*
 * Window that shows the given picture box's image in a box docked to fill the resizable form,
 * scaled with Zoom, with a Close button docked below.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SimpleGarden
{
    /// <summary>
    /// Shows a picture box's picture large, fitted to a resizable window.
    /// </summary>
    public class frmZoom : Form
    {
        private PictureBox picZoom;
        private Button btnClose;

        public frmZoom(PictureBox passPictureBox)
        {
            InitializeComponent();
            // The same Image object is shown, not a copy.
            picZoom.Image = passPictureBox.Image;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            picZoom = new PictureBox();
            btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)picZoom).BeginInit();
            SuspendLayout();
            picZoom.Dock = DockStyle.Fill;
            picZoom.Name = "picZoom";
            picZoom.SizeMode = PictureBoxSizeMode.Zoom;
            btnClose.Dock = DockStyle.Bottom;
            btnClose.Name = "btnClose";
            btnClose.Text = "Close";
            btnClose.Click += new EventHandler(btnClose_Click);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1000, 720);
            Controls.Add(picZoom);
            Controls.Add(btnClose);
            Name = "frmZoom";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Zoom";
            ((System.ComponentModel.ISupportInitialize)picZoom).EndInit();
            ResumeLayout(false);
        }
    }
}
