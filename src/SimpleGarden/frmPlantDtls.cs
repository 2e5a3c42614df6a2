/*
 * Edits one plant at a time. Text fields map to columns of the SQLite Plants table, and up to
 * three images go in PlantPictures, keyed by PlantId and a PictureNo of "0", "1" or "2" for the
 * front, back and other picture boxes. The list on the right is filled by GeneralModules; clicking
 * an entry loads that plant through DisplayAPlant, and hovering previews its front picture.
 * SavePlant inserts or updates the Plants row and then rewrites the picture rows. Every picture
 * query takes its key from txtPlantId.Text, so that box must hold the plant's id before any
 * picture is loaded, deleted or added.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Diagnostics;

namespace SimpleGarden
{
    public partial class frmPlantDtls : Form
    {
        /// <summary>
        /// The optional id selects a plant to show on Load. The assignment runs after the field
        /// initialiser, so it replaces the empty-string default, and an omitted argument leaves
        /// passPlantId null.
        /// </summary>
        public frmPlantDtls([Optional] string paramPlantId)
        {
            // Stored before InitializeComponent because it is only read later, in
            // frmPlantDtls_Load.
            passPlantId =  paramPlantId;
            InitializeComponent();
        }
        /// <summary>
        /// Public so other forms can read or set it; nothing in this form reads it.
        /// </summary>
        public string ChosenPicture = "";
        /// <summary>
        /// Null means no plant was requested; Load then shows an empty form.
        /// </summary>
        public string passPlantId = "";



        private void label4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The item last clicked, so its highlight can be reset when another item is clicked.
        /// </summary>
        private ListViewItem lastSelectedItem;
        /// <summary>
        /// The item last hovered, so its cyan highlight can be reset as the mouse moves to another
        /// row.
        /// </summary>
        private ListViewItem lastHoverSelectedItem;

        /// <summary>
        /// Sets up the identify-by-website button, clears the fields, fills the plant list, shows
        /// the requested plant if there is one, and turns on drag and drop for the three picture
        /// boxes.
        /// </summary>
        private void frmPlantDtls_Load(object sender, EventArgs e)
        {
            // A blank or whitespace-only default site disables the button, so btnTryIdentify_Click
            // only runs when a site is configured.
            if (GeneralModules.glbDefaultWebSite.Trim() == "")
            {
                this.btnTryIdentify.Text = "No Web Site nominated to Identify a plant by picture";
                btnTryIdentify.Enabled = false;

            }
            else
            {
                this.btnTryIdentify.Text = "Go to '" + GeneralModules.glbDefaultWebSite + "' Web Site to try to Identify a plant by picture";
                btnTryIdentify.Enabled = true;
            }
            // ClearScreenContents also refreshes the plant list.
            this.ClearScreenContents();

            GeneralModules.ShowUpdatedPlantList(ref lstPlants);
            


            // txtPlantId is set before DisplayAPlant because LoadImagesToScreen reads the id from
            // the text box, not from the argument.
            if (passPlantId != null)
            {
                this.txtPlantId.Text = passPlantId.Trim();
                DisplayAPlant(passPlantId);
                GeneralModules.ShowUpdatedPlantList(ref lstPlants);
            }
            
            // AllowDrop is set here rather than in the designer. Without it the DragOver and
            // DragDrop handlers never fire.
            picFront.AllowDrop = true;
            picBack.AllowDrop = true;
            picOther.AllowDrop = true;


            
        }
        private void CreateListPlants()
        {
        }

        /// <summary>
        /// Closes without saving. Anything typed since the last save is discarded.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Re-enables the id box before clearing, the same way Add and Clear do.
            txtPlantId.Enabled = true;
            this.ClearScreenContents();
            this.Close();

        }

        /// <summary>
        /// Disables the id box while an existing plant is edited. SavePlant finds the row by this
        /// id, so changing it would make a new record instead of updating the old one.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            txtPlantId.Enabled = false;
        }

        /// <summary>
        /// Saves only when an id is present; with a blank id the button does nothing and the fields
        /// stay as typed.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.txtPlantId.Text.Trim() != "")
            {
                // The id box is re-enabled so the next entry can be typed after the screen is
                // cleared.
                txtPlantId.Enabled = true;
                this.SavePlant();
                this.ClearScreenContents();
            }
        }

        /// <summary>
        /// Clears every field and picture and unlocks the id box for a new entry.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            txtPlantId.Enabled = true;
            this.ClearScreenContents();
        }

        /// <summary>
        /// Resets each text field and the three picture boxes, then refreshes the plant list. The
        /// database is not touched.
        /// </summary>
        private void ClearScreenContents()
        {
            this.txtPlantId.Text = "";
            this.txtCommonName.Text = "";
            this.txtBotanicalName.Text = "";
            this.txtType.Text = "";
            this.txtDescription.Text = "";
            this.txtHeight.Text = "";
            this.txtWidth.Text = "";
            this.txtWhereFrom.Text = "";
            this.txtWebSite.Text = "";
            this.txtOngoingCare.Text = "";
            this.txtSunRequirements.Text = "";
            this.txtSeasonToPlant.Text = "";
            this.txtSeedCatalogueDetails.Text = "";
            try
            {
                // Each image is cleared in its own try block, so a failure on one picture box
                // still lets the other two be cleared.
                picFront.Image = null;
            }

            catch
            {

            }
            try
            {
                picBack.Image = null;
            }

            catch
            {

            }
            try
            {
                picOther.Image = null;
            }

            catch
            {

            }
            // The refresh is shared by every caller, so saving, deleting, adding and clearing all
            // end with the list showing the current rows.
            GeneralModules.ShowUpdatedPlantList(ref lstPlants);
        }

        /// <summary>
        /// Deletes the plant's picture rows first and then its Plants row, but only when a Plants
        /// row with the trimmed id exists. The screen is cleared whatever the outcome.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.txtPlantId.Text.Trim() != "")
            {
                txtPlantId.Enabled = true;
                // The count uses the trimmed id, while both deletes bind the text exactly as it is
                // in the box.
                SQLiteCommand rowCountCmd = DataBase.con.CreateCommand();
                rowCountCmd.CommandText = "SELECT count(*) FROM Plants where PlantId = @PlantId";
                rowCountCmd.Parameters.AddWithValue("@PlantId", txtPlantId.Text.Trim());

                if (Convert.ToInt32(rowCountCmd.ExecuteScalar()) != 0)  // record found
                {
                    // One command serves both deletes; only CommandText changes between them and
                    // the @PlantId parameter stays bound.
                    SQLiteCommand delPicCmd = DataBase.con.CreateCommand();
                    delPicCmd.Parameters.AddWithValue("@PlantId", this.txtPlantId.Text);
                    delPicCmd.CommandText = "DELETE FROM PlantPictures WHERE (PlantId = @PlantId)";
                    try
                    {
                        // A failure here is reported, and the Plants delete below is still
                        // attempted.
                        delPicCmd.ExecuteNonQuery();
                    }
                    catch (Exception f)
                    {
                        MessageBox.Show("Delete failed from Pictures. Error = " + f.Message);
                    }

                    // Same command and parameter, now aimed at the Plants table.
                    delPicCmd.CommandText = "DELETE FROM Plants WHERE (PlantId = @PlantId)";
                    try
                    {
                        delPicCmd.ExecuteNonQuery();
                    }
                    catch (Exception f)
                    {
                        MessageBox.Show("Delete failed from Plants. Error = " + f.Message);
                    }

                    delPicCmd.Dispose();


                }
                rowCountCmd.Dispose();

            }

            // Runs even when the id was blank or no row matched, so the form always ends up empty.
            this.ClearScreenContents();
        }

        /// <summary>
        /// Hands the website text to the operating system's shell. An empty or invalid entry raises
        /// an exception, which is shown in a message box.
        /// </summary>
        private void btnGoTo_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(txtWebSite.Text);
            }
            catch (Exception error)
            {
                MessageBox.Show("Website error = " + error.Message);
            }
        }

        /// <summary>
        /// Saves only when the id is non-blank, then clears and closes either way; with a blank id
        /// it acts like Exit.
        /// </summary>
        private void btnSaveExit_Click(object sender, EventArgs e)
        {
            txtPlantId.Enabled = true;
            if (this.txtPlantId.Text.Trim() != "")
            {
                this.SavePlant();
            }
            this.ClearScreenContents();
            this.Close();
        }

        /// <summary>
        /// Sequence: replace single quotes in every field, count the rows with this id, INSERT when
        /// none exist or UPDATE otherwise, then for each picture box delete its PlantPictures row
        /// and re-add it if the box holds an image.
        /// </summary>
        private void SavePlant()
        {
            // This will check if Plant Id exists. If so it updates. If not the data is added

            this.txtPlantId.Text = this.txtPlantId.Text.Replace("'", "`");
            // The replacement is written back to the text boxes, so the user sees a typed
            // apostrophe turn into a backtick. For example, "Gardener's Delight" becomes
            // "Gardener`s Delight".
            this.txtCommonName.Text = this.txtCommonName.Text.Replace("'", "`");
            this.txtBotanicalName.Text = this.txtBotanicalName.Text.Replace("'", "`");
            this.txtType.Text = this.txtType.Text.Replace("'", "`");
            this.txtDescription.Text = this.txtDescription.Text.Replace("'", "`");
            this.txtHeight.Text = this.txtHeight.Text.Replace("'", "`");
            this.txtWidth.Text = this.txtWidth.Text.Replace("'", "`");
            this.txtWhereFrom.Text = this.txtWhereFrom.Text.Replace("'", "`");
            this.txtWebSite.Text = this.txtWebSite.Text.Replace("'", "`");
            this.txtOngoingCare.Text = this.txtOngoingCare.Text.Replace("'", "`");
            this.txtSunRequirements.Text = this.txtSunRequirements.Text.Replace("'", "`");
            this.txtSeasonToPlant.Text = this.txtSeasonToPlant.Text.Replace("'", "`");
            this.txtSeedCatalogueDetails.Text = this.txtSeedCatalogueDetails.Text.Replace("'", "`");

            // This count chooses between insert and update. It uses the trimmed id, so " ABC " and
            // "ABC" count as the same plant.
            SQLiteCommand rowCountCmd = DataBase.con.CreateCommand();
            rowCountCmd.CommandText = "SELECT count(*) FROM Plants where PlantId = @PlantId";
            rowCountCmd.Parameters.AddWithValue("@PlantId", txtPlantId.Text.Trim());
            int dbRecordCount = Convert.ToInt32(rowCountCmd.ExecuteScalar());



            string strSql = "";
            if (dbRecordCount == 0)                                    // add a new plant
            {
                // The three picture id columns are not parameters. They are literal strings
                // appended below, chosen by whether each picture box holds an image.
                strSql = "Insert INTO Plants (PlantId, GivenName, BotanicalName, Height, Width, Type, Description, SunRequirements, " +
                     "OngoingCare, WebSiteInfo, SeasonToPlant, SeedCatalogueDetails, LabelPictureFrontId, LabelPictureBackId, " +
                     "LabelPictureOtherId, WhereFrom)  VALUES (" +
                     "@PlantId, " +
                     "@GivenName, " +
                     "@BotanicalName, " +
                     "@Height, " +
                     "@Width , " +
                     "@Type, " +
                     "@Description, " +
                     "@SunRequirements, " +
                     "@OngoingCare, " +
                     "@WebSiteInfo, " +
                     "@SeasonToPlant, " +
                     "@SeedCatalogueDetails, ";
                // An empty string marks "no picture". When a picture is present, its PictureNo
                // ("0", "1" or "2") is stored, and DisplayAPlant later passes that value to
                // LoadImagesToScreen.
                if (picFront.Image == null)
                {
                    strSql = strSql + "'', ";
                }

                else
                {
                    strSql = strSql + "'0', ";
                }
                if (picBack.Image == null)
                {
                    strSql = strSql + "'', ";
                }

                else
                {
                    strSql = strSql + "'1', ";
                }
                if (picOther.Image == null)
                {
                    strSql = strSql + "'', ";
                }

                else
                {
                    strSql = strSql + "'2', ";
                }
                // Closes the VALUES list; WhereFrom is the sixteenth column.
                strSql = strSql + "@WhereFrom)";

                SQLiteCommand sqlInsertCmd = new SQLiteCommand(strSql, DataBase.con);
                // In the insert every value except WhereFrom is bound untrimmed; the update branch
                // trims them all.
                sqlInsertCmd.Parameters.AddWithValue("@PlantId", this.txtPlantId.Text);
                sqlInsertCmd.Parameters.AddWithValue("@GivenName", this.txtCommonName.Text);
                sqlInsertCmd.Parameters.AddWithValue("@BotanicalName", this.txtBotanicalName.Text);
                sqlInsertCmd.Parameters.AddWithValue("@Height", this.txtHeight.Text);
                sqlInsertCmd.Parameters.AddWithValue("@Width", this.txtWidth.Text);
                sqlInsertCmd.Parameters.AddWithValue("@Type", this.txtType.Text);
                sqlInsertCmd.Parameters.AddWithValue("@Description", this.txtDescription.Text);
                sqlInsertCmd.Parameters.AddWithValue("@SunRequirements", this.txtSunRequirements.Text);
                sqlInsertCmd.Parameters.AddWithValue("@OngoingCare", this.txtOngoingCare.Text);
                sqlInsertCmd.Parameters.AddWithValue("@WebSiteInfo", this.txtWebSite.Text);
                sqlInsertCmd.Parameters.AddWithValue("@SeasonToPlant", this.txtSeasonToPlant.Text);
                sqlInsertCmd.Parameters.AddWithValue("@SeedCatalogueDetails", this.txtSeedCatalogueDetails.Text);
                sqlInsertCmd.Parameters.AddWithValue("@WhereFrom", this.txtWhereFrom.Text.Trim());
                try
                {
                    sqlInsertCmd.ExecuteNonQuery();

                }
                catch (Exception ex)
                {

                    // Rethrows with only the message, so the caller sees a plain Exception and the
                    // picture steps below do not run.
                    throw new Exception(ex.Message);
                }
                sqlInsertCmd.Dispose();
            }
            else
            {
                // The id is both set and matched, so the row keeps its id. The picture id columns
                // are chosen below the same way as in the insert.
                strSql = "Update Plants set PlantID = @PlantId" +
                  ",  GivenName = @GivenName" +
                  " ,  BotanicalName = @BotanicalName" +
                  ",  Height = @Height" +
                  ",  Width = @Width" +
                  ",  Type = @Type" +
                  ",  Description = @Description" +
                   ",   SunRequirements = @SunRequirements" +
                   ",   OngoingCare = @OngoingCare" +
                   ",   WebSiteInfo = @WebSiteInfo" +
                   ",   SeasonToPlant = @SeasonToPlant" +
                   ",   SeedCatalogueDetails = @SeedCatalogueDetails" +
                    ",  ";
                if (picFront.Image == null)
                {
                    strSql = strSql + "LabelPictureFrontID = '', ";
                }

                else
                {
                    strSql = strSql + "LabelPictureFrontID = '0', ";
                }
                if (picBack.Image == null)
                {
                    strSql = strSql + "LabelPictureBackID = '', ";
                }

                else
                {
                    strSql = strSql + "LabelPictureBackID = '1', ";
                }
                if (picOther.Image == null)
                {
                    strSql = strSql + "LabelPictureOtherId = '', ";
                }

                else
                {
                    strSql = strSql + "LabelPictureOtherId = '2', ";
                }
                // No comma goes between this and the WHERE clause, because each picture fragment
                // above already ends with ", ".
                strSql = strSql + " WhereFrom = @WhereFrom  ";
                strSql = strSql + "where PlantId = @PlantId";
                SQLiteCommand sqlUpdateCmd = new SQLiteCommand(strSql, DataBase.con);
                sqlUpdateCmd.Parameters.AddWithValue("@PlantId", txtPlantId.Text.Trim());
                sqlUpdateCmd.Parameters.AddWithValue("@GivenName", txtCommonName.Text.Trim());
                sqlUpdateCmd.Parameters.AddWithValue("@BotanicalName", txtBotanicalName.Text.Trim());
                sqlUpdateCmd.Parameters.AddWithValue("@Height", txtHeight.Text.Trim());
                sqlUpdateCmd.Parameters.AddWithValue("@Width", txtWidth.Text.Trim());
                sqlUpdateCmd.Parameters.AddWithValue("@Type", txtType.Text.Trim());
                sqlUpdateCmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                sqlUpdateCmd.Parameters.AddWithValue("@SunRequirements", txtSunRequirements.Text.Trim());
                sqlUpdateCmd.Parameters.AddWithValue("@OngoingCare", txtOngoingCare.Text.Trim());
                sqlUpdateCmd.Parameters.AddWithValue("@WebSiteInfo", txtWebSite.Text.Trim());
                sqlUpdateCmd.Parameters.AddWithValue("@SeasonToPlant", txtSeasonToPlant.Text.Trim());
                sqlUpdateCmd.Parameters.AddWithValue("@SeedCatalogueDetails", txtSeedCatalogueDetails.Text.Trim());
                sqlUpdateCmd.Parameters.AddWithValue("@WhereFrom", txtWhereFrom.Text.Trim());

                try
                {
                    sqlUpdateCmd.ExecuteNonQuery();

                }
                catch (Exception ex)
                {

                    // As with the insert, a failure leaves the form and the picture rows
                    // unchanged.
                    throw new Exception(ex.Message);
                }
                sqlUpdateCmd.Dispose();
            }
            rowCountCmd.Dispose();

            // Each picture row is always deleted first, so saving never leaves two rows with the
            // same PlantId and PictureNo. An empty box leaves the plant with no row for that
            // picture.
            if (picFront.Image == null)  // no picture
            {
                // delete any existing picture in database for this Plant Picture
                this.DeletePlantPicture("0");
            }
            else // Plant Picture
            {
                // delete any existing picture in database for this Plant Picture
                this.DeletePlantPicture("0");
                // The image is re-encoded as JPEG by Image2Byte on every save, even when it has
                // not changed.
                this.AddPlantPicture("0", picFront.Image);
            }
            if (picBack.Image == null)  // no picture
            {
                // delete any existing picture in database for this Plant Picture
                this.DeletePlantPicture("1");
            }
            else // Plant Picture
            {
                // delete any existing picture in database for this Plant Picture
                this.DeletePlantPicture("1");
                this.AddPlantPicture("1", picBack.Image);
            }
            if (picOther.Image == null)  // no picture
            {
                // delete any existing picture in database for this Plant Picture
                this.DeletePlantPicture("2");
            }
            else // Plant Picture
            {
                // delete any existing picture in database for this Plant Picture
                this.DeletePlantPicture("2");
                this.AddPlantPicture("2", picOther.Image);
            }
            
        }
        /// <summary>
        /// Public struct with a name, size, position, text, colour and picture rectangle. Nothing
        /// in this form reads or writes its fields.
        /// </summary>
        public struct stPlant
        {
            public string s_name;
            public int s_Width;
            public int s_Height;
            public int s_X;
            public int s_Y;
            public string s_Text;
            public Color s_Color;
            public int s_PictureTop;
            public int s_PictureLeft;
            public int s_PictureWidth;
            public int s_PictureHeight;
        }
        /// <summary>
        /// Fixed array of four entries. Elements start at default values and are not set in this
        /// form.
        /// </summary>
        public frmPlantDtls.stPlant[] stPlants = new frmPlantDtls.stPlant[4];
        
        private void lstPlants_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Reads the Plants row for the given id into the text fields and loads each picture whose
        /// id column is non-empty. If no row matches, the fields keep whatever they held before.
        /// </summary>
        private void DisplayAPlant(string passPlant)
        {
            SQLiteCommand plantCmd = DataBase.con.CreateCommand();
            SQLiteDataReader sqlDataReader;
            plantCmd.CommandText = "SELECT * FROM Plants where PlantId = @PlantId";
            plantCmd.Parameters.AddWithValue("@PlantId", passPlant.Trim());
            // The reader stays open while LoadImagesToScreen runs more commands on the same
            // connection.
            sqlDataReader = plantCmd.ExecuteReader();
            string pictureNo = "";
            // PlantId is queried by equality, so normally at most one row returns; with more rows
            // the last one read wins.
            while (sqlDataReader.Read())
            {

                this.txtCommonName.Text = sqlDataReader["GivenName"].ToString();
                this.txtBotanicalName.Text = sqlDataReader["BotanicalName"].ToString();
                this.txtHeight.Text = sqlDataReader["Height"].ToString();
                this.txtWidth.Text = sqlDataReader["Width"].ToString();
                this.txtType.Text = sqlDataReader["Type"].ToString();

                this.txtDescription.Text = sqlDataReader["Description"].ToString();
                this.txtSunRequirements.Text = sqlDataReader["SunRequirements"].ToString();
                // Column names are matched here as "OnGoingCare", while SavePlant writes
                // "OngoingCare".
                this.txtOngoingCare.Text = sqlDataReader["OnGoingCare"].ToString();
                this.txtWebSite.Text = sqlDataReader["WebSiteInfo"].ToString();
                this.txtSeasonToPlant.Text = sqlDataReader["SeasonToPlant"].ToString();
                this.txtSeedCatalogueDetails.Text = sqlDataReader["SeedCatalogueDetails"].ToString();
                this.txtWhereFrom.Text = sqlDataReader["WhereFrom"].ToString();

                // An empty id means no picture was saved for this slot, so the box is blanked
                // rather than keeping a previous plant's image.
                if (sqlDataReader["LabelPictureFrontId"].ToString() == "")// No Picture
                {
                    picFront.Image = null;
                }
                else // labelpicture" 
                {
                    // The stored value is the PictureNo itself, for example "1" for the back
                    // picture, which LoadImagesToScreen uses as its key.
                    pictureNo = sqlDataReader["LabelPictureFrontId"].ToString();
                    LoadImagesToScreen(pictureNo, ref picFront);

                }
                if (sqlDataReader["LabelPictureBackId"].ToString() == "")// No Picture
                {
                    picBack.Image = null;
                }
                else // labelpicture" 
                {
                    pictureNo = sqlDataReader["LabelPictureBackId"].ToString();
                    LoadImagesToScreen(pictureNo, ref picBack);

                }
                if (sqlDataReader["LabelPictureOtherId"].ToString() == "")// No Picture
                {
                    picOther.Image = null;
                }
                else // labelpicture" 
                {
                    pictureNo = sqlDataReader["LabelPictureOtherId"].ToString();
                    LoadImagesToScreen(pictureNo, ref picOther);

                }




            }
            sqlDataReader.Close();
            plantCmd.Dispose();
        }
        /// <summary>
        /// Looks up one picture by the id in txtPlantId and the given PictureNo and puts it into
        /// the box passed in. A missing row or an empty blob clears the box.
        /// </summary>
        private void LoadImagesToScreen(string passNumber, ref PictureBox passPictureBox)
        {
            SQLiteCommand pictureCmd = DataBase.con.CreateCommand();
            pictureCmd.CommandText = "SELECT Picture FROM PlantPictures where (PlantId = @PlantId and PictureNo = @PictureNo)";
            pictureCmd.Parameters.AddWithValue("@PlantId", txtPlantId.Text.Trim());
            pictureCmd.Parameters.AddWithValue("@PictureNo", passNumber);
            // ExecuteScalar returns null when no row matches; casting that null to byte[] gives
            // null, which the check below handles.
            byte[] bytImage = (byte[])pictureCmd.ExecuteScalar();

            if (bytImage == null || bytImage.Length == 0)
            {
                passPictureBox.Image = null;
            }
            else
            {
                LoadImageFromDb(bytImage, ref passPictureBox);
            }
            pictureCmd.Dispose();
        }
        private void LoadImageFromDb(Byte[] passBytes, ref PictureBox passImageDestination)
        {
            // Replaces the box's image with one decoded from the stored bytes.
            passImageDestination.Image = this.ByteToImage(passBytes);

        }
        /// <summary>
        /// Decodes bytes into an Image. Any format GDI+ can read works, so PNG files as well as the
        /// JPEGs Image2Byte writes.
        /// </summary>
        private Image ByteToImage(byte[] toConvert)
        {
            // The stream is not disposed here; Image.FromStream requires the stream to stay open
            // for the life of the returned image.
            MemoryStream ms = new MemoryStream(toConvert);

            return Image.FromStream(ms);

        }
        private void CreateDummyPlants()
        {
        }

        private void btnMorePictures_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Unlocks and empties the id box so a new plant id can be typed, then clears everything
        /// else.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            txtPlantId.Enabled = true;
            this.txtPlantId.Text = "";
            this.ClearScreenContents();

        }

        /// <summary>
        /// Asks whether to delete or replace a picture, and skips the question when the box is
        /// empty. Yes removes the image and its row at once; No opens the file dialog; Cancel does
        /// nothing. The change reaches the database immediately, without waiting for Save.
        /// </summary>
        private void ChangePicture(string passNumber, ref PictureBox passPictureBox)
        {
            DialogResult dlgResult;
            if (passPictureBox.Image == null)
            {
                dlgResult = DialogResult.No;
            }
            else
            {
                // Yes means delete, No means choose a new file, and Cancel leaves everything as it
                // is.
                dlgResult = MessageBox.Show("To delete the current picture then answer 'Yes' else select 'No' to add/change the Picture", "Delete or Change", MessageBoxButtons.YesNoCancel);
            }
            if (dlgResult != DialogResult.Cancel)
            {
                if (dlgResult == DialogResult.Yes)
                {
                    passPictureBox.Image = null;
                    DeletePlantPicture(passNumber);
                }
                else
                {
                    ofd.FileName = "";
                    // The dialog opens in the folder configured in
                    // GeneralModules.glbDefaultFolder.
                    ofd.InitialDirectory = GeneralModules.glbDefaultFolder;
                    dlgResult = ofd.ShowDialog();
                    if (dlgResult == DialogResult.OK)
                    {
                        try
                        {
                            // The image is decoded before the old row is deleted, so an unreadable
                            // file leaves both the box and the stored picture unchanged.
                            passPictureBox.Image = ByteToImage(File.ReadAllBytes(ofd.FileName));
                            this.DeletePlantPicture(passNumber);
                            this.AddPlantPicture(passNumber, passPictureBox.Image);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error detected.Error = " + ex.Message);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Removes one picture row for the current id in txtPlantId. Deleting a row that does not
        /// exist affects zero rows and raises no error.
        /// </summary>
        private void DeletePlantPicture(string passNumber)
        {
            SQLiteCommand delCmd = DataBase.con.CreateCommand();
            delCmd.CommandText = "DELETE FROM PlantPictures WHERE (PlantId = @PlantId and PictureNo = @PictureNo)";
            // Binds the untrimmed text box value, which matches the untrimmed id AddPlantPicture
            // stores.
            delCmd.Parameters.AddWithValue("@PlantId", this.txtPlantId.Text);
            delCmd.Parameters.AddWithValue("@PictureNo", passNumber);
            try
            {
                delCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Delete failed. Error = " + ex.Message);
            }
            delCmd.Dispose();
        }
        /// <summary>
        /// Inserts one picture row for the current id and the given PictureNo. Callers delete any
        /// existing row first, so only one row exists per id and number.
        /// </summary>
        private void AddPlantPicture(string passNumber, Image passImage)
        {
            // convert passed image into bytes
            byte[] byteImage = this.Image2Byte(passImage);


            String insertSql = "Insert INTO PlantPictures (PlantId, PictureNo, Picture)  VALUES (@PlantId, @PictureNo, @0 )";
            // The blob is bound with an explicit Binary type, so SQLite stores raw bytes rather
            // than text.
            SQLiteParameter saveParm = new SQLiteParameter("@0", System.Data.DbType.Binary);
            saveParm.Value = byteImage;
            SQLiteCommand sqlInsertCmd = new SQLiteCommand(insertSql, DataBase.con);
            sqlInsertCmd.Parameters.AddWithValue("@PlantId", this.txtPlantId.Text);
            sqlInsertCmd.Parameters.AddWithValue("@PictureNo", passNumber);
            sqlInsertCmd.Parameters.Add(saveParm);

            try
            {
                sqlInsertCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error detected adding new plant picture. Error = " + ex.Message);
            }
            sqlInsertCmd.Dispose();

        }
        /// <summary>
        /// Encodes any image as JPEG, so a PNG dropped onto a box is stored as JPEG and loses any
        /// transparency.
        /// </summary>
        private byte[] Image2Byte(Image imageToconvert)
        {

            MemoryStream ms = new MemoryStream();

            imageToconvert.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);

            // ToArray copies only the bytes written, not the stream's spare buffer capacity.
            return ms.ToArray();

        }
        private void frmPlantDtls_FormClosing(object sender, FormClosingEventArgs e)
        {


        }

        /// <summary>
        /// Opens the image options form on the front picture, but only when a plant id is present.
        /// Every returned status falls into an empty case, so whatever that dialog does to the
        /// picture box is all that happens here.
        /// </summary>
        private void picFront_Click(object sender, EventArgs e)
        {

            if (this.txtPlantId.Text.Trim() != "")
            {
                frmImageOptions fmOptions = new frmImageOptions(picFront);
                fmOptions.ShowDialog();
                switch (fmOptions.Status)
                {
                    case "1":
                        break;
                    case "2":
                        break;
                    case "3":
                        break;
                    case "4":
                        break;
                    case "5":
                        break;
                    case "9":
                        break;
                }
            }
        }

        /// <summary>
        /// Same as picFront_Click, but for the back picture box.
        /// </summary>
        private void picBack_Click(object sender, EventArgs e)
        {
            if (this.txtPlantId.Text.Trim() != "")
            {
                frmImageOptions fmOptions = new frmImageOptions(picBack);
                fmOptions.ShowDialog();
                switch (fmOptions.Status)
                {
                    case "1":
                        break;
                    case "2":
                        break;
                    case "3":
                        break;
                    case "4":
                        break;
                    case "5":
                        break;
                    case "9":
                        break;
                }
            }
        }

        /// <summary>
        /// Same as picFront_Click, but for the third picture box.
        /// </summary>
        private void picOther_Click(object sender, EventArgs e)
        {
            if (this.txtPlantId.Text.Trim() != "")
            {
                frmImageOptions fmOptions = new frmImageOptions(picOther);
                fmOptions.ShowDialog();
                switch (fmOptions.Status)
                {
                    case "1":
                        break;
                    case "2":
                        break;
                    case "3":
                        break;
                    case "4":
                        break;
                    case "5":
                        break;
                    case "9":
                        break;
                }
            }
        }

        private void txtWebSite_TextChanged(object sender, EventArgs e)
        {

        }

        private void btnPlantHistory_Click(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// Shows the front picture in a modal zoom form and disposes it after closing. Each zoom
        /// button passes its own picture box.
        /// </summary>
        private void btnZoom1_Click(object sender, EventArgs e)
        {
            frmZoom zoomForm = new frmZoom(picFront);
            zoomForm.ShowDialog();
            zoomForm.Dispose();
        }

        private void btnZoom2_Click(object sender, EventArgs e)
        {
            frmZoom zoomForm = new frmZoom(picBack);
            zoomForm.ShowDialog();
            zoomForm.Dispose();
        }

        private void btnZoom3_Click(object sender, EventArgs e)
        {
            frmZoom zoomForm = new frmZoom(picOther);
            zoomForm.ShowDialog();
            zoomForm.Dispose();
        }

        /// <summary>
        /// Tidies the id when focus leaves the box: trims it, turns spaces into hyphens and quotes
        /// into backticks. For example " Red Rose's " becomes "Red-Rose`s".
        /// </summary>
        private void txtPlantId_Leave(object sender, EventArgs e)
        {
            this.txtPlantId.Text = this.txtPlantId.Text.Trim().Replace(" ", "-").Replace("'", "`");
        }

        private void txtPlantId_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Screen capture taken by the Print Screen menu item and drawn by printDocument_PrintPage;
        /// it must be set before Print is called.
        /// </summary>
        private Bitmap memoryImage;

        /// <summary>
        /// Draws the captured form at the page's top-left corner at its own size, on a single page.
        /// </summary>
        private void printDocument_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

            e.Graphics.DrawImage(memoryImage, 0, 0);
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String strHelpFile;
            // The help file is expected as SimpleGarden.chm in the DataBase.DataPath folder.
            strHelpFile = DataBase.DataPath;
            strHelpFile = strHelpFile + "\\SimpleGarden.chm";
            try
            {
                Help.ShowHelp(null, strHelpFile);
            }
            catch
            {
                MessageBox.Show("Help files could not be opened");
            }

        }

        private void printScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Landscape suits the form, which is wider than it is tall (1154 by 722 client
            // pixels).
            printDocument.DefaultPageSettings.Landscape = true;
            // The form is captured before Print is called, so the PrintPage handler has an image
            // to draw.
            memoryImage = GeneralModules.CaptureScreen(this);

            printDocument.Print();
        }

        /// <summary>
        /// A blank search word reloads the full list; otherwise the trimmed word is passed to the
        /// search list.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if( txtSearchWord.Text.Trim()== "")
            {
                GeneralModules.ShowUpdatedPlantList(ref lstPlants);
            }
            else
            {
                GeneralModules.ShowSearchPlantList(txtSearchWord.Text.Trim(), ref lstPlants);
            }
        }

        private void btnTryIdentify_Click(object sender, EventArgs e)
        {
            // Load has already disabled this button when the default site is blank, so normally a
            // non-empty address is started.
            string webSite = GeneralModules.glbDefaultWebSite;
            

            try
            {
                System.Diagnostics.Process.Start(webSite);
            }
            catch (Exception error)
            {
                MessageBox.Show("Website error = " + error.Message);
            }
        }

        private void plantIdentificationWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a modal form for the plant identification website and disposes it once it
            // closes.
            frmUseWebSite webSitePage = new frmUseWebSite();
            webSitePage.ShowDialog();
            webSitePage.Dispose();
        }

        /// <summary>
        /// Loads the first dropped file into the front picture box. Only the screen changes; the
        /// database is updated on the next save.
        /// </summary>
        private void picFront_DragDrop(object sender, DragEventArgs e)
        {
            // Get picture from source
            string[] pathList = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only the first path is used when several files are dropped at once.
            if (pathList.Length > 0)
            {
                string path = pathList[0];
                try
                {
                    // Create an image from the source
                    Image img = ByteToImage(File.ReadAllBytes(path));
                    picFront.Image = img;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("Error loading image: {0}", ex.Message), "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Accepts a drag only when the first file name ends in "png" or "jpg", in any case. For
        /// example "rose.JPG" is accepted, while "rose.jpeg" gives "PEG" and is refused.
        /// </summary>
        private void picFront_DragOver(object sender, DragEventArgs e)
        {
            
            string tempExt = "";
            try
            {
                 // When the data is not a file list, GetData returns null, and indexing it throws;
                 // the catch then refuses the drop.
                 tempExt = ((string[])e.Data.GetData(DataFormats.FileDrop))[0].ToString();

                // A name shorter than three characters makes Substring throw, which the catch also
                // turns into a refusal.
                tempExt = tempExt.Substring(tempExt.Length - 3);

                if (e.Data.GetDataPresent(DataFormats.FileDrop) && (tempExt.ToUpper() == "PNG" || tempExt.ToUpper() == "JPG"))
                {
                    // Allow only jpeg or png files
                    e.Effect = DragDropEffects.Copy;
                }

                else
                {
                    // Do not allow
                    e.Effect = DragDropEffects.None;
                }

            }
            catch
            {
                e.Effect = DragDropEffects.None;
            }

        }

        /// <summary>
        /// Same extension test as picFront_DragOver, applied to the back picture box.
        /// </summary>
        private void picBack_DragOver(object sender, DragEventArgs e)
        {
            string tempExt = "";
            try
            {
                tempExt = ((string[])e.Data.GetData(DataFormats.FileDrop))[0].ToString();

                tempExt = tempExt.Substring(tempExt.Length - 3);

                if (e.Data.GetDataPresent(DataFormats.FileDrop) && (tempExt.ToUpper() == "PNG" || tempExt.ToUpper() == "JPG"))
                {
                    // Allow only jpeg or png files
                    e.Effect = DragDropEffects.Copy;
                }

                else
                {
                    // Do not allow
                    e.Effect = DragDropEffects.None;
                }

            }
            catch
            {
                e.Effect = DragDropEffects.None;
            }

        }

        /// <summary>
        /// Same as picFront_DragDrop but fills the back picture; it too is saved only with the
        /// plant.
        /// </summary>
        private void picBack_DragDrop(object sender, DragEventArgs e)
        {
            // Get picture from source
            string[] pathList = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (pathList.Length > 0)
            {
                string path = pathList[0];
                try
                {
                    // Create an image from the source
                    Image img = ByteToImage(File.ReadAllBytes(path));
                    picBack.Image = img;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("Error loading image: {0}", ex.Message), "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Same extension test as picFront_DragOver, applied to the third picture box.
        /// </summary>
        private void picOther_DragOver(object sender, DragEventArgs e)
        {
            string tempExt = "";
            try
            {
                tempExt = ((string[])e.Data.GetData(DataFormats.FileDrop))[0].ToString();

                tempExt = tempExt.Substring(tempExt.Length - 3);

                if (e.Data.GetDataPresent(DataFormats.FileDrop) && (tempExt.ToUpper() == "PNG" || tempExt.ToUpper() == "JPG"))
                {
                    // Allow only jpeg or png files
                    e.Effect = DragDropEffects.Copy;
                }

                else
                {
                    // Do not allow
                    e.Effect = DragDropEffects.None;
                }           

            }
            catch
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Same as picFront_DragDrop but fills the third picture box.
        /// </summary>
        private void picOther_DragDrop(object sender, DragEventArgs e)
        {
            // Get picture from source
            string[] pathList = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (pathList.Length > 0)
            {
                string path = pathList[0];
                try
                {
                    // Create an image from the source
                    Image img = ByteToImage(File.ReadAllBytes(path));
                    picOther.Image = img;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("Error loading image: {0}", ex.Message), "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// A click on a row highlights it, puts the second column's id into txtPlantId, and loads
        /// that plant. The id is set before DisplayAPlant because the picture lookups read it from
        /// the text box.
        /// </summary>
        private void lstPlants_MouseDown(object sender, MouseEventArgs e)
        {

            // Hides the hover preview so it does not cover the details just loaded.
            picHover.Visible = false;
            ListViewItem item = lstPlants.HitTest(e.Location).Item;
            // A click on empty space below the rows returns no item and changes nothing.
            if (item != null)
            {

                if (lastSelectedItem != null)
                {
                    // Reset the last clicked item
                    lastSelectedItem.BackColor = lstPlants.BackColor;
                    lastSelectedItem.ForeColor = lstPlants.ForeColor;
                }

                // Set selecte item to the appearance of a hover item
                item.BackColor = System.Drawing.SystemColors.Highlight;
                item.ForeColor = System.Drawing.SystemColors.HighlightText;
                lastSelectedItem = item;
                // SubItems[1] is the PlantId column, the second column added in the designer.
                string tempPlantId = item.SubItems[1].Text;
                this.txtPlantId.Text = tempPlantId.Trim();
                this.DisplayAPlant(this.txtPlantId.Text);

            }
        }

        private void lstPlants_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {

        }

        private void lstPlants_SelectedIndexChanged_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The preview box is visible only while the mouse is over the list.
        /// </summary>
        private void lstPlants_MouseEnter(object sender, EventArgs e)
        {

            picHover.Visible = true;
        }

        private void lstPlants_MouseLeave(object sender, EventArgs e)
        {

            picHover.Visible = false;
        }

        /// <summary>
        /// For each mouse move over a row, highlights the row in cyan and shows its front picture
        /// (PictureNo 0) in the preview box. The Plants row is queried each time, so moving across
        /// many rows runs many small queries.
        /// </summary>
        private void lstPlants_MouseMove(object sender, MouseEventArgs e)
        {
            ListViewItem item = lstPlants.HitTest(e.Location).Item;
            if (item == null)
            {
                // Moving over empty space keeps the current highlight and preview.
                return;
            }
            picHover.Visible = true;
            // The second column's text holds the plant id used for the lookups below.
            if (item.SubItems[1].Text != null)
            {
                string tempPlantId = item.SubItems[1].Text;
                if (lastHoverSelectedItem != null)
                {
                    // Reset the last selected item
                    lastHoverSelectedItem.BackColor = lstPlants.BackColor;
                    lastHoverSelectedItem.ForeColor = lstPlants.ForeColor;
                }
                
                item.BackColor = System.Drawing.Color.Cyan;
                item.ForeColor = lstPlants.ForeColor;
                lastHoverSelectedItem = item;
                // -------- show picture ---------------------------------------------
                SQLiteDataReader sqlDataReader;
                SQLiteCommand plantCmd = DataBase.con.CreateCommand();
                plantCmd.CommandText = "SELECT * FROM Plants where PlantId = @PlantId";
                plantCmd.Parameters.AddWithValue("@PlantId", tempPlantId.Trim());
                sqlDataReader = plantCmd.ExecuteReader();

                while (sqlDataReader.Read())
                {
                    // A non-empty front picture id means a row for PictureNo 0 should exist. The
                    // picture query below uses 0 directly instead of the stored value.
                    if (sqlDataReader["LabelPictureFrontId"].ToString() != "")                    // Picture 

                    {
                        SQLiteCommand pictureCmd = DataBase.con.CreateCommand();
                        pictureCmd.CommandText = "SELECT Picture FROM PlantPictures where (PlantId = @PlantId and PictureNo = 0)";
                        pictureCmd.Parameters.AddWithValue("@PlantId", tempPlantId.Trim());
                        byte[] bytImage = (byte[])pictureCmd.ExecuteScalar();

                        if (bytImage == null || bytImage.Length == 0)
                        {
                            picHover.Image = null;
                        }
                        else
                        {
                            // Reuses the same decoding path as the detail view, so hover and main
                            // display handle images in the same way.
                            LoadImageFromDb(bytImage, ref picHover);
                        }
                        pictureCmd.Dispose();

                    }
                    else
                    {
                        // A plant with no front picture clears the preview, so the previous row's
                        // image is not left showing.
                        picHover.Image = null;
                    }

                }
                sqlDataReader.Close();
                plantCmd.Dispose();
            }
        }
    }
}
