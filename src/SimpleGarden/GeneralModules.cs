/*
 * Static helpers shared across the program's forms. Settings are saved as strings under
 * HKEY_CURRENT_USER\Software\Simple Applications\<product name>, and the product name comes from
 * RegoFunctions.DecodeProductCode(glbProductCode). Two methods fill a three-column ListView of
 * plants from the SQLite Plants table, reading through the connection in DataBase.con. Other
 * helpers correct photo orientation from EXIF data, create Windows shortcuts through the Windows
 * Script Host object, split strings and copy directory trees. CaptureScreen copies a form's client
 * area with the GDI BitBlt call into the shared memoryImage bitmap.
 */
using Microsoft.Win32;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Path = System.IO.Path;
using IWshRuntimeLibrary;
using System.Data.SQLite;
using System.IO;

namespace SimpleGarden
{
    public static class GeneralModules
    {
        /// <summary>
        /// DecodeProductCode turns "SG" into "SimpleGarden", and that name becomes the registry
        /// subkey for every setting, so changing this code moves all stored settings.
        /// </summary>
        public static string glbProductCode = "SG";
        public static string glbPropertyId = "";
        public static string glbPropertyAddress = "";
        public static string glbDefaultWebSite = "https://identify.plantnet.org/";

        public static string glbDefaultFolder = "";

        
        /// <summary>
        /// RegoFunctions.RegistrationRoutines fills both of these: the key from the registry (or a
        /// newly calculated one), and the access key from the registry.
        /// </summary>
        public static string glbRegistrationKey;
        public static string glbRegistrationAccessKey;

        /// <summary>
        /// CaptureScreen disposes this bitmap before it builds the next one, so a bitmap returned
        /// by an earlier call can no longer be used after a later call.
        /// </summary>
        public static Bitmap memoryImage;

        /// <summary>
        /// GDI block transfer, used only by CaptureScreen with CopyPixelOperation.SourceCopy to
        /// copy pixels from the form's device context into the bitmap's.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern long BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        /// <summary>
        /// Opens HKCU\Software for writing and then Simple Applications\app_name. CreateSubKey
        /// opens a key that already exists, so the same path serves every call. The value is always
        /// stored as a string.
        /// </summary>
        public static void SaveSetting(string app_name, string name, string value)
        {
            RegistryKey software = Registry.CurrentUser.OpenSubKey("Software", true);
            RegistryKey key = software.CreateSubKey("Simple Applications");
            RegistryKey app_key = key.CreateSubKey(app_name);
            app_key.SetValue(name, value);
            app_key.Close();
            key.Close();
            software.Close();
        }

        /// <summary>
        /// Follows the same path as SaveSetting, so a read creates the subkeys when they are
        /// missing. It returns default_value when the name is absent. The cast throws
        /// InvalidCastException if the stored value is not a string.
        /// </summary>
        public static string GetSetting(string app_name, string name, string default_value)
        {
            RegistryKey software = Registry.CurrentUser.OpenSubKey("Software", true);
            RegistryKey key = software.CreateSubKey("Simple Applications");
            RegistryKey app_key = key.CreateSubKey(app_name);
            string value = (string)app_key.GetValue(name, default_value);
            app_key.Close();
            key.Close();
            software.Close();
            return value;
        }

         /// <summary>
         /// "F" selects the foreground colour and any other value selects the background. It
         /// returns the ARGB of the picked colour, or of the current colour when the dialog is
         /// cancelled, in which case the button is left unchanged.
         /// </summary>
         public static int ChangeColor( ref Button PassObject, string PassGround)
        {
            int colorArgb = 0;
            ColorDialog ColorSelectionDialog = new ColorDialog();
            ColorSelectionDialog.AllowFullOpen = true;
            ColorSelectionDialog.ShowHelp = true;

            if (PassGround == "F")
            {
                colorArgb = PassObject.ForeColor.ToArgb();
            }
            else
            {
                colorArgb = PassObject.BackColor.ToArgb();
            }
            // The dialog always starts on the back colour, even when the foreground colour is
            // being chosen.
            ColorSelectionDialog.Color = PassObject.BackColor;
            if (ColorSelectionDialog.ShowDialog() == DialogResult.OK)
            {
                colorArgb = ColorSelectionDialog.Color.ToArgb();
                if (PassGround == "F")
                {
                    PassObject.ForeColor = ColorSelectionDialog.Color;
                }
                else
                {
                        PassObject.BackColor = ColorSelectionDialog.Color;
                }
            }
            
            return colorArgb;
        }



