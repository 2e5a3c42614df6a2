/*
 * Lists every property and lets the user make one the default for the other screens by setting the
 * two global values; Exit or closing the window leaves them as they were.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace SimpleGarden
{
    /// <summary>
    /// Lists the properties; the chosen one becomes the default in GeneralModules.glbPropertyId and
    /// glbPropertyAddress. Leaving without a choice keeps the default as it was.
    /// </summary>
    public class frmDefaultProperty : Form
    {
        private ListView lstProperties;
        private Button btnSelect;
        private Button btnExit;

        public frmDefaultProperty()
        {
            InitializeComponent();
        }

        private void frmDefaultProperty_Load(object sender, EventArgs e)
        {
            SQLiteCommand cmd = DataBase.con.CreateCommand();
            cmd.CommandText = "SELECT PropertyId, Address, Suburb FROM Properties Order By PropertyId";
            SQLiteDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // The first column holds the PropertyId, and sub-items 1 and 2 hold the address
                // and suburb, which btnSelect_Click reads back.
                ListViewItem item = new ListViewItem(reader["PropertyId"].ToString());
                item.SubItems.Add(reader["Address"].ToString());
                item.SubItems.Add(reader["Suburb"].ToString());
                lstProperties.Items.Add(item);
            }
            reader.Close();
            cmd.Dispose();
        }

        /// <summary>
        /// Double-clicking a row also runs this; with nothing selected it does nothing and the
        /// window stays open.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (lstProperties.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem item = lstProperties.SelectedItems[0];
            // Built as frmMenu.CheckForOneProperty builds it.
            GeneralModules.glbPropertyId = item.Text;
            // Both parts are trimmed and joined by one space, so an address "A " and a suburb " B"
            // give "A B".
            GeneralModules.glbPropertyAddress = item.SubItems[1].Text.Trim() + " " + item.SubItems[2].Text.Trim();
            Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            lstProperties = new ListView();
            btnSelect = new Button();
            btnExit = new Button();
            SuspendLayout();
            lstProperties.Columns.Add("Id", 40);
            lstProperties.Columns.Add("Address", 260);
            lstProperties.Columns.Add("Suburb", 160);
            lstProperties.FullRowSelect = true;
            lstProperties.HideSelection = false;
            lstProperties.Location = new Point(12, 12);
            lstProperties.MultiSelect = false;
            lstProperties.Name = "lstProperties";
            lstProperties.Size = new Size(480, 220);
            lstProperties.View = View.Details;
            lstProperties.DoubleClick += new EventHandler(btnSelect_Click);
            btnSelect.Location = new Point(12, 245);
            btnSelect.Name = "btnSelect";
            btnSelect.Size = new Size(150, 23);
            btnSelect.Text = "Make Default Property";
            btnSelect.Click += new EventHandler(btnSelect_Click);
            btnExit.Location = new Point(392, 245);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(100, 23);
            btnExit.Text = "Exit";
            btnExit.Click += new EventHandler(btnExit_Click);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(504, 280);
            Controls.Add(lstProperties);
            Controls.Add(btnSelect);
            Controls.Add(btnExit);
            Name = "frmDefaultProperty";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Select Default Property";
            Load += new EventHandler(frmDefaultProperty_Load);
            ResumeLayout(false);
        }
    }
}
