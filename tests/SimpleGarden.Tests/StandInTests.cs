/*
 * Checks three menu features that reach outside the program's data: capturing a form as a bitmap,
 * writing a desktop shortcut, and printing the screen. The shortcut file is read back as text and
 * searched for its target and description. Printing goes to a preview controller, so pages can be
 * counted without a printer.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using SimpleGarden;
using Xunit;

namespace SimpleGarden.Tests
{
    public class StandInTests
    {
        [Fact]
        public void CaptureScreenPicturesTheShownForm() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            PictureBox picMenu = Ui.Get<PictureBox>(menu, "picMenu");
            // Refresh and DoEvents paint the form before it is captured.
            menu.Refresh();
            Application.DoEvents();

            Bitmap shot = GeneralModules.CaptureScreen(menu);

            // A point inside picMenu must be white and one 20 pixels to its left the form's back
            // colour, so the shot matches the form's client area.
            Assert.Equal(Color.White.ToArgb(), shot.GetPixel(picMenu.Left + 100, picMenu.Top + 100).ToArgb());
            Assert.Equal(menu.BackColor.ToArgb(), shot.GetPixel(picMenu.Left - 20, picMenu.Top + 100).ToArgb());
        });

        [Fact]
        public void CreateShortcutWritesTheShortcutOnTheDesktop() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();

            Ui.Click(menu, "createShortcutToolStripMenuItem");

            string shortcut = File.ReadAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "SimpleGarden.lnk"));
            // The target path is expected in lower case.
            Assert.Contains("TargetPath=" + Application.ExecutablePath.ToLower(), shortcut);
            Assert.Contains("Description=Simple Garden", shortcut);
            Assert.Equal("Shortcut has been created on the desktop", Assert.Single(Ui.Messages));
        });
    
        [Fact]
        public void PrintScreenPrintsTheMenuOnALandscapePage() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            PreviewPrintController pages = new PreviewPrintController();
            PrintDocument printDocument = Ui.Get<PrintDocument>(menu, "printDocument");
            printDocument.PrintController = pages;

            Ui.Click(menu, "printScreenToolStripMenuItem");

            Assert.Single(pages.GetPreviewPageInfo());
            // The single page is printed in landscape.
            Assert.True(printDocument.DefaultPageSettings.Landscape);
        });
    }
}