        public static void Save_Settings_UseWebSite(string PassWebSite)
        {
            SaveSetting(RegoFunctions.DecodeProductCode(glbProductCode), "UseWebSite", PassWebSite);
        }

        /// <summary>
        /// "N" stands for "not set", so callers compare the result with "N" rather than with an
        /// empty string.
        /// </summary>
        public static string Get_Settings_UseWebSite()
        {
            return (GetSetting(RegoFunctions.DecodeProductCode(glbProductCode), "UseWebSite", "N"));
        }
        
        public static void Save_Settings_DefaultFolder(string PassFolderName)
        {
            SaveSetting(RegoFunctions.DecodeProductCode(glbProductCode), "DefaultFolder", PassFolderName);
        }

        public static string Get_Settings_DefaultFolder()
        {
            // Also returns "N" when no folder has been stored, not an empty path.
            return (GetSetting(RegoFunctions.DecodeProductCode(glbProductCode), "DefaultFolder", "N"));
        }

        /// <summary>
        /// Reads the EXIF Orientation tag (0x0112) and rotates or flips the image in place so it
        /// displays upright. Images without the tag are left as they are, and any exception is
        /// swallowed, leaving the image untouched.
        /// </summary>
        public static void RotateImage(ref Image passImage)
        {
            // https://stackoverflow.com/questions/3661138/how-to-check-if-a-jpeg-is-being-saved-with-the-proper-orientation
            // https://stackoverflow.com/questions/8303129/are-we-able-to-rotate-a-image-in-c-sharp
            try
            {
                if (passImage.PropertyIdList.Contains(0x0112))
                {
                    // Only the first two bytes of the tag value are read, as a 16-bit integer in
                    // machine byte order.
                    int rotationValue = BitConverter.ToInt16(passImage.GetPropertyItem(0x0112).Value, 0);
                    ///1 = Normal(0 degrees)
                    ///2 = Mirrored(0 degrees)
                    ///3 = Upside down(180 degrees)
                    ///4 = Upside down mirrored (180 degrees)
                    ///5 = 90 degrees CCW mirrored (Same as 7)
                    ///6 = 90 degrees CW(Clock Wise) (Turn Right by 90 degree)
                    ///7 = 90 degrees CW mirrored (Same as 5)
                    ///8 = 90 degrees CCW (Turn left by 90 degree)
                    switch (rotationValue)
                    {
                        case 1:
                            passImage.RotateFlip(RotateFlipType.RotateNoneFlipNone);
                            break;
                        case 2:
                            passImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                            break;
                        case 3:
                            passImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            break;
                        case 4:
                            passImage.RotateFlip(RotateFlipType.Rotate180FlipX);
                            break;
                        case 5:
                            passImage.RotateFlip(RotateFlipType.Rotate90FlipX);
                            break;
                        case 6:
                            passImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
                            break;
                        case 7:
                            passImage.RotateFlip(RotateFlipType.Rotate270FlipX);
                            break;
                        case 8:
                            passImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
                            break;
                        // Values outside 1 to 8 fall here and leave the image unchanged, just as 1
                        // does.
                        default:
                            passImage.RotateFlip(RotateFlipType.RotateNoneFlipNone);
                            break;
                    }
                }
            }
            catch
            {
                // Do nothing, will be handled by calling program
            }
        }

        /// <summary>
        /// Builds the link file &lt;shortcutPath&gt;\&lt;shortcutName&gt;.lnk. The folder is the
        /// target path with "\&lt;name&gt;.exe" removed, and the icon is expected to be
        /// &lt;name&gt;.ico in that folder. Example: name "SimpleGarden" and target
        /// "C:\Apps\SimpleGarden.exe" give the folder "c:\apps" and the icon
        /// "c:\apps\SimpleGarden.ico". If the target's file name differs from the name, Replace
        /// finds nothing and the folder is the whole target path.
        /// </summary>
        public static void CreateShortcut(string shortcutName, string shortcutPath, string targetFileLocation, string shortcutdescription)
        {
            // The target is lowercased before the match, so the shortcut stores a lowercase target
            // path and working folder.
            string appName = targetFileLocation.ToLower();
            string appFolder = appName.Replace("\\" + shortcutName.ToLower() + ".exe", "");
            string iconFile = appFolder + "\\" + shortcutName + ".ico";
            string shortcutLocation = Path.Combine(shortcutPath, shortcutName + ".lnk");
            WshShell shell = new WshShell();
            // The shortcut object is only held in memory until Save writes the .lnk file.
            IWshShortcut iWshShortcut = (IWshShortcut)shell.CreateShortcut(shortcutLocation);

            iWshShortcut.Description = shortcutdescription;
            iWshShortcut.IconLocation = iconFile;
            iWshShortcut.TargetPath = appName;
            iWshShortcut.WorkingDirectory = appFolder;

            iWshShortcut.Save();
        }

