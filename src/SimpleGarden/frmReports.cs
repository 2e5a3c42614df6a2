/*
 * Builds two plain-text reports into a read-only monospaced box and prints whatever that box
 * holds. Each report button reads the database, formats fixed-width columns and replaces the box's
 * contents. Printing resets printLine and starts the print. Each page then takes lines from the
 * box, starting at printLine, until the page is full, and asks for another page while lines
 * remain.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SimpleGarden
{
    /// <summary>
    /// Reports shown as text, and printed page by page.
    /// </summary>
    public class frmReports : Form
    {
        private Button btnPlants;
        private Button btnBeds;
        private Button btnPrint;
        private Button btnExit;
        private TextBox txtReport;
        private PrintDocument printDocument;
        /// <summary>
        /// Index of the next report line to print; it is kept between PrintPage calls, so each page
        /// starts where the last one ended.
        /// </summary>
        private int printLine;

        public frmReports()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every plant, sorted by type then id as the Plant screen's list is.
        /// </summary>
        private void btnPlants_Click(object sender, EventArgs e)
        {
            List<string> lines = new List<string>();
            lines.Add("Plants");
            lines.Add("");
            // A negative width left-aligns and pads, so {0,-15} pads the type to 15 characters;
            // with the monospaced font the columns line up.
            lines.Add(string.Format("{0,-15} {1,-20} {2,-25} {3}", "Type", "Plant Id", "Common Name", "Botanical Name"));
            SQLiteCommand cmd = DataBase.con.CreateCommand();
            cmd.CommandText = "SELECT * FROM Plants order by LOWER(Type) ASC, LOWER(PlantId) ASC";
            SQLiteDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                lines.Add(string.Format("{0,-15} {1,-20} {2,-25} {3}", reader["Type"], reader["PlantId"], reader["GivenName"], reader["BotanicalName"]));
            }
            reader.Close();
            cmd.Dispose();
            txtReport.Lines = lines.ToArray();
        }

        /// <summary>
        /// Each bed of the default property with the plants marked on its pictures and their total
        /// quantity per plant.
        /// </summary>
        private void btnBeds_Click(object sender, EventArgs e)
        {
            List<string> lines = new List<string>();
            // With no default property the box shows only a message, which replaces any earlier
            // report.
            if (GeneralModules.glbPropertyId == "")
            {
                txtReport.Text = "No default property has been chosen";
                return;
            }
            lines.Add("Beds and plants of " + GeneralModules.glbPropertyAddress);
            SQLiteCommand cmd = DataBase.con.CreateCommand();
            cmd.CommandText = "SELECT BedId, Location, Size FROM Beds where PropertyId = @PropertyId Order By BedId";
            cmd.Parameters.AddWithValue("@PropertyId", GeneralModules.glbPropertyId);
            SQLiteDataReader reader = cmd.ExecuteReader();
            // The beds are gathered first so that the same command can then be run again for each
            // bed with only @BedId changed.
            List<string[]> beds = new List<string[]>();
            while (reader.Read())
            {
                beds.Add(new string[] { reader["BedId"].ToString(), reader["Location"].ToString(), reader["Size"].ToString() });
            }
            reader.Close();

            // Markers of one plant on any of the bed's pictures are added into one row, so Qty 1
            // on one picture and 2 on another give a total of 3. The LEFT JOIN keeps plants that
            // are missing from Plants, with an empty name.
            cmd.CommandText = "SELECT d.PlantId, p.GivenName, SUM(d.Qty) AS Qty FROM BedPictureDots d LEFT JOIN Plants p ON p.PlantId = d.PlantId " +
                "where d.PropertyId = @PropertyId and d.BedId = @BedId Group By d.PlantId, p.GivenName Order By d.PlantId";
            cmd.Parameters.Add(new SQLiteParameter("@BedId"));
            foreach (string[] bed in beds)
            {
                lines.Add("");
                lines.Add(string.Format("Bed {0}  Location: {1}  Size: {2}", bed[0], bed[1], bed[2]));
                lines.Add(string.Format("    {0,-20} {1,-25} {2}", "Plant Id", "Common Name", "Qty"));
                cmd.Parameters["@BedId"].Value = bed[0];
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    lines.Add(string.Format("    {0,-20} {1,-25} {2}", reader["PlantId"], reader["GivenName"], reader["Qty"]));
                }
                reader.Close();
            }
            cmd.Dispose();
            txtReport.Lines = lines.ToArray();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Landscape, as Print Screen prints, leaves room for the report's widest lines.
            printDocument.DefaultPageSettings.Landscape = true;
            // Starting from 0 makes each print begin at the report's first line, even after an
            // earlier print.
            printLine = 0;
            printDocument.Print();
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            string[] lines = txtReport.Lines;
            float y = e.MarginBounds.Top;
            float lineHeight = txtReport.Font.GetHeight(e.Graphics);
            // A line is drawn only if it fits fully above the bottom margin. With a line height of
            // 15 and 750 between the margins, a page holds 50 lines, so a report of 120 lines
            // prints as 50, 50 and 20.
            while (printLine < lines.Length && y + lineHeight <= e.MarginBounds.Bottom)
            {
                e.Graphics.DrawString(lines[printLine], txtReport.Font, Brushes.Black, e.MarginBounds.Left, y);
                y += lineHeight;
                printLine++;
            }
            // Setting HasMorePages makes the print call this method again for the next page; an
            // empty report still prints one blank page.
            e.HasMorePages = printLine < lines.Length;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            btnPlants = new Button();
            btnBeds = new Button();
            btnPrint = new Button();
            btnExit = new Button();
            txtReport = new TextBox();
            printDocument = new PrintDocument();
            SuspendLayout();
            btnPlants.Location = new Point(12, 12);
            btnPlants.Name = "btnPlants";
            btnPlants.Size = new Size(150, 23);
            btnPlants.Text = "Plants";
            btnPlants.Click += new EventHandler(btnPlants_Click);
            btnBeds.Location = new Point(172, 12);
            btnBeds.Name = "btnBeds";
            btnBeds.Size = new Size(150, 23);
            btnBeds.Text = "Beds and Plants";
            btnBeds.Click += new EventHandler(btnBeds_Click);
            btnPrint.Location = new Point(332, 12);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new Size(100, 23);
            btnPrint.Text = "Print";
            btnPrint.Click += new EventHandler(btnPrint_Click);
            btnExit.Location = new Point(672, 12);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(100, 23);
            btnExit.Text = "Exit";
            btnExit.Click += new EventHandler(btnExit_Click);
            txtReport.Font = new Font(FontFamily.GenericMonospace, 9F);
            txtReport.Location = new Point(12, 45);
            txtReport.Multiline = true;
            txtReport.Name = "txtReport";
            txtReport.ReadOnly = true;
            txtReport.ScrollBars = ScrollBars.Both;
            txtReport.Size = new Size(760, 500);
            txtReport.WordWrap = false;
            printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(784, 557);
            Controls.Add(btnPlants);
            Controls.Add(btnBeds);
            Controls.Add(btnPrint);
            Controls.Add(btnExit);
            Controls.Add(txtReport);
            Name = "frmReports";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Reporting";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
