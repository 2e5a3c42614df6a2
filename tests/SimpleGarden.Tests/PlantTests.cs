/*
 * Drives the plant details screen through its own controls and handlers, then reads the Plants and
 * PlantPictures tables back with Ui.Scalar and Ui.Count. Each test begins with Ui.Start, which
 * wipes the data folder and settings, so the sample data is fresh and the counts of four plants
 * hold. A screen shown with Ui.Show is driven directly. One opened modally from the menu is driven
 * by steps queued with Ui.When before the button that opens it is clicked. Listed and PointAt find
 * a plant's row by the id in its second column and aim a mouse event at that row.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SimpleGarden;
using Xunit;

namespace SimpleGarden.Tests
{
    public class PlantTests
    {
        /// <summary>
        /// First throws when no row has this id in its second column, so a plant missing from the
        /// list fails the test here.
        /// </summary>
        static ListViewItem Listed(frmPlantDtls screen, string plantId)
        {
            return Ui.Get<ListView>(screen, "lstPlants").Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == plantId);
        }

        static void PointAt(frmPlantDtls screen, string plantId, string handler)
        {
            // The point sits a few pixels inside the row's top-left corner, so the handler's own
            // hit test picks this row; a row at (0, 20) is pointed at (5, 22).
            Point at = Listed(screen, plantId).Bounds.Location + new Size(5, 2);
            Ui.Call(screen, handler, null, new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
        }

        [Fact]
        public void AddedPlantIsSavedWithItsPicturesAndListed() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            // The queued steps run inside the screen's modal loop once btnPlantMaint opens it, and
            // the database checks after that click see what the screen saved.
            Ui.When<frmPlantDtls>(screen =>
            {
                Ui.Click(screen, "btnAdd");
                Assert.True(Ui.Get<TextBox>(screen, "txtPlantId").Enabled);
                // Setting Text fires no focus events, so the Leave handler is called by hand; the
                // row looked up below as 'Gum-tree' shows the id trimmed, with its inner space
                // made a hyphen.
                Ui.Type(screen, "txtPlantId", " Gum tree ");
                Ui.Call(screen, "txtPlantId_Leave");
                Ui.Type(screen, "txtCommonName", "Red Gum");
                Ui.Type(screen, "txtType", "Tree");
                // The apostrophe comes back from the table as a backtick.
                Ui.Type(screen, "txtDescription", "Nana's tree");
                // Front and other boxes get pictures and back stays empty, which the stored
                // picture ids 0, blank and 2 reflect below.
                Ui.Get<PictureBox>(screen, "picFront").Image = new Bitmap(20, 10);
                Ui.Get<PictureBox>(screen, "picOther").Image = new Bitmap(10, 20);
                Ui.Click(screen, "btnSave");
                // After a save the fields are cleared while the list already shows the new plant.
                Assert.Equal("", Ui.Get<TextBox>(screen, "txtCommonName").Text);
                Assert.Equal("Red Gum", Listed(screen, "Gum-tree").SubItems[2].Text);
                Ui.Click(screen, "btnExit");
            });

            Ui.Click(menu, "btnPlantMaint");

            // Joining six columns with '|' checks them in one query; the blank field between 0 and
            // 2 is the unset back picture id.
            Assert.Equal("Red Gum|Tree|Nana`s tree|0||2", Ui.Scalar("SELECT GivenName || '|' || Type || '|' || Description || '|' || " +
                "LabelPictureFrontId || '|' || LabelPictureBackId || '|' || LabelPictureOtherId FROM Plants WHERE PlantId = 'Gum-tree'"));
            Assert.Equal(new Size(20, 10), Ui.StoredPicture("SELECT Picture FROM PlantPictures WHERE PlantId = 'Gum-tree' AND PictureNo = 0").Size);
            Assert.Equal(new Size(10, 20), Ui.StoredPicture("SELECT Picture FROM PlantPictures WHERE PlantId = 'Gum-tree' AND PictureNo = 2").Size);
            // Exactly two picture rows means the empty back box wrote nothing.
            Assert.Equal(2, Ui.Count("SELECT count(*) FROM PlantPictures"));
        });

        [Fact]
        public void PlantChosenInTheListIsShownModifiedAndSaved() => Ui.Run(() =>
        {
            Ui.Start();
            frmPlantDtls screen = Ui.Show(new frmPlantDtls(null));
            // Choosing from the list goes through the MouseDown handler, which fills the fields
            // from the row under the point.
            PointAt(screen, "Rose-1", "lstPlants_MouseDown");
            Assert.Equal("Iceberg Rose", Ui.Get<TextBox>(screen, "txtCommonName").Text);
            Assert.Equal("Prune in winter", Ui.Get<TextBox>(screen, "txtOngoingCare").Text);

            Ui.Click(screen, "btnModify");
            // Modify locks the id, so the row's key cannot change while it is edited.
            Assert.False(Ui.Get<TextBox>(screen, "txtPlantId").Enabled);
            Ui.Type(screen, "txtHeight", " 2m ");
            // The back picture is number 1, so the plant's LabelPictureBackId becomes 1 and a
            // PictureNo 1 row appears.
            Ui.Get<PictureBox>(screen, "picBack").Image = new Bitmap(6, 6);
            Ui.Click(screen, "btnSaveExit");

            Assert.True(screen.IsDisposed);
            Assert.Equal("2m|1", Ui.Scalar("SELECT Height || '|' || LabelPictureBackId FROM Plants WHERE PlantId = 'Rose-1'"));
            Assert.Equal(1, Ui.Count("SELECT count(*) FROM PlantPictures WHERE PlantId = 'Rose-1' AND PictureNo = 1"));
        });

        [Fact]
        public void PlantOpenedByIdShowsItsPicturesAndTheHoverPreviewShowsTheFront() => Ui.Run(() =>
        {
            Ui.Start();
            // Basil-1 gets front picture id 0 and a matching picture row, so opening it by id has
            // one picture to load and none for the back.
            Ui.Scalar("UPDATE Plants SET LabelPictureFrontId = '0' WHERE PlantId = 'Basil-1'");
            Ui.Scalar("INSERT INTO PlantPictures VALUES ('Basil-1', 0, @0)", Ui.PictureBytes(12, 9));
            frmPlantDtls screen = Ui.Show(new frmPlantDtls("Basil-1"));
            Assert.Equal("Sweet Basil", Ui.Get<TextBox>(screen, "txtCommonName").Text);
            Assert.Equal(new Size(12, 9), Ui.Get<PictureBox>(screen, "picFront").Image.Size);
            Assert.Null(Ui.Get<PictureBox>(screen, "picBack").Image);

            // Hovering over a plant that has a front picture shows the preview with it; hovering
            // over Rose-1, which has none here, empties it.
            PointAt(screen, "Basil-1", "lstPlants_MouseMove");

            Assert.True(Ui.Get<PictureBox>(screen, "picHover").Visible);
            Assert.Equal(new Size(12, 9), Ui.Get<PictureBox>(screen, "picHover").Image.Size);

            PointAt(screen, "Rose-1", "lstPlants_MouseMove");

            Assert.Null(Ui.Get<PictureBox>(screen, "picHover").Image);
        });

        [Fact]
        public void SaveAndExitWithNoPlantIdWritesNothing() => Ui.Run(() =>
        {
            Ui.Start();
            frmPlantDtls screen = Ui.Show(new frmPlantDtls(null));
            Ui.Click(screen, "btnAdd");
            Ui.Type(screen, "txtCommonName", "No id");

            // The screen closes, yet with a blank id the sample's plant count stays at four.
            Ui.Click(screen, "btnSaveExit");

            Assert.True(screen.IsDisposed);
            Assert.Equal(4, Ui.Count("SELECT count(*) FROM Plants"));
        });

        [Fact]
        public void DeletedPlantTakesItsPicturesAndClearEmptiesTheScreen() => Ui.Run(() =>
        {
            Ui.Start();
            // This is the only picture row, so a count of zero afterwards shows the delete removed
            // it.
            Ui.Scalar("INSERT INTO PlantPictures VALUES ('Tomato-1', 0, @0)", Ui.PictureBytes(4, 4));
            frmPlantDtls screen = Ui.Show(new frmPlantDtls("Tomato-1"));
            // Clear empties the fields but leaves the list, so the plant can still be chosen from
            // it next.
            Ui.Click(screen, "btnClear");
            Assert.Equal("", Ui.Get<TextBox>(screen, "txtBotanicalName").Text);

            PointAt(screen, "Tomato-1", "lstPlants_MouseDown");
            Ui.Click(screen, "btnDelete");

            Assert.Equal(0, Ui.Count("SELECT count(*) FROM Plants WHERE PlantId = 'Tomato-1'"));
            Assert.Equal(0, Ui.Count("SELECT count(*) FROM PlantPictures"));
            Assert.Equal(3, Ui.Get<ListView>(screen, "lstPlants").Items.Count);
        });

        [Fact]
        public void SearchWordFiltersTheListRefreshWithoutOneListsAllAndTheColumnsFitTheList() => Ui.Run(() =>
        {
            Ui.Start();
            frmPlantDtls screen = Ui.Show(new frmPlantDtls(null));
            ListView plants = Ui.Get<ListView>(screen, "lstPlants");

            // The surrounding spaces do not stop the match; in the sample data only Lavender-1
            // matches 'purple'.
            Ui.Type(screen, "txtSearchWord", " purple ");
            Ui.Click(screen, "btnRefresh");
            Assert.Equal("Lavender-1", Assert.Single(plants.Items.Cast<ListViewItem>()).SubItems[1].Text);
            // The column widths add up to exactly the list's client width, after both the filtered
            // and the full listing.
            Assert.Equal(plants.ClientSize.Width, plants.Columns.Cast<ColumnHeader>().Sum(c => c.Width));

            Ui.Type(screen, "txtSearchWord", "");
            Ui.Click(screen, "btnRefresh");
            Assert.Equal(4, plants.Items.Count);
            Assert.Equal(plants.ClientSize.Width, plants.Columns.Cast<ColumnHeader>().Sum(c => c.Width));
        });

        [Fact]
        public void GoToWebSiteShowsWhyAnAddressCannotBeOpened() => Ui.Run(() =>
        {
            Ui.Start();
            frmPlantDtls screen = Ui.Show(new frmPlantDtls("Rose-1"));
            // An empty address cannot be opened, and the reason is shown in a message box recorded
            // by Ui.Messages.
            Ui.Type(screen, "txtWebSite", "");

            Ui.Click(screen, "btnGoTo");

            Assert.StartsWith("Website error = ", Assert.Single(Ui.Messages));
        });
    }
}