        /// <summary>
        /// Lists the plants whose given name, botanical name or description contains the word,
        /// sorted by type and then by ID without regard to case. Each column's width is 7 pixels
        /// per character of its longest value, with minimums of 4 and 6 characters, and the name
        /// column takes what is left. Example: a longest type of 10 and IDs of up to 6 give 70 and
        /// 42 pixels, and the client width minus 112 for names. Errors are swallowed, and the
        /// command is still disposed.
        /// </summary>
        public static void ShowSearchPlantList(string passWord,ref ListView passList)
        {
            int maxTypeLength = 4;
            int maxIdLength = 6;

            // We are looking for a str in the description
            SQLiteCommand cmd = DataBase.con.CreateCommand();
            cmd.CommandText =
                "SELECT * FROM Plants WHERE (GivenName LIKE @Word or BotanicalName Like @Word or Description Like @Word) Order By LOWER(Type) ASC, LOWER(PlantId) ASC";
            // The value is passed as a parameter and wrapped in % wildcards. An empty or blank
            // word becomes "%%", which matches every row whose searched columns are not all null.
            cmd.Parameters.AddWithValue("@Word", "%" + passWord.Trim() + "%");
            try
            {

                SQLiteDataReader reader = cmd.ExecuteReader();
                // The list is cleared only after the query has opened, so a failing query leaves
                // the previous rows on show.
                passList.Items.Clear();
                while (reader.Read())
                {
                    string passType = reader["Type"].ToString();
                    string passPlantId = reader["PlantId"].ToString();
                    string passGivenName = reader["GivenName"].ToString();
                    ListViewItem listx = new ListViewItem(passType);
                    
                    
                    listx.SubItems.Add(passPlantId);
                    listx.SubItems.Add(passGivenName);
                    passList.Items.Add(listx);
                    if (passType.Length > maxTypeLength)
                    {
                        maxTypeLength = passType.Length;
                    }
                    if (passPlantId.Length > maxIdLength)
                    {
                        maxIdLength = passPlantId.Length;
                    }

                }
                passList.Columns[0].Width = maxTypeLength * 7; // Type widths
                passList.Columns[1].Width = maxIdLength * 7;   // Plant Id widths
                passList.Columns[2].Width = passList.ClientSize.Width - (maxTypeLength + maxIdLength) * 7;   // Given Name
                reader.Close();

                
            }
            catch
            {
                // No checks required
            }
            cmd.Dispose();
        }

        /// <summary>
        /// Same fill and column sizing as ShowSearchPlantList, but for every plant and without a
        /// try block, so database errors reach the caller.
        /// </summary>
        public static void ShowUpdatedPlantList(ref ListView passList)
        {
            int maxTypeLength = 4;
            int maxIdLength = 6;
            SQLiteCommand cmd = DataBase.con.CreateCommand();
            cmd.CommandText =
                "SELECT * FROM Plants order by LOWER(Type) ASC, LOWER(PlantId) ASC";
            SQLiteDataReader reader = cmd.ExecuteReader();
            passList.Items.Clear();
            while (reader.Read())
            {
                string passType = reader["Type"].ToString();
                string passPlantId = reader["PlantId"].ToString();
                string passGivenName = reader["GivenName"].ToString();
                ListViewItem listx = new ListViewItem(passType);
                listx.SubItems.Add(passPlantId);
                listx.SubItems.Add(passGivenName);
                passList.Items.Add(listx);
                if (passType.Length > maxTypeLength)
                {
                    maxTypeLength = passType.Length;
                }
                if (passPlantId.Length > maxIdLength)
                {
                    maxIdLength = passPlantId.Length;
                }

            }
            passList.Columns[0].Width = maxTypeLength * 7; // Type widths
            passList.Columns[1].Width = maxIdLength * 7;   // Plant Id widths
            passList.Columns[2].Width = passList.ClientSize.Width - (maxTypeLength + maxIdLength) * 7;   // Given Name

            reader.Close();
            cmd.Dispose();
        }



