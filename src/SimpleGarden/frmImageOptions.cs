/*
 * Offers five picture actions on a picture box the caller passes in, and reports which one took
 * effect. Each button handler changes the box's Image directly, then calls Finish, which records a
 * code in Status and closes the window. The caller reads Status afterwards to decide what to save.
 * An action that cannot run, such as a cancelled file dialog or a paste with no image on the
 * clipboard, finishes with "9".
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SimpleGarden
{
    /// <summary>
    /// Picture options for one picture box. The box's Image is changed here; the caller stores it
    /// as its own code says, after reading Status: "1" loaded, "2" pasted, "3" deleted, "4"
    /// rotated, "5" copied, "9" nothing changed.
    /// </summary>
    public class frmImageOptions : Form
    {
        private Button btnLoad;
        private Button btnPaste;
        private Button btnDelete;
        private Button btnRotate;
        private Button btnCopy;
        private Button btnExit;
        private OpenFileDialog ofd1;
        private PictureBox passPictureBox;

        /// <summary>
        /// Starts at "9", so closing the window without pressing a button also reports that nothing
        /// changed.
        /// </summary>
        public string Status = "9";

        public frmImageOptions(PictureBox _passPictureBox)
        {
            InitializeComponent();
            passPictureBox = _passPictureBox;
        }

        /// <summary>
        /// Status is set before Close, so it is already in place when the caller reads it after the
        /// window closes.
        /// </summary>
        private void Finish(string passStatus)
        {
            Status = passStatus;
            Close();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            ofd1.FileName = "";
            ofd1.InitialDirectory = GeneralModules.glbDefaultFolder;
            if (ofd1.ShowDialog() != DialogResult.OK)
            {
                Finish("9");
                return;
            }
            Image imageOrig;
            try
            {
                // The file is read fully into memory first, so the image does not keep the file
                // itself open.
                imageOrig = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(ofd1.FileName)));
            }
            catch (Exception ex)
            {
                // Any read or format error leaves the box unchanged and reports that nothing
                // changed.
                MessageBox.Show("Error detected.Error = " + ex.Message);
                Finish("9");
                return;
            }
            GeneralModules.RotateImage(ref imageOrig);
            passPictureBox.Image = imageOrig;
            Finish("1");
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            // GetImage returns null when the clipboard holds no image.
            Image pasted = Clipboard.GetImage();
            if (pasted == null)
            {
                Finish("9");
                return;
            }
            passPictureBox.Image = pasted;
            Finish("2");
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (passPictureBox.Image == null)
            {
                Finish("9");
                return;
            }
            passPictureBox.Image = null;
            Finish("3");
        }

        private void btnRotate_Click(object sender, EventArgs e)
        {
            if (passPictureBox.Image == null)
            {
                Finish("9");
                return;
            }
            // A rotated copy is put in the box, so the box lays out its new width and height.
            Image rotated = new Bitmap(passPictureBox.Image);
            rotated.RotateFlip(RotateFlipType.Rotate90FlipNone);
            passPictureBox.Image = rotated;
            Finish("4");
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (passPictureBox.Image == null)
            {
                Finish("9");
                return;
            }
            Clipboard.SetImage(passPictureBox.Image);
            Finish("5");
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Finish("9");
        }

        /// <summary>
        /// Creates one button at x 20 and the given top, wires its click and adds it to the form;
        /// the six calls in InitializeComponent stack the buttons 30 pixels apart, with a wider gap
        /// before Exit.
        /// </summary>
        private Button AddButton(string passText, int passTop, EventHandler passClick)
        {
            Button btn = new Button();
            btn.Location = new Point(20, passTop);
            btn.Size = new Size(160, 23);
            btn.Text = passText;
            btn.UseVisualStyleBackColor = true;
            btn.Click += passClick;
            Controls.Add(btn);
            return btn;
        }

        private void InitializeComponent()
        {
            ofd1 = new OpenFileDialog();
            ofd1.Filter = "Pictures (*.jpg;*.png)|*.jpg;*.jpeg;*.png|All files (*.*)|*.*";
            SuspendLayout();
            btnLoad = AddButton("Load from file", 15, btnLoad_Click);
            btnPaste = AddButton("Paste", 45, btnPaste_Click);
            btnDelete = AddButton("Delete", 75, btnDelete_Click);
            btnRotate = AddButton("Rotate", 105, btnRotate_Click);
            btnCopy = AddButton("Copy", 135, btnCopy_Click);
            btnExit = AddButton("Exit", 175, btnExit_Click);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(200, 215);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmImageOptions";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Picture options";
            ResumeLayout(false);
        }
    }
}
