/*
 * Covers adding, changing and deleting properties, their pictures, and how the menu's default
 * property in GeneralModules.glbPropertyId and glbPropertyAddress is set again afterwards. Tests
 * that open the screen from the menu queue their steps with Ui.When and then click btnProperty.
 * The others show the screen directly and pick the sample property from cboProperty. Stored rows
 * and picture sizes are read back through Ui.Scalar and Ui.StoredPicture.
 */
using System.Drawing;
using System.Windows.Forms;
using SimpleGarden;
using Xunit;

namespace SimpleGarden.Tests
{
    public class PropertyTests
    {
        [Fact]
        public void AddedPropertyIsStoredWithItsPictureAndTheMenuDefaultIsWorkedOutAgain() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            Ui.When<frmProperty>(screen =>
            {
                Ui.Click(screen, "btnAdd");
                // With one sample property, Add offers the next id, 2.
                Assert.Equal("2", Ui.Get<TextBox>(screen, "txtId").Text);
                Ui.Type(screen, "txtAddress", "5 Oak Road");
                Ui.Type(screen, "txtSuburb", "Hillside");
                // The apostrophe is stored as a backtick.
                Ui.Type(screen, "txtOther", "Grandma's");
                Ui.Get<PictureBox>(screen, "picProperty").Image = new Bitmap(50, 30);
                Ui.Click(screen, "btnUpdate");
                Assert.Equal(2, Ui.Get<ComboBox>(screen, "cboProperty").Items.Count);
                Ui.Click(screen, "btnExit");
            });

            Ui.Click(menu, "btnProperty");

            Assert.Equal("5 Oak Road|Hillside|Grandma`s", Ui.Scalar("SELECT Address || '|' || Suburb || '|' || Other FROM Properties WHERE PropertyId = 2"));
            Assert.Equal(new Size(50, 30), Ui.StoredPicture("SELECT Picture FROM Properties WHERE PropertyId = 2").Size);
            // With two properties stored, no default property is set after the screen closes.
            Assert.Equal("", GeneralModules.glbPropertyId);
        });

        [Fact]
        public void ChosenPropertyIsShownChangedAndItsPictureSetThroughTheOptions() => Ui.Run(() =>
        {
            Ui.Start();
            // Every property row gets a 40 by 20 picture before the screen opens, so choosing the
            // property loads it.
            Ui.Scalar("UPDATE Properties SET Picture = @0", Ui.PictureBytes(40, 20));
            frmProperty screen = Ui.Show(new frmProperty());
            // Setting SelectedIndex raises the combo's change event, which fills the fields.
            Ui.Get<ComboBox>(screen, "cboProperty").SelectedIndex = 0;
            Assert.Equal("12 Wattle Street", Ui.Get<TextBox>(screen, "txtAddress").Text);
            Assert.Equal(new Size(40, 20), Ui.Get<PictureBox>(screen, "picProperty").Image.Size);

            Ui.Type(screen, "txtSuburb", " Greenvale North ");
            // Clicking the picture opens the image options dialog modally, and the queued answer
            // presses Rotate; the stored picture stays 40 by 20 until Update writes the rotated 20
            // by 40 one.
            Ui.When<frmImageOptions>(options => Ui.Click(options, "btnRotate"));
            Ui.Call(screen, "picProperty_Click");
            Assert.Equal(new Size(40, 20), Ui.StoredPicture("SELECT Picture FROM Properties").Size);
            Ui.Click(screen, "btnUpdate");

            Assert.Equal("Greenvale North", Ui.Scalar("SELECT Suburb FROM Properties WHERE PropertyId = 1"));
            Assert.Equal(new Size(20, 40), Ui.StoredPicture("SELECT Picture FROM Properties").Size);
            Assert.Equal("", Ui.Get<TextBox>(screen, "txtId").Text);
        });

        [Fact]
        public void DeletedPropertyTakesItsBedsPicturesAndMarkersWithIt() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            // A bed picture and a marker on bed Front-1 give the delete a row to remove in each
            // dependent table.
            Ui.Scalar("INSERT INTO BedPictures (PropertyId, BedId, PictureNo, Picture) VALUES (1, 'Front-1', 1, @0)", Ui.PictureBytes(8, 8));
            Ui.Scalar("INSERT INTO BedPictureDots VALUES (1, 'Front-1', 1, 1, 0.5, 0.5, 'Rose-1', 1, '')");
            Ui.When<frmProperty>(screen =>
            {
                Ui.Get<ComboBox>(screen, "cboProperty").SelectedIndex = 0;
                Ui.Click(screen, "btnDelete");
                // Closing here ends the modal loop so the menu click below can return.
                screen.Close();
            });

            Ui.Click(menu, "btnProperty");

            // One summed count checks that all four property tables are empty, while plants keep
            // their four rows.
            Assert.Equal(0, Ui.Count("SELECT (SELECT count(*) FROM Properties) + (SELECT count(*) FROM Beds) + (SELECT count(*) FROM BedPictures) + (SELECT count(*) FROM BedPictureDots)"));
            Assert.Equal(4, Ui.Count("SELECT count(*) FROM Plants"));
            Assert.Equal("", GeneralModules.glbPropertyId);
        });

        [Fact]
        public void TheFirstPropertyOfAnEmptyDatabaseBecomesTheDefault() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            // After the restore no property exists; the restore's own message comes first, so the
            // warning from the first Update is the second one in Ui.Messages.
            Ui.Click(menu, "restoreEmptyDatabaseToolStripMenuItem");
            Ui.When<frmProperty>(screen =>
            {
                Ui.Click(screen, "btnUpdate");
                Ui.Click(screen, "btnAdd");
                Ui.Type(screen, "txtAddress", "1 First Street");
                Ui.Click(screen, "btnUpdate");
                Ui.Click(screen, "btnExit");
            });

            Ui.Click(menu, "btnProperty");

            Assert.Equal(" New Property button has not been clicked or Property has not been looked up", Ui.Messages[1]);
            Assert.Equal("1", GeneralModules.glbPropertyId);
            // With no suburb typed, the default address keeps a trailing space.
            Assert.Equal("1 First Street ", GeneralModules.glbPropertyAddress);
        });
    }
}
