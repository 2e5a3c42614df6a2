/*
 * Checks the bed and plant report text that frmReports writes into txtReport, and that printing
 * walks that text over more than one page. Report lines are compared after runs of spaces are
 * collapsed, so column padding does not matter. Leading heading lines are skipped.
 */
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using SimpleGarden;
using Xunit;

namespace SimpleGarden.Tests
{
    public class ReportTests
    {
        [Fact]
        public void BedReportListsEachBedWithItsPlantsTotalled() => Ui.Run(() =>
        {
            Ui.Start();
            // The two markers for Rose-1 on Front-1 have quantities 2 and 1, which total the 3 in
            // the report; Back-1 has no markers, so only its headings and a blank line appear.
            Ui.Scalar("INSERT INTO BedPictureDots VALUES (1, 'Front-1', 1, 1, 0.2, 0.2, 'Rose-1', 2, '')");
            Ui.Scalar("INSERT INTO BedPictureDots VALUES (1, 'Front-1', 2, 1, 0.6, 0.2, 'Rose-1', 1, '')");
            Ui.Scalar("INSERT INTO Beds (PropertyId, BedId, Location, Size) VALUES (1, 'Back-1', 'Fence', '2x2m')");
            frmReports reports = Ui.Show(new frmReports());

            Ui.Click(reports, "btnBeds");

            string[] lines = Ui.Get<TextBox>(reports, "txtReport").Lines.Select(l => string.Join(" ", l.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries))).ToArray();
            // Beds come in id order, Back-1 before Front-1, after the first two lines.
            Assert.Equal(new[] { "Bed Back-1 Location: Fence Size: 2x2m", "Plant Id Common Name Qty", "",
                "Bed Front-1 Location: Front-garden Size: 4x1m", "Plant Id Common Name Qty", "Rose-1 Iceberg Rose 3" }, lines.Skip(2));
        });

        [Fact]
        public void PlantReportListsEveryPlantByTypeThenId() => Ui.Run(() =>
        {
            Ui.Start();
            frmReports reports = Ui.Show(new frmReports());

            Ui.Click(reports, "btnPlants");

            string[] lines = Ui.Get<TextBox>(reports, "txtReport").Lines;
            // Only the type and id of each line are compared, after three heading lines, so the
            // order is by type and then by id.
            Assert.Equal(new[] { "Herb Basil-1", "Shrub Lavender-1", "Shrub Rose-1", "Vegetable Tomato-1" },
                lines.Skip(3).Select(l => string.Join(" ", l.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries).Take(2))));
        });

        [Fact]
        public void BedReportNeedsADefaultProperty() => Ui.Run(() =>
        {
            Ui.Start();
            // Clearing the default property after Start leaves the bed report showing only its
            // warning.
            GeneralModules.glbPropertyId = "";
            frmReports reports = Ui.Show(new frmReports());

            Ui.Click(reports, "btnBeds");

            Assert.Equal("No default property has been chosen", Ui.Get<TextBox>(reports, "txtReport").Text);
        });
    
        [Fact]
        public void PrintPrintsTheShownReportPageByPage() => Ui.Run(() =>
        {
            Ui.Start();
            // 150 extra plants make the report long enough to need several pages.
            for (int i = 0; i < 150; i++) Ui.Scalar("INSERT INTO Plants (PlantId, Type) VALUES (@0, 'Tree')", "Tree-" + i);
            frmReports reports = Ui.Show(new frmReports());
            Ui.Click(reports, "btnPlants");
            // A preview controller collects pages in memory, so no printer is needed.
            PreviewPrintController pages = new PreviewPrintController();
            Ui.Get<PrintDocument>(reports, "printDocument").PrintController = pages;

            Ui.Click(reports, "btnPrint");

            Assert.True(pages.GetPreviewPageInfo().Length > 1);
            // printLine ends equal to the number of report lines, so every line was printed.
            Assert.Equal(Ui.Get<TextBox>(reports, "txtReport").Lines.Length, Ui.Get<int>(reports, "printLine"));
        });
    }
}
