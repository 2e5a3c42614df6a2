/*
 * xUnit tests of BedForm, the screen that keeps a bed's details, its six numbered pictures and
 * which of them is the default. The screen is driven through the Ui helper by typing into boxes,
 * setting PictureBox images directly and calling handlers by name. The outcome is read from Beds,
 * BedPictures and BedPictureDots. Ui.Start leaves property 1 as default, and the beds written here
 * belong to it.
 */
using System.Drawing;
using System.Windows.Forms;
using SimpleGarden;
using Xunit;

namespace SimpleGarden.Tests
{
    public class BedTests
    {
        [Fact]
        public void NewBedIsSavedWithItsSixPicturesAndDefaultPicture() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            Ui.When<BedForm>(bed =>
            {
                Ui.Type(bed, "txtBedId", "Veg patch");
                // After the Leave handler, the id is found below as Veg-patch, with the space
                // turned into a hyphen.
                Ui.Call(bed, "txtBedId_Leave");
                Ui.Type(bed, "txtLocation", "Back yard");
                Ui.Type(bed, "txtSize", "3x2m");
                // Widths of 10 to 60 let each stored picture be matched to its slot by size.
                for (int i = 1; i <= 6; i++) Ui.Get<PictureBox>(bed, "picBed" + i).Image = new Bitmap(10 * i, 10);
                Ui.Type(bed, "txtDefaultPictureNo", "6");
                Ui.Click(bed, "btnSaveExit");
            });

            Ui.Click(menu, "btnBedMaint");