        /// <summary>
        /// Extension method that cuts the string into whole segments and then one shorter
        /// remainder. Example: "abcdefg" with size 3 gives "abc", "def", "g". An empty string gives
        /// an empty array, and a size of 0 throws DivideByZeroException.
        /// </summary>
        public static string[] SplitByLength(this string inputString, int segmentSize)
        {
            List<string> results = new List<string>();
            int numberOfSegments = inputString.Length / segmentSize;

            for (int i = 0; i < numberOfSegments; i++)
                results.Add(inputString.Substring(i * segmentSize, segmentSize));

            if (inputString.Length % segmentSize != 0)
                results.Add(inputString.Substring(numberOfSegments * segmentSize, inputString.Length - numberOfSegments * segmentSize));

            return results.ToArray();
        }

        /// <summary>
        /// Recreates the whole folder tree first, so every file copy has an existing destination
        /// folder, then copies every file and overwrites any that exist. Target paths come from a
        /// string Replace of sourcePath, which changes every occurrence in the path. The first
        /// failure stops the copy and is shown in a message box.
        /// </summary>
        public static void CopyFilesOnly(string sourcePath, string targetPath)  // Copies files from source to target, uses wildcard * .* to do this.
        {
            try
            {
                // Create path if does not exists
                foreach (string dirPath in Directory.GetDirectories(sourcePath, "*", SearchOption.AllDirectories))
                    Directory.CreateDirectory(dirPath.Replace(sourcePath, targetPath));
                // copy files

                foreach (string newPath in Directory.GetFiles(sourcePath, "*.*", SearchOption.AllDirectories))
                    System.IO.File.Copy(newPath, newPath.Replace(sourcePath, targetPath), true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Copying files from " + sourcePath + @"with wildcard = *.* To " + targetPath + "\r\n" +
                "error = " + ex.Message);
            }
        }

        /// <summary>
        /// Recursive copy that throws DirectoryNotFoundException for a missing source. It copies
        /// without overwriting, so an existing destination file raises IOException.
        /// </summary>
        public static void DirectoryCopySubFoldersAllFiles(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // https://msdn.microsoft.com/en-us/library/bb762914%28v=vs.110%29.aspx

            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            // The subfolder list is read before the destination is created, so a destination
            // placed inside the source is not itself copied again.
            DirectoryInfo[] dirs = dir.GetDirectories();
            // If the destination directory doesn't exist, create it.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = System.IO.Path.Combine(destDirName, file.Name);
                file.CopyTo(temppath, false);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = System.IO.Path.Combine(destDirName, subdir.Name);
                    DirectoryCopySubFoldersAllFiles(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

        /// <summary>
        /// Returns the shared memoryImage holding the form's client area at its top left. Example:
        /// an 800×600 form first gets a bitmap 600 wide and 800 high, which the 90-degree rotation
        /// turns into 800×600. Pixels outside the client rectangle keep the bitmap's initial
        /// contents.
        /// </summary>
        public static Bitmap CaptureScreen(Form passForm)
        {

            Graphics myGraphics = passForm.CreateGraphics();

            Size s = passForm.Size;

            if (memoryImage != null) memoryImage.Dispose();
            memoryImage = new Bitmap(s.Height, s.Width, myGraphics);

            // Rotate the image

            memoryImage.RotateFlip(RotateFlipType.Rotate90FlipNone);

            Graphics memoryGraphics = Graphics.FromImage(memoryImage);

            IntPtr formDc = myGraphics.GetHdc();

            IntPtr memoryDc = memoryGraphics.GetHdc();

            BitBlt(memoryDc, 0, 0, passForm.ClientRectangle.Width, passForm.ClientRectangle.Height, formDc, 0, 0, (int)CopyPixelOperation.SourceCopy);

            // Both device contexts are released before their Graphics objects are disposed, as
            // GetHdc requires.
            myGraphics.ReleaseHdc(formDc);

            memoryGraphics.ReleaseHdc(memoryDc);
            myGraphics.Dispose();
            memoryGraphics.Dispose();

            return memoryImage;

        }

        
    }
    
}
