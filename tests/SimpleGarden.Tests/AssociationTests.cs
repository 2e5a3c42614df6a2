/*
 * xUnit tests of frmAssociation, the screen that places numbered plant markers on a bed picture,
 * opened from BedForm or the menu, plus cloning a bed with its markers. Each test runs in Ui.Run,
 * starts with Ui.Start and seeds BedPictures and BedPictureDots with Ui.Scalar. Where the screen
 * opens, a Ui.When handler for it is set before the click that opens it. Results are read from
 * Ui.Messages and from table counts, and values seen inside a handler are copied to locals for the
 * asserts made after the click.
 */
using System.Drawing;
using System.Windows.Forms;
using SimpleGarden;
using Xunit;

namespace SimpleGarden.Tests
{
    public class AssociationTests
    {
        /// <summary>A click at that fraction of the shown picture's width and height.</summary>
        static void ClickPicture(frmAssociation screen, double x, double y)
        {
            // Position comes from the box's ClientSize, so a fraction lands at the same place at
            // any layout size: a 400 by 300 box with 0.25 and 0.75 gives a click at (100, 225).
            // Coordinates are cut to whole pixels.
            PictureBox picBed = Ui.Get<PictureBox>(screen, "picBed");
            Size shown = picBed.ClientSize;
            Ui.Call(screen, "picBed_MouseClick", picBed, new MouseEventArgs(MouseButtons.Left, 1, (int)(shown.Width * x), (int)(shown.Height * y), 0));
        }

        [Fact]
        public void MarkersPlacedFromTheBedScreenAreNumberedListedAndDeleted() => Ui.Run(() =>
        {
            Ui.Start();
            Ui.Scalar("INSERT INTO BedPictures (PropertyId, BedId, PictureNo, Picture) VALUES (1, 'Front-1', 2, @0)", Ui.PictureBytes(80, 60));
            Ui.Scalar("INSERT INTO BedPictures (PropertyId, BedId, PictureNo, Picture) VALUES (1, 'Front-1', 3, @0)", Ui.PictureBytes(60, 80));
            // There is no WHERE clause because the seeded data has one bed, Front-1, so its
            // default becomes picture 3, the 60 by 80 one checked below.
            Ui.Scalar("UPDATE Beds SET DefaultPictureNo = '3'");
            BedForm bed = Ui.Show(new BedForm());
            Ui.Get<ListBox>(bed, "lstExistingBeds").SelectedIndex = 0;
            int listed = 0;
            Ui.When<frmAssociation>(screen =>
            {
                Assert.Equal("Front-1", Ui.Get<ComboBox>(screen, "cboBeds").Text);
                Assert.Equal("3", Ui.Get<ComboBox>(screen, "cboPictureNo").Text);
                Assert.Equal(new Size(60, 80), Ui.Get<PictureBox>(screen, "picBed").Image.Size);
                // Item 3 is expected to be Tomato-1, the PlantId the final query looks for.
                Ui.Get<ComboBox>(screen, "cboPlants").SelectedIndex = 3;
                Ui.Type(screen, "txtQty", "2");
                Ui.Type(screen, "txtDescription", "by the gate");
                ClickPicture(screen, 0.25, 0.25);
                ClickPicture(screen, 0.75, 0.5);
                ListView lstDots = Ui.Get<ListView>(screen, "lstDots");
                listed = lstDots.Items.Count;
                // Deleting the first marker leaves the second, whose number stays 2, as the final
                // query requires.
                lstDots.Items[0].Selected = true;
                Ui.Click(screen, "btnDeleteDot");
                Ui.Click(screen, "btnExit");
            });

            Ui.Click(bed, "btnAssociation");

            Assert.Equal(2, listed);
            Assert.Equal(1, Ui.Count("SELECT count(*) FROM BedPictureDots"));
            // The 0.01 tolerance allows for the pixel rounding in ClickPicture.
            Assert.Equal(1, Ui.Count("SELECT count(*) FROM BedPictureDots WHERE PropertyId = 1 AND BedId = 'Front-1' AND PictureNo = 3 " +
                "AND DotNo = 2 AND abs(XRatio - 0.75) < 0.01 AND abs(YRatio - 0.5) < 0.01 AND PlantId = 'Tomato-1' AND Qty = 2 AND Description = 'by the gate'"));
        });

        [Fact]
        public void FromTheMenuABedIsChosenAndAPlantIsNeededForAMarker() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            Ui.Scalar("INSERT INTO BedPictures (PropertyId, BedId, PictureNo, Picture) VALUES (1, 'Front-1', 1, @0)", Ui.PictureBytes(80, 60));
            string bedShown = null;
            Ui.When<frmAssociation>(screen =>
            {
                bedShown = Ui.Get<ComboBox>(screen, "cboBeds").Text;
                // The screen opens with no bed chosen when reached from the menu. Choosing one and
                // clicking with no plant must show the message and store nothing.
                Ui.Get<ComboBox>(screen, "cboBeds").SelectedIndex = 0;
                ClickPicture(screen, 0.1, 0.1);
                screen.Close();
            });

            Ui.Click(menu, "btnAssociation");

            Assert.Equal("", bedShown);
            Assert.Equal("No plant has been chosen", Assert.Single(Ui.Messages));
            Assert.Equal(0, Ui.Count("SELECT count(*) FROM BedPictureDots"));
        });

        [Fact]
        public void WithNoDefaultPropertyTheScreenSaysSoAndCloses() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            // Clearing the default after Start makes the screen show its message and close, so no
            // handler is needed.
            GeneralModules.glbPropertyId = "";

            Ui.Click(menu, "btnAssociation");

            Assert.Equal("No default property has been chosen", Assert.Single(Ui.Messages));
        });

        [Fact]
        public void CloneBedCopiesItsPicturesAndMarkers() => Ui.Run(() =>
        {
            Ui.Start();
            Ui.Scalar("INSERT INTO BedPictures (PropertyId, BedId, PictureNo, Picture) VALUES (1, 'Front-1', 1, @0)", Ui.PictureBytes(80, 60));
            // Positional VALUES follow the column order PropertyId, BedId, PictureNo, DotNo,
            // XRatio, YRatio, PlantId, Qty, Description, as the checks below read them.
            Ui.Scalar("INSERT INTO BedPictureDots VALUES (1, 'Front-1', 1, 1, 0.25, 0.5, 'Rose-1', 3, 'old rose')");
            BedForm bed = Ui.Show(new BedForm());

            // Clone is pressed before the source bed is picked from the list; the new id is then
            // typed and saved.
            Ui.Click(bed, "btnClone");
            Ui.Get<ListBox>(bed, "lstExistingBeds").SelectedIndex = 0;
            Ui.Type(bed, "txtBedId", "Front-2");
            Ui.Click(bed, "btnSave");

            Assert.Equal("Bed along the front path", Ui.Scalar("SELECT Description FROM Beds WHERE BedId = 'Front-2'"));
            Assert.Equal(new Size(80, 60), Ui.StoredPicture("SELECT Picture FROM BedPictures WHERE BedId = 'Front-2' AND PictureNo = 1").Size);
            Assert.Equal(1, Ui.Count("SELECT count(*) FROM BedPictureDots WHERE BedId = 'Front-2' AND PictureNo = 1 AND DotNo = 1 " +
                "AND XRatio = 0.25 AND YRatio = 0.5 AND PlantId = 'Rose-1' AND Qty = 3 AND Description = 'old rose'"));
            // The source bed keeps its own marker.
            Assert.Equal(1, Ui.Count("SELECT count(*) FROM BedPictureDots WHERE BedId = 'Front-1'"));
        });
    }
}