            // Four columns are joined with '|' so one query checks them all.
            Assert.Equal("1|Back yard|3x2m|6", Ui.Scalar("SELECT PropertyId || '|' || Location || '|' || Size || '|' || DefaultPictureNo FROM Beds WHERE BedId = 'Veg-patch'"));
            for (int i = 1; i <= 6; i++)
                Assert.Equal(new Size(10 * i, 10), Ui.StoredPicture("SELECT Picture FROM BedPictures WHERE BedId = 'Veg-patch' AND PictureNo = @0", i).Size);
        });

        [Fact]
        public void ChosenBedIsShownChangedAndLosesAnEmptiedPicture() => Ui.Run(() =>
        {
            Ui.Start();
            Ui.Scalar("INSERT INTO BedPictures (PropertyId, BedId, PictureNo, Picture) VALUES (1, 'Front-1', 5, @0)", Ui.PictureBytes(30, 20));
            Ui.Scalar("UPDATE Beds SET DefaultPictureNo = '5'");
            BedForm bed = Ui.Show(new BedForm());
            ListBox beds = Ui.Get<ListBox>(bed, "lstExistingBeds");
            // Each list entry is the id, location and size joined by spaces.
            Assert.Equal("Front-1 Front-garden 4x1m", Assert.Single(beds.Items));
            beds.SelectedIndex = 0;
            Assert.Equal("Bed along the front path", Ui.Get<TextBox>(bed, "txtDescription").Text);
            Assert.Equal("5", Ui.Get<TextBox>(bed, "txtDefaultPictureNo").Text);
            Assert.Equal(new Size(30, 20), Ui.Get<PictureBox>(bed, "picBed5").Image.Size);

            // Surrounding spaces are dropped on save, as the stored description shows.
            Ui.Type(bed, "txtDescription", " Roses by the path ");
            // Removing picture 5 and the default that pointed at it makes Save delete its
            // BedPictures row while the bed stays. The form is emptied afterwards.
            Ui.Get<PictureBox>(bed, "picBed5").Image = null;
            Ui.Type(bed, "txtDefaultPictureNo", "");
            Ui.Click(bed, "btnSave");

            Assert.Equal("Roses by the path", Ui.Scalar("SELECT Description FROM Beds WHERE BedId = 'Front-1'"));
            Assert.Equal(0, Ui.Count("SELECT count(*) FROM BedPictures"));
            Assert.Equal(1, Ui.Count("SELECT count(*) FROM Beds"));
            Assert.Equal("", Ui.Get<TextBox>(bed, "txtBedId").Text);
        });

        [Fact]
        public void DefaultPictureMustBeAShownPicture() => Ui.Run(() =>
        {
            Ui.Start();
            BedForm bed = Ui.Show(new BedForm());
            Ui.Get<PictureBox>(bed, "picBed2").Image = new Bitmap(4, 4);

            // 2 is accepted silently because picBed2 holds an image. 3 has no image and 7 is
            // beyond the six slots, so each gives a message, and 3 also empties the box.
            Ui.Type(bed, "txtDefaultPictureNo", "2");
            Ui.Type(bed, "txtDefaultPictureNo", "3");
            Assert.Equal("", Ui.Get<TextBox>(bed, "txtDefaultPictureNo").Text);
            Ui.Type(bed, "txtDefaultPictureNo", "7");

            Assert.Equal(new[] { "Chosen picture does not exist", "Chosen picture does not exist" }, Ui.Messages);
        });

        [Fact]
        public void DeletedBedTakesItsPicturesAndMarkersAndClearEmptiesTheScreen() => Ui.Run(() =>
        {
            Ui.Start();
            Ui.Scalar("INSERT INTO BedPictures (PropertyId, BedId, PictureNo, Picture) VALUES (1, 'Front-1', 1, @0)", Ui.PictureBytes(8, 8));
            Ui.Scalar("INSERT INTO BedPictureDots VALUES (1, 'Front-1', 1, 1, 0.5, 0.5, 'Rose-1', 1, '')");
            BedForm bed = Ui.Show(new BedForm());
            ListBox beds = Ui.Get<ListBox>(bed, "lstExistingBeds");
            beds.SelectedIndex = 0;
            // Clear only empties the screen, so the bed is chosen again before deleting.
            Ui.Click(bed, "btnClear");
            Assert.Equal("", Ui.Get<TextBox>(bed, "txtDescription").Text);
            Assert.Null(Ui.Get<PictureBox>(bed, "picBed1").Image);

            beds.SelectedIndex = 0;
            Ui.Click(bed, "btnDelete");

            // The three counts are summed in one query, so zero means no bed, picture or marker is
            // left.
            Assert.Equal(0, Ui.Count("SELECT (SELECT count(*) FROM Beds) + (SELECT count(*) FROM BedPictures) + (SELECT count(*) FROM BedPictureDots)"));
            Assert.Empty(beds.Items);
        });

        [Fact]
        public void ABedIdThatAnotherPropertyAlsoHasIsShownAndSavedUnderTheDefaultPropertyOnly() => Ui.Run(() =>
        {
            Ui.Start();
            // Property 2 gets a bed with the same id and a picture in slot 5. Only the default
            // property's bed is listed, and its slot 5 stays empty.
            Ui.Scalar("INSERT INTO Properties (PropertyId, Address) VALUES (2, 'Second')");
            Ui.Scalar("INSERT INTO Beds (PropertyId, BedId, Description) VALUES (2, 'Front-1', 'Other garden')");
            Ui.Scalar("INSERT INTO BedPictures (PropertyId, BedId, PictureNo, Picture) VALUES (2, 'Front-1', 5, @0)", Ui.PictureBytes(30, 20));
            BedForm bed = Ui.Show(new BedForm());
            ListBox beds = Ui.Get<ListBox>(bed, "lstExistingBeds");
            Assert.Single(beds.Items);
            beds.SelectedIndex = 0;
            Assert.Equal("Bed along the front path", Ui.Get<TextBox>(bed, "txtDescription").Text);
            Assert.Null(Ui.Get<PictureBox>(bed, "picBed5").Image);

            Ui.Type(bed, "txtDescription", "Roses");
            Ui.Click(bed, "btnSave");

            // Rows are ordered by PropertyId so the joined text is stable. Property 2's
            // description and picture are untouched.
            Assert.Equal("1|Roses,2|Other garden", Ui.Scalar("SELECT group_concat(PropertyId || '|' || Description) FROM (SELECT * FROM Beds ORDER BY PropertyId)"));
            Assert.Equal(new Size(30, 20), Ui.StoredPicture("SELECT Picture FROM BedPictures WHERE PropertyId = 2 AND PictureNo = 5").Size);
        });

        [Fact]
        public void SaveAndExitWithNoBedIdWritesNothing() => Ui.Run(() =>
        {
            Ui.Start();
            BedForm bed = Ui.Show(new BedForm());
            Ui.Type(bed, "txtDescription", "No id");

            // With no bed id nothing is written and the seeded bed stays the only row, yet the
            // form still closes.
            Ui.Click(bed, "btnSaveExit");

            Assert.Equal(1, Ui.Count("SELECT count(*) FROM Beds"));
            Assert.True(bed.IsDisposed);
        });
    }
}
