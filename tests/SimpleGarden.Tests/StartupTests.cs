/*
 * Follows the program through a first start and the database menu items: copying data files,
 * opening the connection, creating the trial keys, backing up, restoring, compressing and exiting.
 * Each test starts from Ui.Start, so the sample data holds four plants and property 1. No backup
 * exists unless a test makes one.
 */
using System.IO;
using System.Windows.Forms;
using SimpleGarden;
using Xunit;

namespace SimpleGarden.Tests
{
    public class StartupTests
    {
        [Fact]
        public void FirstStartCopiesDataOpensDatabaseStartsTrialAndShowsTheSampleProperty() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();

            Assert.True(File.Exists(DataBase.DataPath + "\\SimpleGardenDBOrig.db"));
            Assert.True(File.Exists(DataBase.DataPath + "\\SimpleGardenDBEmpty.db"));
            Assert.True(File.Exists(DataBase.DataPath + "\\SimpleGarden.chm"));
            Assert.Equal(System.Data.ConnectionState.Open, DataBase.con.State);
            // A first start writes a twelve-digit RegoKey, leaves AccessKey blank and shows no
            // message.
            Assert.Matches("^[0-9]{12}$", GeneralModules.GetSetting("SimpleGarden", "RegoKey", "N"));
            Assert.Equal("", GeneralModules.GetSetting("SimpleGarden", "AccessKey", ""));
            Assert.Empty(Ui.Messages);
            Assert.Equal("1", Ui.Get<TextBox>(menu, "txtPropertyId").Text);
            // The menu's name field joins the address and suburb with a space.
            Assert.Equal("12 Wattle Street Greenvale", Ui.Get<TextBox>(menu, "txtPropertyName").Text);
        });

        [Fact]
        public void BackupThenRestoreBackedUpBringsBackTheData() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            Ui.Click(menu, "backupDatabaseToolStripMenuItem");
            // Deleting after the backup makes the restore visible, since the count returns to
            // four.
            Ui.Scalar("DELETE FROM Plants");

            Ui.Click(menu, "restoreBackedUpDatabaseToolStripMenuItem");

            Assert.Equal(4, Ui.Count("SELECT count(*) FROM Plants"));
            Assert.Equal(new[] { "File copied. The current database has been backed up", "File copied. The Backed up database has been restored" }, Ui.Messages);
        });

        [Fact]
        public void RestoreBackedUpWithoutABackupSaysSoAndKeepsTheDatabaseOpen() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();

            // With no backup made, restore reports a copy error and the sample data stays readable
            // through the open connection.
            Ui.Click(menu, "restoreBackedUpDatabaseToolStripMenuItem");

            Assert.StartsWith("Error detected copying database files", Assert.Single(Ui.Messages));
            Assert.Equal(4, Ui.Count("SELECT count(*) FROM Plants"));
        });

        [Fact]
        public void CompressKeepsTheData() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            Ui.Scalar("DELETE FROM Plants WHERE PlantId = 'Rose-1'");

            Ui.Click(menu, "compressDatabaseToolStripMenuItem");

            // The delete survives compression, so three plants remain.
            Assert.Equal(3, Ui.Count("SELECT count(*) FROM Plants"));
        });

        [Fact]
        public void ExitClosesTheProgram() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();

            Ui.Click(menu, "btnExit");

            Assert.True(menu.IsDisposed);
            // Exit also closes the database connection.
            Assert.Equal(System.Data.ConnectionState.Closed, DataBase.con.State);
        });
    }
}
