/*
 * The main menu form opens the shared SQLite connection when it loads, reads the web site and
 * picture-folder settings, and works out a default property, then opens the maintenance,
 * association and reporting forms modally from its buttons. It also keeps a picture stored as a
 * blob in the Control row keyed 'control': LoadImageFromDb shows it in picMenu, and the
 * image-options form or a drag-and-drop writes it back as JPEG bytes through AddMenuPicture or
 * Save_Data. The Utilities items copy database files, which needs DataBase.con closed before the
 * copy and reopened after it, and the three restores then work out the default property again. The
 * default property lives in GeneralModules.glbPropertyId and glbPropertyAddress, and the two
 * disabled text boxes mirror those globals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Data.SQLite;

namespace SimpleGarden
{
    public partial class frmMenu : Form
    {
        /// <summary>
        /// Holds the picture taken from picMenu by Save_Data; in this form only Save_Data assigns
        /// it.
        /// </summary>
        Image image;                                            //the menu image stored in Db

		/// <summary>
		/// Screen capture taken by the Print Screen item and drawn by printDocument_PrintPage, so
		/// it must be set before printDocument.Print is called.
		/// </summary>
		Bitmap memoryImage;                                     //work variable for printing.

        public frmMenu()
        {
            InitializeComponent();

        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// ShowDialog hides a modal form when it closes but does not dispose it, so each child form
        /// is disposed explicitly once it returns; the other launch buttons follow the same
        /// pattern.
        /// </summary>
        private void btnBedMaint_Click(object sender, EventArgs e)
        {
            BedForm x;

            x = new BedForm();
            x.ShowDialog();
            x.Dispose();


        }

        /// <summary>
        /// The order of steps matters: the data folder must exist before the connection opens, and
        /// every later step queries DataBase.con.
        /// </summary>
        private void frmMenu_Load(object sender, EventArgs e)
        {
            string website, folder;

            //if the DataPath where the database is stored doesn't exist we create it and all new databases are copied from the program's Data folder

            if (!Directory.Exists(DataBase.DataPath))
            {
                // Seeding happens only when the folder is missing; a folder that exists but is
                // empty is not refilled from the program's Data folder.
                Directory.CreateDirectory(DataBase.DataPath);

                GeneralModules.DirectoryCopySubFoldersAllFiles(DataBase.path + "\\Data", DataBase.DataPath, true);

            }

            try
            {
                // The connection is kept in the static DataBase.con and is used by this form and
                // the forms it opens; Application.Exit does not end Load by itself, so the return
                // stops the queries that follow from running on a connection that failed to open.
                DataBase.con = new SQLiteConnection(DataBase.ConnectionString);
                DataBase.con.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Database could not be opened. Database is " + DataBase.ConnectionString + "  Error is " + ex.ToString());
                Application.Exit();
                return;
            }

            //Read settings and save value if it exists

            website = GeneralModules.Get_Settings_UseWebSite();
            // "N" or an empty string means no value is saved, and the current global is then kept;
            // any other value, such as a saved address, replaces glbDefaultWebSite.
            if (!website.Equals("N") && !website.Equals("")) GeneralModules.glbDefaultWebSite = website;

            folder = GeneralModules.Get_Settings_DefaultFolder();
            if (!folder.Equals("N") && !folder.Equals("")) GeneralModules.glbDefaultFolder = folder;

            RegoFunctions.RegistrationRoutines();

            // CheckForOneProperty sets the default only when exactly one property exists; with
            // none or several, the globals keep whatever they held before Load.
            LoadImageFromDb();
            CheckForOneProperty();

            txtPropertyId.Text = GeneralModules.glbPropertyId;
            txtPropertyName.Text = GeneralModules.glbPropertyAddress;

            // Shown when no default is set, so the disabled box never looks blank.
            if (txtPropertyName.Text.Trim() == "")
            {
                txtPropertyName.Text = "No default property set";
            }

            // Dropping is enabled only at the end of Load, so picMenu_DragOver and
            // picMenu_DragDrop can fire only once the connection is open.
            this.picMenu.AllowDrop = true;
        }
        private void btnAssociation_Click(object sender, EventArgs e)
        {
            frmAssociation x;
            x = new frmAssociation("");
            x.ShowDialog();
            x.Dispose();
        }

        private void btnPlantMaint_Click(object sender, EventArgs e)
        {
            frmPlantDtls x;
            x = new frmPlantDtls(null);
            x.ShowDialog();
            x.Dispose();
        }

        /// <summary>
        /// Writes whatever picMenu shows now: a null image is passed to SaveImage as null, and any
        /// other image is stored as its JPEG bytes.
        /// </summary>
        private void Save_Data()

        {
            image = picMenu.Image;
            if (image == null)
            {
                SaveImage(null);
            }
            else
            {
                byte[] imageBytes = this.Image2Byte(picMenu.Image);
                SaveImage(imageBytes);
            }

        }


        /// <summary>
        /// Updates FrontImage in the single Control row keyed 'control'; if that row is missing,
        /// the update changes nothing. Unlike AddMenuPicture, a database error here is not caught
        /// and reaches the caller.
        /// </summary>
        private void SaveImage(byte[] imageBytes2Save)
        {

            String UpdateString = "Update Control set FrontImage = @0 where KeyId = 'control'";
            SQLiteParameter image2Save = new SQLiteParameter("@0", DbType.Binary);
            image2Save.Value = imageBytes2Save;

            SQLiteCommand SaveCommand = new SQLiteCommand(UpdateString, DataBase.con);

            SaveCommand.Parameters.Add(image2Save);
            SaveCommand.ExecuteNonQuery();
            SaveCommand.Dispose();
        }

        /// <summary>
        /// ExecuteScalar gives null when no row matches, and picMenu then keeps the image loaded
        /// from the form's resources. A NULL column comes back as DBNull, which fails the byte[]
        /// cast; that error and any other are swallowed by the empty catch, with the same result.
        /// </summary>
        private void LoadImageFromDb()
        {
            var selectCommand = new SQLiteCommand("Select FrontImage from Control where KeyId ='control';", DataBase.con);

            try
            {
                byte[] imageBytes = (byte[])selectCommand.ExecuteScalar();

                if (imageBytes != null)
                {
                    picMenu.Image = this.ByteToImage(imageBytes);
                }
            }

            catch
            {
          
            }
            selectCommand.Dispose();

        }
		
        /// <summary>
        /// Image.FromStream needs its stream to stay readable while the image is in use, so the
        /// MemoryStream is left open here rather than disposed.
        /// </summary>
        private Image ByteToImage(byte[] toConvert)

        {
            Image returnImage;
            MemoryStream ms = new MemoryStream(toConvert);
            returnImage = Image.FromStream(ms);
            return returnImage;

        }
        /// <summary>
        /// Every picture is saved as JPEG, whatever its source format; for example, a dropped PNG
        /// is stored as JPEG bytes.
        /// </summary>
        private byte[] Image2Byte(Image imageToconvert)
        {
            byte[] Ret;
            MemoryStream ms = new MemoryStream();
            imageToconvert.Save(ms, ImageFormat.Jpeg);
            Ret = ms.ToArray();
            return Ret;

        }

        /// <summary>
        /// Reads the chosen file, lets GeneralModules.RotateImage replace imageOrig through the ref
        /// argument, shows the result and stores it at once.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            ofd1.FileName = "";

            if (ofd1.ShowDialog() == DialogResult.OK)
            {
                Image imageOrig;
                
                imageOrig = ByteToImage(File.ReadAllBytes(ofd1.FileName));
                GeneralModules.RotateImage(ref imageOrig);

                picMenu.Image = imageOrig;

                AddMenuPicture(picMenu.Image);
            }
        }

        /// <summary>
        /// Runs the same update as SaveImage but reports a failure in a message box instead of
        /// throwing. passImage must not be null, because Image2Byte calls Save on it.
        /// </summary>
        private void AddMenuPicture(Image passImage) {

            byte[] byt = Image2Byte(passImage);

            var SaveString = "Update Control set FrontImage = @0 where KeyId = 'control'";
            SQLiteParameter image2Save = new SQLiteParameter("@0", DbType.Binary);
            image2Save.Value = byt;

            SQLiteCommand SaveCommand = new SQLiteCommand(SaveString, DataBase.con);

            SaveCommand.Parameters.Add(image2Save);

            try
            {
                SaveCommand.ExecuteNonQuery();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error detected adding new bed picture. Error = " + Ex.Message);
            }

            SaveCommand.Dispose();
        }
        /// <summary>
        /// frmImageOptions receives picMenu itself and may change its image directly. Its Status
        /// then decides what is saved: "1" and "2" save through AddMenuPicture, "3" and "4" through
        /// Save_Data, which also copes with a cleared image, and any other value saves nothing.
        /// </summary>
        private void picMenu_Click_1(object sender, EventArgs e)
        {
            frmImageOptions x;

            x = new frmImageOptions(picMenu);
            x.ShowDialog();

            switch (x.Status)
            {
                case "1":
                    AddMenuPicture(picMenu.Image);
                    break;
                case "2":
                    AddMenuPicture(picMenu.Image);
                    break;
                case "3":
                    Save_Data();
                    break;
                case "4":
                    Save_Data();
                    break;
                case "5":
                    break;
                case "9":
                    break;
                default:
                    break;
            }
            x.Dispose();
        }

        private void btnClearPicture_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The help file is looked for in the data folder rather than beside the program, and any
        /// failure to open it is shown as a message.
        /// </summary>
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string HelpFile;

            HelpFile = DataBase.DataPath + "\\" + "SimpleGarden.chm";


            try
            {
            Help.ShowHelp(null, HelpFile);
            }
            catch
            {
                MessageBox.Show("Help files could not be opened");
            }

        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Written by Alex Morgan at Example Software" + '\u00a9' + " 2021");
        }

        /// <summary>
        /// Creates a desktop shortcut that points at the executable now running.
        /// </summary>
        private void createShortcutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GeneralModules.CreateShortcut("SimpleGarden", Environment.GetFolderPath(Environment.SpecialFolder.Desktop), Application.ExecutablePath, "Simple Garden");
            MessageBox.Show("Shortcut has been created on the desktop");

        }

        /// <summary>
        /// The stored key is formatted for display and shown in the registration dialog; the reply
        /// is then read from frmRego.frmRegoReturn and compared with the access key calculated from
        /// that same display key. A match is saved, and any other reply closes the program.
        /// </summary>
        private void registrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string response = "";
            string regkey = RegoFunctions.Convert_Registration_Key_For_Display(GeneralModules.glbRegistrationKey);



            frmRegistration x = new frmRegistration(regkey);
            x.ShowDialog();
            response = frmRego.frmRegoReturn;
            if (response == RegoFunctions.Calculate_Registration_Access_Key(regkey))
            {
                RegoFunctions.Save_Settings_Access_Key(response);
            }
            else
            {
                MessageBox.Show("Access key was incorrect. Program is closing");
                Application.Exit();
            }


        }
		
        private void colorsToolStripMenuItem_Click(object sender, EventArgs e)
        {


        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void btnReports_Click(object sender, EventArgs e)
        {
            frmReports x;
            x = new frmReports();
            x.ShowDialog();
            x.Dispose();
        }

        /// <summary>
        /// The connection is closed first so the live file can be overwritten. It is reopened even
        /// when the copy fails, in which case the old database stays in use.
        /// </summary>
        private void restoreEmptyDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataBase.con.Close();

            string originalfile = DataBase.DataPath + "\\" + "SimpleGardenDBEmpty.db";
            string newfile = DataBase.DataPath + "\\" + "SimpleGardenDB.db";
            try
            {
                File.Copy(originalfile, newfile, true);
                MessageBox.Show("File copied. An empty database is now available");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error detected copying database files from " + originalfile + " To " + newfile + "\r\nerror = " + ex.Message);
            }

            // The connection string is unchanged, so the reopened connection reads whichever file
            // now sits at SimpleGardenDB.db, and the default is worked out again from it.
            DataBase.con.Open();
            SetDefaultProperty();




        }

        /// <summary>
        /// Same sequence as the empty restore, using the sample database as the source.
        /// </summary>
        private void restoreInitialDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataBase.con.Close();

            string originalfile = DataBase.DataPath + "\\" + "SimpleGardenDBOrig.db";
            string newfile = DataBase.DataPath + "\\" + "SimpleGardenDB.db";
            try
            {
                File.Copy(originalfile, newfile, true);
                MessageBox.Show("File copied. The Sample database is now available is now available");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error detected copying database files from " + originalfile + " To " + newfile + "\r\nerror = " + ex.Message);
            }

            DataBase.con.Open();
            SetDefaultProperty();
        }

        /// <summary>
        /// Closing first means the copy reads a file with no open connection. The default property
        /// is not worked out again, because the live database is unchanged.
        /// </summary>
        private void backupDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {

            DataBase.con.Close();

            string originalfile = DataBase.DataPath + "\\" + "SimpleGardenDB.db";
            string newfile = DataBase.DataPath + "\\" + "SimpleGardenDB_Backup.db";
            try
            {
                File.Copy(originalfile, newfile, true);
                MessageBox.Show("File copied. The current database has been backed up");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error detected copying database files from " + originalfile + " To " + newfile + "\r\nerror = " + ex.Message);
            }

            DataBase.con.Open();

        }

        /// <summary>
        /// If no backup has been made, the copy fails, a message is shown and the current database
        /// is reopened unchanged.
        /// </summary>
        private void restoreBackedUpDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataBase.con.Close();

            string originalfile = DataBase.DataPath + "\\" + "SimpleGardenDB_Backup.db";
            string newfile = DataBase.DataPath + "\\" +  "SimpleGardenDB.db";
            try
            {
                File.Copy(originalfile, newfile, true);
                MessageBox.Show("File copied. The Backed up database has been restored");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error detected copying database files from " + originalfile + " To " + newfile + "\r\nerror = " + ex.Message);
            }

            DataBase.con.Open();
            SetDefaultProperty();

        }

        /// <summary>
        /// The form is captured before Print is called, because Print raises PrintPage, which draws
        /// memoryImage; the job goes to the printer without a preview.
        /// </summary>
        private void printScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
            printDocument.DefaultPageSettings.Landscape = true;
            memoryImage = GeneralModules.CaptureScreen(this);
            printDocument.Print();

        }

        /// <summary>
        /// Draws the capture at the page's top-left corner at its own size, on a single page.
        /// </summary>
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            e.Graphics.DrawImage(memoryImage, 0, 0);

        }

        private void btnProperty_Click(object sender, EventArgs e)
        {
            frmProperty x;

            x = new frmProperty();
            x.ShowDialog();
            x.Dispose();

            // Property maintenance may add or remove properties, so the default is worked out
            // again and shown.
            SetDefaultProperty();

        }

        /// <summary>
        /// frmDefaultProperty is expected to set the globals; the boxes are refreshed from them,
        /// and unlike Load no placeholder text is shown when they are empty.
        /// </summary>
        private void btnSelectProperty_Click(object sender, EventArgs e)
        {
            frmDefaultProperty x;

            x = new frmDefaultProperty();
            x.ShowDialog();
            x.Dispose();

            txtPropertyId.Text = GeneralModules.glbPropertyId;
            txtPropertyName.Text = GeneralModules.glbPropertyAddress;
        }

        /// <summary>
        /// Reads every row, counting them and keeping the values of the last row read; those values
        /// are used only when the count is exactly 1. With two properties, both globals are cleared
        /// to "". The parts are not trimmed here, so an Address of "12 Main St " and a Suburb of
        /// "Hill" give "12 Main St  Hill".
        /// </summary>
        void SetDefaultProperty()
        {//if only one property exists we make it the default. This is for a standard installation where folks will only ever have one property

            int cnt = 0;
            string propertyId = "", propertyAddress = "";

            var propertiesQuery = DataBase.con.CreateCommand();
            propertiesQuery.CommandText = "SELECT * FROM Properties";
            var reader = propertiesQuery.ExecuteReader();

            while (reader.Read())
            {
                cnt++;
                propertyId = reader["PropertyId"].ToString();
                propertyAddress = reader["Address"].ToString() + " " + reader["Suburb"].ToString();
            }
            reader.Close();

            propertiesQuery.Dispose();

            if (cnt == 1)
            {//if there is one record we will make it the default
                GeneralModules.glbPropertyId = propertyId;
                GeneralModules.glbPropertyAddress = propertyAddress;
            }
            else
            {
                GeneralModules.glbPropertyId = "";
                GeneralModules.glbPropertyAddress = "";

            }
            // The menu shows the default that is worked out here.
            txtPropertyId.Text = GeneralModules.glbPropertyId;
            txtPropertyName.Text = GeneralModules.glbPropertyAddress;



        }


        /// <summary>
        /// Counts the rows first and reads only the first row when the count is 1; the break stops
        /// after that row. Unlike SetDefaultProperty, it leaves the globals alone for zero or
        /// several properties, and it trims both address parts.
        /// </summary>
        void CheckForOneProperty()
        {//if only one property exists we make it the default and thus dont need to set it. This is for a standard installation where folks will only ever have one property

            var cmmd = DataBase.con.CreateCommand();

            cmmd.CommandText = "SELECT count(*) FROM Properties";
            int count = Convert.ToInt32(cmmd.ExecuteScalar());
            cmmd.Dispose();

            if (count == 1)
            {
                cmmd = DataBase.con.CreateCommand();
                cmmd.CommandText = "SELECT * FROM Properties";
                var reader = cmmd.ExecuteReader();

                while (reader.Read())
                {
                    GeneralModules.glbPropertyId = reader["PropertyId"].ToString();
                    GeneralModules.glbPropertyAddress = reader["Address"].ToString().Trim() + " " + reader["Suburb"].ToString().Trim();
                    break;
                }
                reader.Close();

                cmmd.Dispose();
            }
        }


        /// <summary>
        /// The connection is closed here and again in frmMenu_FormClosed once Close runs; both
        /// calls are wrapped so neither close raises an error.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                DataBase.con.Close();

            }
            catch { }
            Close();
        }

        private void frmMenu_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                DataBase.con.Close();

            }
            catch { }
        }

        /// <summary>
        /// SQLite's VACUUM rebuilds the database file to reclaim free space; it runs on the shared
        /// open connection.
        /// </summary>
        private void compressDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var cmmd = DataBase.con.CreateCommand())
            {
                cmmd.CommandText = "vacuum;";
                cmmd.ExecuteNonQuery();
            }


        }

        private void plantIdentificationWebSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUseWebSite x;

            x = new frmUseWebSite();
            x.ShowDialog();
            x.Dispose();
        }

        /// <summary>
        /// A stored value of "N" means no folder is set, so the folder browser opens straight away;
        /// otherwise the user confirms first. Cancelling the browser keeps the old setting, while a
        /// chosen path is both saved and made the current global.
        /// </summary>
        private void defaultPictureFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string setting;


            setting = GeneralModules.Get_Settings_DefaultFolder();

            if (setting != "N")
            {
                if (MessageBox.Show("Current Default Folder is " + setting + "\r\nIf you want to change it select 'Yes' otherwise select 'No'", "Set Default folder", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
            }



            if (fbd1.ShowDialog() == DialogResult.OK)
            {
                setting = fbd1.SelectedPath;
                GeneralModules.Save_Settings_DefaultFolder(setting);
                GeneralModules.glbDefaultFolder = setting;
            }

        }

        /// <summary>
        /// Only the first path is checked, and its last three characters are used as the extension:
        /// "rose.jpg" gives "jpg", which allows Copy, while "rose.jpeg" gives "peg", which shows
        /// None. Data that is not a file list makes the cast or the index throw, and the catch then
        /// shows None.
        /// </summary>
        private void picMenu_DragOver(object sender, DragEventArgs e)
        {
            string strExtension = "";

            try
            {
                string[] filePaths = (string[])(e.Data.GetData(DataFormats.FileDrop));

                // Assume that you have one file in the List
                strExtension = filePaths[0].ToString();

                strExtension = strExtension.Substring(strExtension.Length - 3);

                if (e.Data.GetDataPresent(DataFormats.FileDrop) && strExtension.ToUpper() == "PNG" || strExtension.ToUpper() == "JPG")
                    e.Effect = DragDropEffects.Copy;
                else
                    e.Effect = DragDropEffects.None;
            }
            catch
            {//if a file is not dropped e.effect won't work
                e.Effect = DragDropEffects.None;
            }
        }

        private void picMenu_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files.Length > 0)
            {
                string imageFilePath = files[0];
                // Only the first dropped file is used, and any others are ignored.
                try
                {
                    // Set the dropped image as the menu image
                    picMenu.Image = ByteToImage(File.ReadAllBytes(imageFilePath));
                    // The dropped picture is stored straight away, so it is the one loaded the
                    // next time the form opens.
                    AddMenuPicture(picMenu.Image);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("Error loading image: {0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

    }
}
