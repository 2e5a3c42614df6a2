/*
 * Places plant markers on a bed's stored pictures for the default property and lists them. Loading
 * fills the plant and bed lists and picks the passed bed. Choosing a bed fills its picture numbers
 * and picks its default picture, which loads the image and its markers through ShowDots. The bed,
 * picture and marker queries are built by BedCommand from what the combo boxes show at that
 * moment, so a click on the picture adds a marker to the bed and picture on screen, and Delete
 * removes the chosen one. Markers are kept as ratios, so picBed_Paint can draw them at the box's
 * current size.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SimpleGarden
{
    /// <summary>
    /// Bed/Plant association: markers for plants placed on a bed's pictures, kept in
    /// BedPictureDots. XRatio and YRatio are the marker's place as a fraction of the picture's
    /// shown width and height.
    /// </summary>
    public class frmAssociation : Form
    {
        private Label label1;
        private ComboBox cboBeds;
        private Label label2;
        private ComboBox cboPictureNo;
        private PictureBox picBed;
        private Label label3;
        private ComboBox cboPlants;
        private Label label4;
        private TextBox txtQty;
        private Label label5;
        private TextBox txtDescription;
        private Label label6;
        private ListView lstDots;
        private Button btnDeleteDot;
        private Button btnExit;
        /// <summary>
        /// The bed to show first; it is used only when it is one of the default property's beds.
        /// </summary>
        private string passBedId;

        public frmAssociation(string _passBedId)
        {
            InitializeComponent();
            passBedId = _passBedId;
        }

        /// <summary>
        /// Stops at once when no default property is set, because every bed query here filters on
        /// glbPropertyId.
        /// </summary>
        private void frmAssociation_Load(object sender, EventArgs e)
        {
            // As in BedForm, the screen works on the default property only.
            if (GeneralModules.glbPropertyId == "")
            {
                MessageBox.Show("No default property has been chosen");
                Close();
                return;
            }
            Text = "Bed/Plant Association - " + GeneralModules.glbPropertyAddress;

            SQLiteCommand cmd = DataBase.con.CreateCommand();
            cmd.CommandText = "SELECT PlantId, GivenName FROM Plants Order By LOWER(PlantId)";
            SQLiteDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // The id stays first, followed by a space, so ChosenPlantId can split it off.
                cboPlants.Items.Add(reader["PlantId"].ToString() + " " + reader["GivenName"].ToString());
            }
            reader.Close();

            // The same command is reused: its text is replaced and the property parameter is added
            // for the bed list.
            cmd.CommandText = "SELECT BedId FROM Beds where PropertyId = @PropertyId Order By BedId";
            cmd.Parameters.AddWithValue("@PropertyId", GeneralModules.glbPropertyId);
            reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                cboBeds.Items.Add(reader["BedId"].ToString());
            }
            reader.Close();
            cmd.Dispose();

            // Selecting the bed here runs cboBeds_SelectedIndexChanged, which fills its pictures;
            // an id that is not in the list leaves no bed chosen and the picture empty.
            if (cboBeds.Items.Contains(passBedId))
            {
                cboBeds.SelectedItem = passBedId;
            }
        }

        private SQLiteCommand BedCommand(string passSql)
        {
            SQLiteCommand cmd = DataBase.con.CreateCommand();
            cmd.CommandText = passSql;
            cmd.Parameters.AddWithValue("@PropertyId", GeneralModules.glbPropertyId);
            cmd.Parameters.AddWithValue("@BedId", cboBeds.Text);
            cmd.Parameters.AddWithValue("@PictureNo", cboPictureNo.Text);
            return cmd;
        }

        /// <summary>
        /// Rebuilds the picture list for the newly chosen bed; the image is cleared first, so a bed
        /// without pictures shows none.
        /// </summary>
        private void cboBeds_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboPictureNo.Items.Clear();
            picBed.Image = null;

            SQLiteCommand cmd = BedCommand("SELECT PictureNo FROM BedPictures where PropertyId = @PropertyId and BedId = @BedId Order By PictureNo");
            SQLiteDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                cboPictureNo.Items.Add(reader["PictureNo"].ToString());
            }
            reader.Close();

            cmd.CommandText = "SELECT DefaultPictureNo FROM Beds where PropertyId = @PropertyId and BedId = @BedId";
            // A missing bed row or an empty default gives an empty string here, which matches no
            // item, so the first picture is chosen instead.
            string defaultPictureNo = Convert.ToString(cmd.ExecuteScalar()).Trim();
            cmd.Dispose();

            // Because the list was just cleared, choosing any item changes the selection and runs
            // cboPictureNo_SelectedIndexChanged, which loads the image and its markers.
            if (cboPictureNo.Items.Contains(defaultPictureNo))
            {
                cboPictureNo.SelectedItem = defaultPictureNo;
            }
            else if (cboPictureNo.Items.Count > 0)
            {
                cboPictureNo.SelectedIndex = 0;
            }
            // Covers a bed with no pictures: the picture number is empty, so no markers match and
            // the list is emptied.
            ShowDots();
        }

        private void cboPictureNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SQLiteCommand cmd = BedCommand("SELECT Picture FROM BedPictures where PropertyId = @PropertyId and BedId = @BedId and PictureNo = @PictureNo");
            // A missing row or a null picture gives null here, and the box is left empty.
            byte[] bytePic = cmd.ExecuteScalar() as byte[];
            cmd.Dispose();
            // The stream stays open for as long as the image is shown.
            picBed.Image = bytePic == null ? null : Image.FromStream(new MemoryStream(bytePic));
            ShowDots();
        }

        /// <summary>
        /// Lists the shown picture's markers; each item's Tag holds its ratios for picBed_Paint.
        /// </summary>
        private void ShowDots()
        {
            lstDots.Items.Clear();
            // The LEFT JOIN keeps markers whose plant is no longer in Plants; their name column is
            // then empty.
            SQLiteCommand cmd = BedCommand("SELECT d.DotNo, d.XRatio, d.YRatio, d.PlantId, p.GivenName, d.Qty, d.Description " +
                "FROM BedPictureDots d LEFT JOIN Plants p ON p.PlantId = d.PlantId " +
                "where d.PropertyId = @PropertyId and d.BedId = @BedId and d.PictureNo = @PictureNo Order By d.DotNo");
            SQLiteDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                ListViewItem item = new ListViewItem(reader["DotNo"].ToString());
                item.SubItems.Add(reader["PlantId"].ToString());
                item.SubItems.Add(reader["GivenName"].ToString());
                item.SubItems.Add(reader["Qty"].ToString());
                item.SubItems.Add(reader["Description"].ToString());
                item.Tag = new PointF(Convert.ToSingle(reader["XRatio"]), Convert.ToSingle(reader["YRatio"]));
                lstDots.Items.Add(item);
            }
            reader.Close();
            cmd.Dispose();
            // Forces a repaint so that picBed_Paint draws the refreshed markers over the image.
            picBed.Invalidate();
        }

        private void picBed_MouseClick(object sender, MouseEventArgs e)
        {
            // A click on an empty box adds nothing, because there is no picture to mark.
            if (picBed.Image == null)
            {
                return;
            }
            if (cboPlants.SelectedIndex < 0)
            {
                MessageBox.Show("No plant has been chosen");
                return;
            }
            // The next marker number is the picture's highest plus one: a picture with no markers
            // gets 1, and markers 1, 2 and 5 lead to 6. A deleted number comes back only if it was
            // the highest.
            SQLiteCommand cmd = BedCommand("SELECT IFNULL(MAX(DotNo), 0) + 1 FROM BedPictureDots where PropertyId = @PropertyId and BedId = @BedId and PictureNo = @PictureNo");
            int nextDotNo = Convert.ToInt32(cmd.ExecuteScalar());

            // The command keeps the property, bed and picture parameters from BedCommand, so only
            // the marker's own values are added.
            cmd.CommandText = "Insert INTO BedPictureDots (PropertyId, BedId, PictureNo, DotNo, XRatio, YRatio, PlantId, Qty, Description) " +
                "VALUES (@PropertyId, @BedId, @PictureNo, @DotNo, @XRatio, @YRatio, @PlantId, @Qty, @Description)";
            cmd.Parameters.AddWithValue("@DotNo", nextDotNo);
            // The click is stored relative to the box. With StretchImage the image fills the box,
            // so this is also the place on the picture: a click at 280 in a 560-wide box stores
            // 0.5.
            cmd.Parameters.AddWithValue("@XRatio", (double)e.X / picBed.ClientSize.Width);
            cmd.Parameters.AddWithValue("@YRatio", (double)e.Y / picBed.ClientSize.Height);
            // Takes the text before the first space, which is the plant id as the Load step built
            // each item.
            cmd.Parameters.AddWithValue("@PlantId", cboPlants.Text.Split(' ')[0]);
            // Quantity and description are stored as typed, only trimmed.
            cmd.Parameters.AddWithValue("@Qty", txtQty.Text.Trim());
            cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
            cmd.ExecuteNonQuery();
            cmd.Dispose();
            ShowDots();
        }

        /// <summary>
        /// Draws every listed marker as a 10-pixel red dot centred on its ratio times the box size,
        /// with its number in yellow just to the right; a 0.5, 0.5 marker in a 560 by 420 box is
        /// centred at 280, 210.
        /// </summary>
        private void picBed_Paint(object sender, PaintEventArgs e)
        {
            foreach (ListViewItem item in lstDots.Items)
            {
                PointF ratio = (PointF)item.Tag;
                float x = ratio.X * picBed.ClientSize.Width;
                float y = ratio.Y * picBed.ClientSize.Height;
                e.Graphics.FillEllipse(Brushes.Red, x - 5, y - 5, 10, 10);
                e.Graphics.DrawString(item.Text, Font, Brushes.Yellow, x + 6, y - 6);
            }
        }

        private void btnDeleteDot_Click(object sender, EventArgs e)
        {
            if (lstDots.SelectedItems.Count == 0)
            {
                return;
            }
            SQLiteCommand cmd = BedCommand("DELETE FROM BedPictureDots where PropertyId = @PropertyId and BedId = @BedId and PictureNo = @PictureNo and DotNo = @DotNo");
            // The selected row's first column is its DotNo; the other three keys come from the
            // current bed and picture.
            cmd.Parameters.AddWithValue("@DotNo", lstDots.SelectedItems[0].Text);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
            ShowDots();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            cboBeds = new ComboBox();
            label2 = new Label();
            cboPictureNo = new ComboBox();
            picBed = new PictureBox();
            label3 = new Label();
            cboPlants = new ComboBox();
            label4 = new Label();
            txtQty = new TextBox();
            label5 = new Label();
            txtDescription = new TextBox();
            label6 = new Label();
            lstDots = new ListView();
            btnDeleteDot = new Button();
            btnExit = new Button();
            ((System.ComponentModel.ISupportInitialize)picBed).BeginInit();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Text = "Bed";
            cboBeds.DropDownStyle = ComboBoxStyle.DropDownList;
            cboBeds.Location = new Point(50, 12);
            cboBeds.Name = "cboBeds";
            cboBeds.Size = new Size(200, 21);
            cboBeds.SelectedIndexChanged += new EventHandler(cboBeds_SelectedIndexChanged);
            label2.AutoSize = true;
            label2.Location = new Point(270, 15);
            label2.Text = "Picture";
            cboPictureNo.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPictureNo.Location = new Point(320, 12);
            cboPictureNo.Name = "cboPictureNo";
            cboPictureNo.Size = new Size(60, 21);
            cboPictureNo.SelectedIndexChanged += new EventHandler(cboPictureNo_SelectedIndexChanged);
            picBed.BorderStyle = BorderStyle.FixedSingle;
            picBed.Location = new Point(12, 45);
            picBed.Name = "picBed";
            picBed.Size = new Size(560, 420);
            picBed.SizeMode = PictureBoxSizeMode.StretchImage;
            picBed.MouseClick += new MouseEventHandler(picBed_MouseClick);
            picBed.Paint += new PaintEventHandler(picBed_Paint);
            label3.AutoSize = true;
            label3.Location = new Point(590, 15);
            label3.Text = "Plant";
            cboPlants.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPlants.Location = new Point(665, 12);
            cboPlants.Name = "cboPlants";
            cboPlants.Size = new Size(300, 21);
            label4.AutoSize = true;
            label4.Location = new Point(590, 48);
            label4.Text = "Quantity";
            txtQty.Location = new Point(665, 45);
            txtQty.Name = "txtQty";
            txtQty.Size = new Size(60, 20);
            txtQty.Text = "1";
            label5.AutoSize = true;
            label5.Location = new Point(590, 81);
            label5.Text = "Description";
            txtDescription.Location = new Point(665, 78);
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new Size(300, 20);
            label6.AutoSize = true;
            label6.Location = new Point(590, 111);
            label6.Text = "Click on the picture to place the chosen plant there.";
            lstDots.Columns.Add("No", 35);
            lstDots.Columns.Add("Plant Id", 80);
            lstDots.Columns.Add("Plant Name", 90);
            lstDots.Columns.Add("Qty", 35);
            lstDots.Columns.Add("Description", 130);
            lstDots.FullRowSelect = true;
            lstDots.HideSelection = false;
            lstDots.Location = new Point(590, 135);
            lstDots.MultiSelect = false;
            lstDots.Name = "lstDots";
            lstDots.Size = new Size(375, 290);
            lstDots.View = View.Details;
            btnDeleteDot.Location = new Point(590, 442);
            btnDeleteDot.Name = "btnDeleteDot";
            btnDeleteDot.Size = new Size(150, 23);
            btnDeleteDot.Text = "Delete Chosen Marker";
            btnDeleteDot.Click += new EventHandler(btnDeleteDot_Click);
            btnExit.Location = new Point(865, 442);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(100, 23);
            btnExit.Text = "Exit";
            btnExit.Click += new EventHandler(btnExit_Click);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(980, 480);
            Controls.Add(label1);
            Controls.Add(cboBeds);
            Controls.Add(label2);
            Controls.Add(cboPictureNo);
            Controls.Add(picBed);
            Controls.Add(label3);
            Controls.Add(cboPlants);
            Controls.Add(label4);
            Controls.Add(txtQty);
            Controls.Add(label5);
            Controls.Add(txtDescription);
            Controls.Add(label6);
            Controls.Add(lstDots);
            Controls.Add(btnDeleteDot);
            Controls.Add(btnExit);
            Name = "frmAssociation";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Bed/Plant Association";
            Load += new EventHandler(frmAssociation_Load);
            ((System.ComponentModel.ISupportInitialize)picBed).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
