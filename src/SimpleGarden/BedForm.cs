/*
 * Edits the garden beds of the property chosen in GeneralModules. A user can load a bed picked
 * from the list, save its text fields and up to six pictures, clone another bed into a new id, or
 * delete a bed with its pictures and dots. Every query runs on the shared DataBase.con connection
 * and is keyed by bed id plus the property id copied into txtPropertyId on load. The six
 * PictureBox controls hold the working pictures: DisplayBed fills them from BedPictures,
 * drag-and-drop replaces them, they are handed to frmImageOptions and frmZoom, and SaveBed writes
 * whatever they hold back to the database. ClearScreenContents resets the fields, refreshes the
 * bed list and ends clone mode, so most actions finish by calling it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SimpleGarden
{
    public partial class BedForm : Form
    {
        public BedForm()
        {
            InitializeComponent();
        }

        private void txtBedId_TextChanged(object sender, EventArgs e)
        {

        }

        private void label4_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Clone state as a string flag: "0" means picking from the list loads a bed for editing,
        /// "1" means the picked bed is used as a template for a new id. ClearScreenContents sets it
        /// back to "0".
        /// </summary>
        public string CloneMode = "0";
        private void btnClone_Click(object sender, EventArgs e)
        {
            // ClearScreenContents resets CloneMode to "0", so the flag must be set after this call
            // or it would be undone at once.
            ClearScreenContents();
            CloneMode = "1";
        }

        private void BedForm_Load(object sender, EventArgs e)
        {
            // Without a chosen property, no bed query can be keyed, so the form closes before
            // showing anything.
            if (GeneralModules.glbPropertyId == "")
            {
                MessageBox.Show("No default property has been chosen");
                Close();
                return;
            }
            // The property id must be in txtPropertyId before ClearScreenContents runs, because
            // ShowUpdatedBedList reads it to fill the bed list.
            txtPropertyId.Text = GeneralModules.glbPropertyId;
            txtPropertyName.Text = GeneralModules.glbPropertyAddress;
            ClearScreenContents();
            // Dropping is switched on here rather than in the designer, and DragOver decides per
            // file whether a drop is accepted.
            picBed1.AllowDrop = true;
            picBed2.AllowDrop = true;
            picBed3.AllowDrop = true;
            picBed4.AllowDrop = true;
            picBed5.AllowDrop = true;
            picBed6.AllowDrop = true;
        }

        private void lstExistingBeds_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = lstExistingBeds.SelectedIndex;
            // SelectedIndex is -1 when the list is cleared or has no selection, and this check
            // skips that case, including the event raised when ShowUpdatedBedList clears the
            // items.
            if (index <= lstExistingBeds.Items.Count - 1 && index > -1)
            {
                string selected = lstExistingBeds.Items[index].ToString();
                // List entries are "BedId Location Size" joined by single spaces, so the first
                // token is the id. This relies on the id having no spaces, which txtBedId_Leave
                // arranges by turning spaces into hyphens. For example, "North-1 Back 2x3" gives
                // "North-1".
                string[] parts = selected.Split(' ');
                txtBedId.Text = parts[0];
                if (CloneMode == "0")
                {
                    DisplayBed();
                    btnSave.Focus();
                    return;
                }

                // In clone mode the picked bed becomes the source: its id goes to txtCloneFrom and
                // its fields and pictures are loaded. txtBedId is then emptied so the user types
                // the new id, and Save writes the loaded values under that id.
                txtCloneFrom.Text = txtBedId.Text;
                DisplayBed();
                txtBedId.Text = "";
                txtBedId.Focus();
            }
        }
        /// <summary>
        /// Fills the text fields and all six picture boxes from the Beds row matching txtBedId and
        /// the property. If no row matches, the loop never runs and the fields keep their previous
        /// contents.
        /// </summary>
        private void DisplayBed()
        {
            SQLiteCommand cmd = DataBase.con.CreateCommand();
            cmd.CommandText = "SELECT * FROM Beds where BedId = @BedId and PropertyId = @PropertyId";
            cmd.Parameters.AddWithValue("@BedId", txtBedId.Text.Trim());
            cmd.Parameters.AddWithValue("@PropertyId", txtPropertyId.Text);
            SQLiteDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                txtDescription.Text = reader["Description"].ToString();
                txtType.Text = reader["Type"].ToString();
                txtSoilType.Text = reader["SoilType"].ToString();
                txtLocation.Text = reader["Location"].ToString();
                txtSize.Text = reader["Size"].ToString();
                txtShape.Text = reader["Shape"].ToString();
                txtWatering.Text = reader["Watering"].ToString();
                // Pictures are loaded before DefaultPictureNo because
                // txtDefaultPictureNo_TextChanged rejects a number whose picture box is empty.
                // Setting the number first would clear it.
                LoadImagesToScreen("1", ref picBed1);
                LoadImagesToScreen("2", ref picBed2);
                LoadImagesToScreen("3", ref picBed3);
                LoadImagesToScreen("4", ref picBed4);
                LoadImagesToScreen("5", ref picBed5);
                LoadImagesToScreen("6", ref picBed6);
                txtDefaultPictureNo.Text = reader["DefaultPictureNo"].ToString();
            }
            reader.Close();
            cmd.Dispose();
        }
        /// <summary>
        /// Loads one picture slot (passNumber "1" to "6") into the given box. When no BedPictures
        /// row exists, ExecuteScalar returns null and the box is emptied, so a slot left over from
        /// a previously shown bed is removed. A zero-length blob leaves the box unchanged.
        /// </summary>
        private void LoadImagesToScreen(string passNumber, ref PictureBox passPictureBox)
        {
            SQLiteCommand cmd = DataBase.con.CreateCommand();
            cmd.CommandText = "SELECT Picture FROM BedPictures where (BedId = @BedId and PropertyId = @PropertyId and PictureNo = @PictureNo)";
            cmd.Parameters.AddWithValue("@BedId", txtBedId.Text.Trim());
            cmd.Parameters.AddWithValue("@PropertyId", txtPropertyId.Text);
            cmd.Parameters.AddWithValue("@PictureNo", passNumber);
            byte[] res = (byte[])cmd.ExecuteScalar();
            if (res == null)
            {
                passPictureBox.Image = null;
            }
            else if (res.Length != 0)
            {
                LoadImageFromDb(res, ref passPictureBox);
            }
            cmd.Dispose();
        }
        private void LoadImageFromDb(byte[] passBytes, ref PictureBox passImageDestination)
        {
            passImageDestination.Image = ByteToImage(passBytes);
        }

        private Image ByteToImage(byte[] toConvert)
        {
            // The stream is not closed, because Image.FromStream needs its source stream to stay
            // open for as long as the image is used.
            MemoryStream ms = new MemoryStream(toConvert);
            return Image.FromStream(ms);
        }
        /// <summary>
        /// Every picture is re-encoded as JPEG here, so a dropped PNG is stored as JPEG. Each save
        /// of an unchanged picture re-encodes it again.
        /// </summary>
        private byte[] Image2Byte(Image imageToconvert)
        {
            MemoryStream ms = new MemoryStream();

            imageToconvert.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            return ms.ToArray();
        }

        /// <summary>
        /// Does nothing when the bed id is blank. Otherwise it saves, then clears the screen, which
        /// also refreshes the list so a new bed appears.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtBedId.Text.Trim() != "")
            {
                txtBedId.Enabled = true;
                SaveBed();
                ClearScreenContents();
                txtCloneFrom.Text = "";
            }
        }

        /// <summary>
        /// Writes the bed row (insert if this property has no such id, update otherwise), then
        /// rewrites all six picture slots. When cloning, it also copies the source bed's
        /// BedPictureDots rows to the new id. Errors from the row and dot writes are rethrown as a
        /// new Exception carrying the message, while picture errors are only shown.
        /// </summary>
        private void SaveBed()
        {
            // Apostrophes become backticks in every field except Description. The change is
            // written back into the text boxes, so the user sees the stored form.
            txtBedId.Text = txtBedId.Text.Replace("'", "`");
            txtType.Text = txtType.Text.Replace("'", "`");
            txtSoilType.Text = txtSoilType.Text.Replace("'", "`");
            txtLocation.Text = txtLocation.Text.Replace("'", "`");
            txtSize.Text = txtSize.Text.Replace("'", "`");
            txtShape.Text = txtShape.Text.Replace("'", "`");
            txtWatering.Text = txtWatering.Text.Replace("'", "`");
            txtDefaultPictureNo.Text = txtDefaultPictureNo.Text.Replace("'", "`");


            SQLiteCommand selectCommand = DataBase.con.CreateCommand();
            selectCommand.CommandText = "SELECT count(*) FROM Beds where BedId = @BedId and PropertyId = @PropertyId";
            selectCommand.Parameters.AddWithValue("@BedId", txtBedId.Text.Trim());
            selectCommand.Parameters.AddWithValue("@PropertyId", txtPropertyId.Text);
            // The existence test uses the trimmed id, while the insert below stores txtBedId.Text
            // untrimmed and the update stores it trimmed.
            if (Convert.ToInt32(selectCommand.ExecuteScalar()) == 0)
            {
                SQLiteCommand cmdIns = new SQLiteCommand("Insert INTO Beds (PropertyId, BedId, Description, Type, SoilType, Location, Size, Shape, Watering, DefaultPictureNo)  VALUES (" + 
                    "@PropertyId, @BedId, @Description, @Type, @SoilType, @Location, @Size, @Shape, @Watering, @DefaultPictureNo )", DataBase.con);
                cmdIns.Parameters.AddWithValue("@PropertyId", txtPropertyId.Text);
                cmdIns.Parameters.AddWithValue("@BedId", txtBedId.Text);
                cmdIns.Parameters.AddWithValue("@Description", txtDescription.Text);
                cmdIns.Parameters.AddWithValue("@Type", txtType.Text);
                cmdIns.Parameters.AddWithValue("@SoilType", txtSoilType.Text);
                cmdIns.Parameters.AddWithValue("@Location", txtLocation.Text);
                cmdIns.Parameters.AddWithValue("@Size", txtSize.Text);
                cmdIns.Parameters.AddWithValue("@Shape", txtShape.Text);
                cmdIns.Parameters.AddWithValue("@Watering", txtWatering.Text);
                cmdIns.Parameters.AddWithValue("@DefaultPictureNo", txtDefaultPictureNo.Text);
                try
                {
                    cmdIns.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
                cmdIns.Dispose();
            }
            else //- update
            {
                // PropertyId and BedId are set to the same values they are matched on, so the
                // update changes only the descriptive columns of the one matching row.
                SQLiteCommand cmdUpdate = new SQLiteCommand("Update Beds set PropertyId = @PropertyId" +
                    ",  BedId = @BedId" +
                    ",  Description = @Description" +
                    " ,  Type = @Type" +
                    " ,  SoilType = @SoilType" +
                    ",  Location = @Location" +
                    ",  Size = @Size" +
                    ",  Shape = @Shape" +
                    ",  Watering = @Watering" +
                    ",  DefaultPictureNo = @DefaultPictureNo" +
                    " " + "where BedId = @BedId and PropertyId = @PropertyId", DataBase.con);
                cmdUpdate.Parameters.AddWithValue("@PropertyId", txtPropertyId.Text);
                cmdUpdate.Parameters.AddWithValue("@BedId", txtBedId.Text.Trim());
                cmdUpdate.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                cmdUpdate.Parameters.AddWithValue("@Type", txtType.Text.Trim());
                cmdUpdate.Parameters.AddWithValue("@SoilType", txtSoilType.Text.Trim());
                cmdUpdate.Parameters.AddWithValue("@Location", txtLocation.Text.Trim());
                cmdUpdate.Parameters.AddWithValue("@Size", txtSize.Text.Trim());
                cmdUpdate.Parameters.AddWithValue("@Shape", txtShape.Text.Trim());
                cmdUpdate.Parameters.AddWithValue("@Watering", txtWatering.Text.Trim());
                cmdUpdate.Parameters.AddWithValue("@DefaultPictureNo", txtDefaultPictureNo.Text.Trim());
                try
                {
                    cmdUpdate.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
                cmdUpdate.Dispose();
            }
            selectCommand.Dispose(); //now save images IF THERE
            // Each slot is deleted first and then re-added only if its box holds an image. A
            // cleared box therefore removes the stored picture, and a filled one replaces it
            // rather than adding a second row.
            if (picBed1.Image == null)
            {
                DeleteBedPicture("1");
            }
            else
            {
                DeleteBedPicture("1");
                AddBedPicture("1", picBed1.Image);
            }
            if (picBed2.Image == null)
            {
                DeleteBedPicture("2");
            }
            else
            {
                DeleteBedPicture("2");
                AddBedPicture("2", picBed2.Image);
            }
            if (picBed3.Image == null)
            {
                DeleteBedPicture("3");
            }
            else
            {
                DeleteBedPicture("3");
                AddBedPicture("3", picBed3.Image);
            }
            if (picBed4.Image == null)
            {
                DeleteBedPicture("4");
            }
            else
            {
                DeleteBedPicture("4");
                AddBedPicture("4", picBed4.Image);
            }
            if (picBed5.Image == null)
            {
                DeleteBedPicture("5");
            }
            else
            {
                DeleteBedPicture("5");
                AddBedPicture("5", picBed5.Image);
            }
            if (picBed6.Image == null)
            {
                DeleteBedPicture("6");
            }
            else
            {
                DeleteBedPicture("6");
                AddBedPicture("6", picBed6.Image);
            }
            // Pictures of a cloned bed were already loaded into the boxes by DisplayBed and saved
            // above, but the dots are not shown on this form. They are copied here from the source
            // bed in the database, with only PropertyId and BedId changed to the new bed.
            if (txtCloneFrom.Text.Trim() != "")
            {
                SQLiteCommand cmd = DataBase.con.CreateCommand();
                cmd.CommandText = "SELECT * FROM BedPictureDots where BedId = @BedId and PropertyId = @PropertyId";
                cmd.Parameters.AddWithValue("@BedId", txtCloneFrom.Text.Trim());
                cmd.Parameters.AddWithValue("@PropertyId", txtPropertyId.Text);
                SQLiteDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    SQLiteCommand cmdIns = new SQLiteCommand("Insert INTO BedPictureDots (PropertyId, BedId, PictureNo, DotNo, XRatio, YRatio, PlantId,  Qty, Description)  VALUES (" + 
                        "@PropertyId, @BedId, @PictureNo, @DotNo, @XRatio, @YRatio, @PlantId, @Qty, @Description) "
                        ,DataBase.con);
                    cmdIns.Parameters.AddWithValue("@PropertyId", txtPropertyId.Text);
                    cmdIns.Parameters.AddWithValue("@BedId", txtBedId.Text);
                    cmdIns.Parameters.AddWithValue("@PictureNo", reader["PictureNo"].ToString());
                    cmdIns.Parameters.AddWithValue("@DotNo", reader["DotNo"].ToString());
                    // XRatio and YRatio are passed as the raw reader values rather than strings,
                    // so their stored type carries over. The other columns are copied as text.
                    cmdIns.Parameters.AddWithValue("@XRatio", reader["XRatio"]);
                    cmdIns.Parameters.AddWithValue("@YRatio", reader["YRatio"]);
                    cmdIns.Parameters.AddWithValue("@PlantId", reader["PlantId"].ToString());
                    cmdIns.Parameters.AddWithValue("@Qty", reader["Qty"].ToString());
                    cmdIns.Parameters.AddWithValue("@Description", reader["Description"].ToString());
                    try
                    {
                        cmdIns.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                    cmdIns.Dispose();
                }
                reader.Close();
                cmd.Dispose();
                // Clearing the source id ends the copy, so a later save of the same bed does not
                // insert the dots a second time.
                txtCloneFrom.Text = "";
            }
        }
        /// <summary>
        /// Removes one picture slot of the current bed. A failure is shown rather than thrown, so
        /// SaveBed goes on with the remaining slots.
        /// </summary>
        private void DeleteBedPicture(string passNumber)
        {
            SQLiteCommand cmdDel = DataBase.con.CreateCommand();
            cmdDel.CommandText = "DELETE FROM BedPictures WHERE (PropertyId = @PropertyId and BedId = @BedId and  PictureNo = @PictureNo)";
            cmdDel.Parameters.AddWithValue("@PropertyId", txtPropertyId.Text);
            cmdDel.Parameters.AddWithValue("@BedId", txtBedId.Text);
            cmdDel.Parameters.AddWithValue("@PictureNo", passNumber);
            try
            {
                cmdDel.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Delete failed. Error = " + ex.Message);
            }
            cmdDel.Dispose();
        }
        /// <summary>
        /// Stores the image as a JPEG blob in a new BedPictures row. It is called only after
        /// DeleteBedPicture has cleared the same slot.
        /// </summary>
        private void AddBedPicture(string passNumber, Image passImage)
        {
            byte[] passBytes =  Image2Byte(passImage);
            string sql = "Insert INTO BedPictures (PropertyId, BedId, PictureNo, Picture)  VALUES (@PropertyId, @BedId, @PictureNo, @0 )";
            // The blob goes through an explicitly typed Binary parameter, so SQLite stores it as
            // bytes.
            SQLiteParameter param = new SQLiteParameter("@0", DbType.Binary);
            param.Value = passBytes;
            SQLiteCommand cmdInsert = new SQLiteCommand(sql, DataBase.con);
            cmdInsert.Parameters.AddWithValue("@PropertyId", txtPropertyId.Text);
            cmdInsert.Parameters.AddWithValue("@BedId", txtBedId.Text);
            cmdInsert.Parameters.AddWithValue("@PictureNo", passNumber);
            cmdInsert.Parameters.Add(param);

            try
            {
                cmdInsert.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error detected adding new bed picture. Error = " + ex.Message);
            }
            cmdInsert.Dispose();
        }

        /// <summary>
        /// Deletes the bed's pictures, then its dots, then the bed row, only if the bed exists for
        /// this property. The screen is cleared in every case, even when the id is blank.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (txtBedId.Text.Trim() != "")
            {
                txtBedId.Enabled = true;
                SQLiteCommand selectCommand = DataBase.con.CreateCommand();
                selectCommand.CommandText = "SELECT count(*) FROM Beds where BedId = @BedId and PropertyId = @PropertyId";
                selectCommand.Parameters.AddWithValue("@BedId", txtBedId.Text.Trim());
                selectCommand.Parameters.AddWithValue("@PropertyId", txtPropertyId.Text);
                int res = Convert.ToInt32(selectCommand.ExecuteScalar());
                selectCommand.Dispose();
                if (res != 0)
                {
                    // One command is reused for all three deletes: the parameters stay and only
                    // CommandText changes. Each delete has its own try/catch, so a failure in one
                    // still lets the next run.
                    SQLiteCommand cmd = DataBase.con.CreateCommand();
                    cmd.Parameters.AddWithValue("@BedId", txtBedId.Text);
                    cmd.Parameters.AddWithValue("@PropertyId", txtPropertyId.Text);
                    cmd.CommandText = "DELETE FROM BedPictures WHERE (BedId = @BedId and PropertyId = @PropertyId)";
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Delete failed from Pictures. Error = " + ex.Message);
                    }
                    cmd.CommandText = "DELETE FROM BedPictureDots WHERE (BedId = @BedId and PropertyId = @PropertyId)";
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Delete failed from Pictures/Dots. Error = " + ex.Message);
                    }
                    cmd.CommandText = "DELETE FROM Beds WHERE (BedId = @BedId and PropertyId = @PropertyId)";
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Delete failed from Bed. Error = " + ex.Message);
                    }
                    cmd.Dispose();
                }
                selectCommand.Dispose();
            }
            ClearScreenContents();
        }

        /// <summary>
        /// Empties the fields and the six picture boxes, reloads the bed list and leaves clone
        /// mode. txtCloneFrom is not touched here, and the callers that need it cleared do so
        /// themselves.
        /// </summary>
        private void ClearScreenContents()
        {
            txtBedId.Text = "";
            txtType.Text = "";
            txtDescription.Text = "";
            txtSoilType.Text = "";
            txtLocation.Text = "";
            txtSize.Text = "";
            txtShape.Text = "";
            txtWatering.Text = "";
            // An empty string is accepted by txtDefaultPictureNo_TextChanged without a message, so
            // clearing this field before the pictures causes no prompt.
            txtDefaultPictureNo.Text = "";
            try
            {
                picBed1.Image = null;
            }
            catch
            {
            }
            try
            {
                picBed2.Image = null;
            }
            catch
            {
            }
            try
            {
                picBed3.Image = null;
            }
            catch
            {
            }
            try
            {
                picBed4.Image = null;
            }
            catch
            {
            }
            try
            {
                picBed5.Image = null;
            }
            catch
            {
            }
            try
            {
                picBed6.Image = null;
            }
            catch
            {
            }
            // The list is rebuilt from the database each time, so saved, cloned and deleted beds
            // show up at once.
            ShowUpdatedBedList();
            CloneMode = "0";
        }
        /// <summary>
        /// Lists every bed of the current property as "BedId Location Size".
        /// lstExistingBeds_SelectedIndexChanged splits this format on spaces to get the id back.
        /// </summary>
        private void ShowUpdatedBedList()
        {
            SQLiteCommand cmd = DataBase.con.CreateCommand();
            cmd.CommandText = "SELECT * FROM Beds where PropertyId = @PropertyId";
            cmd.Parameters.AddWithValue("@PropertyId", txtPropertyId.Text);
            SQLiteDataReader reader = cmd.ExecuteReader();
            lstExistingBeds.Items.Clear();
            while (reader.Read())
            {
                string BedId = reader["BedId"].ToString();
                string passLocation = reader["Location"].ToString();
                string passSize = reader["Size"].ToString();
                lstExistingBeds.Items.Add(BedId + " " + passLocation + " " + passSize);
            }
            reader.Close();
            cmd.Dispose();
        }

        /// <summary>
        /// Opening image options requires a bed id. The picture box itself is passed to the dialog,
        /// which works on it in place.
        /// </summary>
        private void picBed1_Click(object sender, EventArgs e)
        {
            if (txtBedId.Text.Trim() == "")
            {
                return;
            }
            // No status the dialog returns changes this form: Save stores the pictures shown.
            frmImageOptions frm = new frmImageOptions(picBed1);
            frm.ShowDialog();
        }
        private void picBed2_Click(object sender, EventArgs e)
        {
            if (txtBedId.Text.Trim() == "")
            {
                return;
            }
            frmImageOptions frm = new frmImageOptions(picBed2);
            frm.ShowDialog();
        }
        private void picBed3_Click(object sender, EventArgs e)
        {
            if (txtBedId.Text.Trim() == "")
            {
                return;
            }
            frmImageOptions frm = new frmImageOptions(picBed3);
            frm.ShowDialog();
        }

        /// <summary>
        /// Enables the id box, clears the screen and the clone source, and leaves clone mode, so
        /// the form is ready for a new bed.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            txtBedId.Enabled = true;
            ClearScreenContents();
            txtCloneFrom.Text = "";
            CloneMode = "0";
        }

        /// <summary>
        /// Saves only when an id is present, then resets and closes. If SaveBed throws, the form
        /// stays open with its contents.
        /// </summary>
        private void btnSaveExit_Click(object sender, EventArgs e)
        {
            txtBedId.Enabled = true;
            if (txtBedId.Text.Trim() != "")
            {
                SaveBed();
            }
            ClearScreenContents();
            txtCloneFrom.Text = "";
            CloneMode = "0";
            Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void label14_Click(object sender, EventArgs e)
        {

        }

        private void btnAssociation_Click(object sender, EventArgs e)
        {
            // The trimmed id is passed even when blank. The form is disposed after the modal
            // dialog returns, because closing a form shown with ShowDialog hides it without
            // disposing it.
            frmAssociation frm = new frmAssociation(txtBedId.Text.Trim());
            frm.ShowDialog();
            frm.Dispose();
        }

        private void btnExit_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Normalizes the id when focus leaves the box: it trims, turns spaces into hyphens and
        /// apostrophes into backticks. For example, " bed 1's " becomes "bed-1`s". This keeps the
        /// space-split in the list handler correct.
        /// </summary>
        private void txtBedId_Leave(object sender, EventArgs e)
        {
            txtBedId.Text = txtBedId.Text.Trim().Replace(" ", "-").Replace("'", "`");
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The help file is looked for as SimpleGarden.chm inside DataBase.DataPath. If it
            // cannot be opened, a message is shown instead.
            string s = DataBase.DataPath;
            s = s + @"\SimpleGarden.chm";
            try
            {
                Help.ShowHelp(null, s);
            }
            catch
            {
                MessageBox.Show("Help files could not be opened");
            }
        }
        /// <summary>
        /// Snapshot of the form taken just before printing. printDocument_PrintPage draws it.
        /// </summary>
        private System.Drawing.Bitmap memoryImage;
        private void printScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {

            printDocument.DefaultPageSettings.Landscape = true;
            // The capture must happen before Print, because Print raises PrintPage, which draws
            // memoryImage.
            memoryImage = GeneralModules.CaptureScreen(this);
            printDocument.Print();
        }

        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Draws the snapshot once at the page's top-left. HasMorePages is left false, so one
            // page is printed.
            e.Graphics.DrawImage(memoryImage, 0, 0);
        }

        private void btnZoom1_Click(object sender, EventArgs e)
        {
            // The zoom form gets the picture box itself and is disposed after its modal run.
            frmZoom zoomForm = new frmZoom(picBed1);
            zoomForm.ShowDialog();
            zoomForm.Dispose();
        }

        private void btnZoom2_Click(object sender, EventArgs e)
        {
            frmZoom zoomForm = new frmZoom(picBed2);
            zoomForm.ShowDialog();
            zoomForm.Dispose();
        }

        private void btnZoom3_Click(object sender, EventArgs e)
        {
            frmZoom zoomForm = new frmZoom(picBed3);
            zoomForm.ShowDialog();
            zoomForm.Dispose();
        }

        /// <summary>
        /// Runs on every change of the text, including each keystroke. The trimmed text must be
        /// empty or a slot number 1 to 6 whose picture box holds an image. Anything else shows a
        /// message and clears the field. For example, typing "1" then "2" gives "12", which falls
        /// to the default case and empties the box.
        /// </summary>
        private void txtDefaultPictureNo_TextChanged(object sender, EventArgs e)
        {
            
           switch(txtDefaultPictureNo.Text.Trim())
              {
                case "1":
                    if (picBed1.Image == null)
                    {
                        MessageBox.Show("Chosen picture does not exist");
                        // Setting the text to "" raises this handler again, and the "" case then
                        // stops without a second message.
                        txtDefaultPictureNo.Text = "";
                        return;
                    }
                    break;
                case "2":
                    if (picBed2.Image == null)
                    {
                        MessageBox.Show("Chosen picture does not exist");
                        txtDefaultPictureNo.Text = "";
                        return;
                    }
                    break;
                case "3":
                    if (picBed3.Image == null)
                    {
                        MessageBox.Show("Chosen picture does not exist");
                        txtDefaultPictureNo.Text = "";
                        return;
                    }
                    break;
                case "4":
                    if (picBed4.Image == null)
                    {
                        MessageBox.Show("Chosen picture does not exist");
                        txtDefaultPictureNo.Text = "";
                        return;
                    }
                    break;
                case "5":
                    if (picBed5.Image == null)
                    {
                        MessageBox.Show("Chosen picture does not exist");
                        txtDefaultPictureNo.Text = "";
                        return;
                    }
                    break;
                case "6":
                    if (picBed6.Image == null)
                    {
                        MessageBox.Show("Chosen picture does not exist");
                        txtDefaultPictureNo.Text = "";
                        return;
                    }
                    break;
                case "":
                    break;
                default:
                    MessageBox.Show("Chosen picture does not exist");
                    txtDefaultPictureNo.Text = "";
                    break;
               }
        }

        private void picBed1_DragDrop(object sender, DragEventArgs e)
        {
            // DragOver grants Copy only for file drops, so the data here is normally a file list.
            // Only the first file is used when several are dropped.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files.Length > 0)
            {
                string path = files[0];

                // Load the image into the PictureBox
                try
                {
                    // The file is read fully into memory and decoded from those bytes. Files that
                    // are not valid images land in the catch and leave the current picture in
                    // place.
                    picBed1.Image = ByteToImage(File.ReadAllBytes(path));
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Error loading image: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Allows a copy only for file drops whose first path ends in PNG or JPG, compared without
        /// regard to case. For example, "rose.JPG" gives "JPG" and is accepted, while "rose.jpeg"
        /// gives "PEG" and is refused.
        /// </summary>
        private void picBed1_DragOver(object sender, DragEventArgs e)
        {
            string myExtension = "";
            try
            {
                // For non-file data, GetData returns null, and indexing it throws. The catch then
                // refuses the drop, as it does for paths shorter than three characters.
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                myExtension = files[0].ToString();
                myExtension = myExtension.Substring(myExtension.Length - 3);
                if (e.Data.GetDataPresent(DataFormats.FileDrop) &&
                    (myExtension.ToUpper() == "PNG" || myExtension.ToUpper() == "JPG"))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Same as picBed1_DragDrop, but for slot 2.
        /// </summary>
        private void picBed2_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files.Length > 0)
            {
                string path = files[0];

                // Load the image into the PictureBox
                try
                {
                    picBed2.Image = ByteToImage(File.ReadAllBytes(path));
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Error loading image: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Same test as picBed1_DragOver: only a first file ending in PNG or JPG is accepted.
        /// </summary>
        private void picBed2_DragOver(object sender, DragEventArgs e)
        {
            string myExtension = "";
            try
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                myExtension = files[0].ToString();
                myExtension = myExtension.Substring(myExtension.Length - 3);
                if (e.Data.GetDataPresent(DataFormats.FileDrop) &&
                    (myExtension.ToUpper() == "PNG" || myExtension.ToUpper() == "JPG"))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Same as picBed1_DragDrop, but for slot 3.
        /// </summary>
        private void picBed3_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files.Length > 0)
            {
                string path = files[0];

                // Load the image into the PictureBox
                try
                {
                    picBed3.Image = ByteToImage(File.ReadAllBytes(path));
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Error loading image: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Same extension test as picBed1_DragOver, for slot 3.
        /// </summary>
        private void picBed3_DragOver(object sender, DragEventArgs e)
        {
            string myExtension = "";
            try
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                myExtension = files[0].ToString();
                myExtension = myExtension.Substring(myExtension.Length - 3);
                if (e.Data.GetDataPresent(DataFormats.FileDrop) &&
                    (myExtension.ToUpper() == "PNG" || myExtension.ToUpper() == "JPG"))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void btnZoom4_Click(object sender, EventArgs e)
        {
            frmZoom zoomForm = new frmZoom(picBed4);
            zoomForm.ShowDialog();
            zoomForm.Dispose();
        }

        /// <summary>
        /// Like picBed1_Click: slot 4 opens image options only once a bed id is entered.
        /// </summary>
        private void picBed4_Click(object sender, EventArgs e)
        {
            if (txtBedId.Text.Trim() == "")
            {
                return;
            }
            frmImageOptions frm = new frmImageOptions(picBed4);
            frm.ShowDialog();
        }

        /// <summary>
        /// Same as picBed1_DragDrop, but for slot 4.
        /// </summary>
        private void picBed4_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files.Length > 0)
            {
                string path = files[0];

                // Load the image into the PictureBox
                try
                {
                    picBed4.Image = ByteToImage(File.ReadAllBytes(path));
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Error loading image: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Same extension test as picBed1_DragOver, for slot 4.
        /// </summary>
        private void picBed4_DragOver(object sender, DragEventArgs e)
        {
            string myExtension = "";
            try
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                myExtension = files[0].ToString();
                myExtension = myExtension.Substring(myExtension.Length - 3);
                if (e.Data.GetDataPresent(DataFormats.FileDrop) &&
                    (myExtension.ToUpper() == "PNG" || myExtension.ToUpper() == "JPG"))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void btnZoom5_Click(object sender, EventArgs e)
        {
            frmZoom zoomForm = new frmZoom(picBed5);
            zoomForm.ShowDialog();
            zoomForm.Dispose();
        }

        /// <summary>
        /// Like picBed1_Click, for slot 5.
        /// </summary>
        private void picBed5_Click(object sender, EventArgs e)
        {
            if (txtBedId.Text.Trim() == "")
            {
                return;
            }
            frmImageOptions frm = new frmImageOptions(picBed5);
            frm.ShowDialog();
        }

        /// <summary>
        /// Same as picBed1_DragDrop, but for slot 5.
        /// </summary>
        private void picBed5_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files.Length > 0)
            {
                string path = files[0];

                // Load the image into the PictureBox
                try
                {
                    picBed5.Image = ByteToImage(File.ReadAllBytes(path));
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Error loading image: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Same extension test as picBed1_DragOver, for slot 5.
        /// </summary>
        private void picBed5_DragOver(object sender, DragEventArgs e)
        {
            string myExtension = "";
            try
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                myExtension = files[0].ToString();
                myExtension = myExtension.Substring(myExtension.Length - 3);
                if (e.Data.GetDataPresent(DataFormats.FileDrop) &&
                    (myExtension.ToUpper() == "PNG" || myExtension.ToUpper() == "JPG"))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Like picBed1_Click, for slot 6.
        /// </summary>
        private void picBed6_Click(object sender, EventArgs e)
        {
            if (txtBedId.Text.Trim() == "")
            {
                return;
            }
            frmImageOptions frm = new frmImageOptions(picBed6);
            frm.ShowDialog();
        }

        /// <summary>
        /// Same as picBed1_DragDrop, but for slot 6.
        /// </summary>
        private void picBed6_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files.Length > 0)
            {
                string path = files[0];

                // Load the image into the PictureBox
                try
                {
                    picBed6.Image = ByteToImage(File.ReadAllBytes(path));
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Error loading image: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Same extension test as picBed1_DragOver, for slot 6.
        /// </summary>
        private void picBed6_DragOver(object sender, DragEventArgs e)
        {
            string myExtension = "";
            try
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                myExtension = files[0].ToString();
                myExtension = myExtension.Substring(myExtension.Length - 3);
                if (e.Data.GetDataPresent(DataFormats.FileDrop) &&
                    (myExtension.ToUpper() == "PNG" || myExtension.ToUpper() == "JPG"))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void btnZoom6_Click(object sender, EventArgs e)
        {
            // Zoom for slot 6. It is disposed after the modal run, like the other zoom buttons.
            frmZoom zoomForm = new frmZoom(picBed6);
            zoomForm.ShowDialog();
            zoomForm.Dispose();
        }
    }
}
