/*
 * xUnit tests of frmMenu, covering its picture, which takes dropped files and the picture options,
 * and its menu items for properties, database restores, the picture folder, About and help. Event
 * handlers are invoked by name with Ui.Call, using argument objects built in the test. Results are
 * checked on the controls, in the Control, Plants, Beds and Properties tables, and in settings.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SimpleGarden;
using Xunit;

namespace SimpleGarden.Tests
{
    public class MenuTests
    {
        static DragEventArgs Dropping(string file)
        {
            // The data holds one path in FileDrop format with Copy allowed. Effect starts as None,
            // so a DragOver that accepts must set it.
            return new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
        }

        [Fact]
        public void DroppedPictureIsShownAndStoredAtOnce() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            string file = Ui.PictureFile(33, 22, Color.Red);
            DragEventArgs over = Dropping(file);
            // DragOver accepts a picture file by setting Effect to Copy.
            Ui.Call(menu, "picMenu_DragOver", null, over);
            Assert.Equal(DragDropEffects.Copy, over.Effect);

            Ui.Call(menu, "picMenu_DragDrop", null, Dropping(file));

            Assert.Equal(new Size(33, 22), Ui.Get<PictureBox>(menu, "picMenu").Image.Size);
            // The dropped picture is written to Control.FrontImage at once, and a new menu opened
            // after Exit shows it.
            Assert.Equal(new Size(33, 22), Ui.StoredPicture("SELECT FrontImage FROM Control").Size);
            Ui.Click(menu, "btnExit");
            frmMenu next = Ui.Show(new frmMenu());
            Assert.Equal(new Size(33, 22), Ui.Get<PictureBox>(next, "picMenu").Image.Size);
        });

        [Fact]
        public void StoredPictureDeletedAfterAStartIsGoneFromTheScreen() => Ui.Run(() =>
        {
            frmMenu first = Ui.Start();
            // The picture is put in the table after the first menu has loaded, so only the new
            // menu shows it.
            Ui.Scalar("UPDATE Control SET FrontImage = @0", Ui.PictureBytes(30, 30));
            Ui.Click(first, "btnExit");
            frmMenu menu = Ui.Show(new frmMenu());
            PictureBox picMenu = Ui.Get<PictureBox>(menu, "picMenu");
            Assert.Equal(new Size(30, 30), picMenu.Image.Size);
            Ui.When<frmImageOptions>(options => Ui.Click(options, "btnDelete"));

            // Delete must clear Image, BackgroundImage and InitialImage, not just Image.
            Ui.Call(menu, "picMenu_Click_1");

            Assert.Null(picMenu.Image);
            Assert.Null(picMenu.BackgroundImage);
            Assert.Null(picMenu.InitialImage);
        });

        [Fact]
        public void PropertyMaintenanceWithTwoPropertiesClearsTheShownDefaultAndBedMaintenanceRefuses() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            // With a second property, closing property maintenance leaves the menu with no default
            // shown, and bed maintenance then refuses to open.
            Ui.Scalar("INSERT INTO Properties (PropertyId, Address) VALUES (2, 'Second')");
            Ui.When<frmProperty>(screen => screen.Close());
            Ui.Click(menu, "btnProperty");
            Assert.Equal("", Ui.Get<TextBox>(menu, "txtPropertyId").Text);
            Assert.Equal("", Ui.Get<TextBox>(menu, "txtPropertyName").Text);

            Ui.Click(menu, "btnBedMaint");

            Assert.Equal("No default property has been chosen", Assert.Single(Ui.Messages));
        });

        [Fact]
        public void RestoreEmptyThenRestoreInitialBringsTheSampleBackAndShowsItsDefault() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();

            // The empty restore removes plants, properties and the default with them. The initial
            // restore brings back the sample rows and shows property 1 as default.
            Ui.Click(menu, "restoreEmptyDatabaseToolStripMenuItem");
            Assert.Equal(0, Ui.Count("SELECT count(*) FROM Plants"));
            Assert.Equal(0, Ui.Count("SELECT count(*) FROM Properties"));
            Assert.Equal("", GeneralModules.glbPropertyId);
            Assert.Equal("", Ui.Get<TextBox>(menu, "txtPropertyName").Text);

            Ui.Click(menu, "restoreInitialDatabaseToolStripMenuItem");
            Assert.Equal(4, Ui.Count("SELECT count(*) FROM Plants"));
            Assert.Equal(1, Ui.Count("SELECT count(*) FROM Beds"));
            Assert.Equal("1", Ui.Get<TextBox>(menu, "txtPropertyId").Text);
            Assert.Equal("12 Wattle Street Greenvale", Ui.Get<TextBox>(menu, "txtPropertyName").Text);
        });

        [Fact]
        public void OnlyJpgAndPngFilesMayBeDropped() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            // No file is made for this path, and refusing it leaves Effect at None.
            DragEventArgs over = Dropping("/tmp/notes.txt");

            Ui.Call(menu, "picMenu_DragOver", null, over);

            Assert.Equal(DragDropEffects.None, over.Effect);
        });

        [Fact]
        public void DefaultPictureFolderIsStoredAndLoadStartsThere() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            string folder = Ui.PictureFolder;
            // The chosen folder is stored by the menu item and read back through
            // Get_Settings_DefaultFolder.
            Ui.ChooseFile(folder);
            Ui.Click(menu, "defaultPictureFolderToolStripMenuItem");
            Assert.Equal(folder, GeneralModules.Get_Settings_DefaultFolder());

            // Asked again with No as the answer, the item shows the current folder in its question
            // and keeps it.
            Ui.MessageAnswer = DialogResult.No;
            Ui.Click(menu, "defaultPictureFolderToolStripMenuItem");
            Assert.Equal("Current Default Folder is " + folder + "\r\nIf you want to change it select 'Yes' otherwise select 'No'", Assert.Single(Ui.Messages));

            string startedIn = null;
            // Load is clicked with no file chosen, and the dialog's start folder is read
            // afterwards.
            Ui.When<frmImageOptions>(options => { Ui.Click(options, "btnLoad"); startedIn = Ui.Get<OpenFileDialog>(options, "ofd1").InitialDirectory; });
            Ui.ChooseFile(null);
            Ui.Call(menu, "picMenu_Click_1");
            Assert.Equal(folder, startedIn);
        });

        [Fact]
        public void AboutSaysWhoWroteIt() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();

            Ui.Click(menu, "aboutToolStripMenuItem");

            Assert.StartsWith("Written by", Assert.Single(Ui.Messages));
        });

        [Fact]
        public void HelpOfMenuBedAndPlantScreensOpensTheHelpFileInTheDataFolder() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            // A shell script that appends each argument to help-opened is set as MONO_HELP_VIEWER,
            // so each help request leaves a line there.
            string opened = Path.Combine(Ui.PictureFolder, "..", "help-opened");
            string viewer = opened + ".sh";
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            System.Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);

            Ui.Click(menu, "helpToolStripMenuItem");
            Ui.Click(Ui.Show(new BedForm()), "helpToolStripMenuItem");
            Ui.Click(Ui.Show(new frmPlantDtls(null)), "helpToolStripMenuItem");

            // The file is polled every 100 ms, up to 100 tries or about 10 seconds, until three
            // lines are there.
            for (int wait = 0; wait < 100 && (!File.Exists(opened) || File.ReadAllLines(opened).Length < 3); wait++) System.Threading.Thread.Sleep(100);
            // Backslashes in DataPath become slashes and the path is made full, to match what the
            // script writes.
            string chm = Path.GetFullPath(DataBase.DataPath.Replace('\\', '/') + "/SimpleGarden.chm");
            Assert.Equal(new[] { chm, chm, chm }, File.ReadAllLines(opened));
            Assert.Empty(Ui.Messages);
        });
    }
}
