/*
 * xUnit tests of the picture options dialog reached from the menu picture and the bed pictures.
 * ChooseOption sets a handler that clicks one option and keeps the dialog's Status, then calls the
 * picture's click handler. The codes seen are 1 for load, 3 for delete, 4 for rotate, 5 for copy
 * and 9 when nothing was done. Results are checked on the controls and in Control.FrontImage and
 * BedPictures.
 */
using System.Drawing;
using System.Windows.Forms;
using SimpleGarden;
using Xunit;

namespace SimpleGarden.Tests
{
    public class PictureTests
    {
        static string ChooseOption(Form screen, string picture, string option)
        {
            string status = null;
            // Status is read inside the handler, while the dialog is still there.
            Ui.When<frmImageOptions>(options => { Ui.Click(options, option); status = options.Status; });
            Ui.Call(screen, picture);
            return status;
        }

        [Fact]
        public void MenuPictureLoadedDeletedAndRotatedIsStoredAtOnce() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            GeneralModules.glbDefaultFolder = Ui.PictureFolder;
            Ui.ChooseFile(Ui.PictureFile(40, 20, Color.Green));

            Assert.Equal("1", ChooseOption(menu, "picMenu_Click_1", "btnLoad"));
            Assert.Equal(new Size(40, 20), Ui.StoredPicture("SELECT FrontImage FROM Control").Size);

            Assert.Equal("4", ChooseOption(menu, "picMenu_Click_1", "btnRotate"));
            // Rotate is a quarter turn, so 40 by 20 is stored as 20 by 40.
            Assert.Equal(new Size(20, 40), Ui.StoredPicture("SELECT FrontImage FROM Control").Size);

            Assert.Equal("5", ChooseOption(menu, "picMenu_Click_1", "btnCopy"));
            // Copy leaves the stored picture as it was.
            Assert.Equal(new Size(20, 40), Ui.StoredPicture("SELECT FrontImage FROM Control").Size);

            Assert.Equal("3", ChooseOption(menu, "picMenu_Click_1", "btnDelete"));
            Assert.Null(Ui.Get<PictureBox>(menu, "picMenu").Image);
            // Delete stores DBNull in FrontImage.
            Assert.Equal(System.DBNull.Value, Ui.Scalar("SELECT FrontImage FROM Control"));
        });

        [Fact]
        public void OptionsWithNothingToActOnChangeNothing() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            PictureBox picMenu = Ui.Get<PictureBox>(menu, "picMenu");
            // With no picture and an empty clipboard, every option returns 9, as does Load with
            // nothing chosen, and the box stays empty.
            picMenu.Image = null;
            Clipboard.Clear();

            Assert.Equal("9", ChooseOption(menu, "picMenu_Click_1", "btnDelete"));
            Assert.Equal("9", ChooseOption(menu, "picMenu_Click_1", "btnRotate"));
            Assert.Equal("9", ChooseOption(menu, "picMenu_Click_1", "btnCopy"));
            Assert.Equal("9", ChooseOption(menu, "picMenu_Click_1", "btnPaste"));
            Assert.Equal("9", ChooseOption(menu, "picMenu_Click_1", "btnExit"));
            Ui.ChooseFile(null);
            Assert.Equal("9", ChooseOption(menu, "picMenu_Click_1", "btnLoad"));
            Assert.Null(picMenu.Image);
        });

        [Fact]
        public void LoadingAFileThatIsNotAPictureSaysSoAndKeepsThePicture() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            Image shown = Ui.Get<PictureBox>(menu, "picMenu").Image;
            string bad = System.IO.Path.Combine(Ui.PictureFolder, "bad.jpg");
            // A text file named .jpg fails to load, giving one error message while the same Image
            // object stays shown.
            System.IO.File.WriteAllText(bad, "not a picture");
            Ui.ChooseFile(bad);

            Assert.Equal("9", ChooseOption(menu, "picMenu_Click_1", "btnLoad"));

            Assert.StartsWith("Error detected.Error = ", Assert.Single(Ui.Messages));
            Assert.Same(shown, Ui.Get<PictureBox>(menu, "picMenu").Image);
        });

        [Fact]
        public void BedSavedAfterAPictureIsLoadedKeepsThePicture() => Ui.Run(() =>
        {
            Ui.Start();
            BedForm bed = Ui.Show(new BedForm());
            Ui.Type(bed, "txtBedId", "Back-2");
            Ui.ChooseFile(Ui.PictureFile(64, 48, Color.Brown));

            // The picture loaded into slot 2 before the first save is written with the new bed.
            Assert.Equal("1", ChooseOption(bed, "picBed2_Click", "btnLoad"));
            Ui.Click(bed, "btnSave");

            Assert.Equal(new Size(64, 48), Ui.StoredPicture("SELECT Picture FROM BedPictures WHERE BedId = 'Back-2' AND PictureNo = 2").Size);
        });

        [Fact]
        public void ZoomShowsTheBedPictureLarge() => Ui.Run(() =>
        {
            Ui.Start();
            BedForm bed = Ui.Show(new BedForm());
            PictureBox picBed4 = Ui.Get<PictureBox>(bed, "picBed4");
            picBed4.Image = new Bitmap(8, 6);
            Image shown = null;
            Size window = Size.Empty;
            // Values are copied out of the zoom window before btnClose closes it.
            Ui.When<frmZoom>(zoom => { shown = Ui.Get<PictureBox>(zoom, "picZoom").Image; window = zoom.ClientSize; Ui.Click(zoom, "btnClose"); });

            Ui.Click(bed, "btnZoom4");

            // The zoom window shares the bed picture's Image, and its client area is more than
            // twice the box's width.
            Assert.Same(picBed4.Image, shown);
            Assert.True(window.Width > picBed4.Width * 2);
        });
    }
}
