/*
 * xUnit tests of the menu's dialogs and of the registration checks made at start. Dialogs are
 * answered by Ui.When handlers set before the menu click that opens them. Ui.MessageAnswer is set
 * before a start whose message asks yes or no. Ui.Start takes an optional registration key in
 * ssddmmyyHHMM form and an optional stored access key, which lets a test begin inside the trial,
 * after it, or with a wrong key.
 */
using System.Windows.Forms;
using SimpleGarden;
using Xunit;

namespace SimpleGarden.Tests
{
    public class DialogTests
    {
        [Fact]
        public void SelectDefaultPropertySetsTheDefaultThatMenuAndBedMaintenanceUse() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            // The address has a trailing space and the suburb a leading one. The expected text
            // shows both trimmed and joined with one space.
            Ui.Scalar("INSERT INTO Properties (PropertyId, Address, Suburb) VALUES (2, '5 Oak Road ', ' Hillside')");
            // Exit leaves the default at property 1.
            Ui.When<frmDefaultProperty>(dialog => Ui.Click(dialog, "btnExit"));
            Ui.Click(menu, "btnSelectProperty");
            Assert.Equal("1", GeneralModules.glbPropertyId);

            Ui.When<frmDefaultProperty>(dialog =>
            {
                // Item 1 is expected to be the new property 2, listed after property 1.
                Ui.Get<ListView>(dialog, "lstProperties").Items[1].Selected = true;
                Ui.Click(dialog, "btnSelect");
            });
            Ui.Click(menu, "btnSelectProperty");

            Assert.Equal("2", GeneralModules.glbPropertyId);
            Assert.Equal("5 Oak Road Hillside", GeneralModules.glbPropertyAddress);
            Assert.Equal("5 Oak Road Hillside", Ui.Get<TextBox>(menu, "txtPropertyName").Text);
            BedForm bed = Ui.Show(new BedForm());
            // A bed screen opened afterwards shows the new default.
            Assert.Equal("2", Ui.Get<TextBox>(bed, "txtPropertyId").Text);
        });

        [Fact]
        public void SavedWebSiteSurvivesARestartAndDrivesTheIdentifyButton() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            string firstWebSite = GeneralModules.glbDefaultWebSite;
            // Typed text followed by Exit must leave the global as it was.
            Ui.When<frmUseWebSite>(dialog => { Ui.Type(dialog, "txtWebSite", "https://leaves.example/"); Ui.Click(dialog, "btnExit"); });
            Ui.Click(menu, "plantIdentificationWebSiteToolStripMenuItem");
            Assert.Equal(firstWebSite, GeneralModules.glbDefaultWebSite);

            Ui.When<frmUseWebSite>(dialog => { Ui.Type(dialog, "txtWebSite", " https://plants.example/ "); Ui.Click(dialog, "btnSave"); });
            Ui.Click(menu, "plantIdentificationWebSiteToolStripMenuItem");
            // The menu is closed and the global put back before a new menu opens, so the new value
            // can only come from the stored setting.
            Ui.Click(menu, "btnExit");
            GeneralModules.glbDefaultWebSite = firstWebSite;
            Ui.Show(new frmMenu());

            Assert.Equal("https://plants.example/", GeneralModules.glbDefaultWebSite);
            frmPlantDtls plants = Ui.Show(new frmPlantDtls(null));
            // The plant screen's Identify button shows the saved site in its text.
            Assert.Contains("https://plants.example/", Ui.Get<Button>(plants, "btnTryIdentify").Text);
            Ui.Click(plants, "btnTryIdentify");
            Assert.StartsWith("Website error = ", Assert.Single(Ui.Messages));
        });

        [Fact]
        public void RegistrationFromTheMenuRefusesAWrongNumberAndClosesTheProgram() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            // Each flag starts at the opposite of its expected value, so a handler that never runs
            // fails the asserts.
            bool acceptBefore = true, acceptAfter = false, openAfterWrongNumber = false;
            string agreement = null;
            Ui.When<frmAgreement>(dialog => { agreement = Ui.Get<TextBox>(dialog, "txtAgreement").Text; Ui.Click(dialog, "btnClose"); });
            Ui.When<frmRegistration>(dialog =>
            {
                // The accept box is disabled until the agreement has been opened through
                // btnAgreement.
                acceptBefore = Ui.Get<CheckBox>(dialog, "chkAgreement").Enabled;
                Ui.Click(dialog, "btnAgreement");
                acceptAfter = Ui.Get<CheckBox>(dialog, "chkAgreement").Enabled;
                Ui.Get<CheckBox>(dialog, "chkAgreement").Checked = true;
                Ui.Type(dialog, "txtRego", "1");
                Ui.Click(dialog, "btnOK");
                // A wrong number keeps the dialog open. Exit then closes the whole program with
                // the second message, and no access key is stored.
                openAfterWrongNumber = dialog.Visible;
                Ui.Click(dialog, "btnExit");
            });

            Ui.Click(menu, "registrationToolStripMenuItem");

            Assert.False(acceptBefore);
            Assert.True(acceptAfter);
            Assert.Contains("agreement", agreement);
            Assert.True(openAfterWrongNumber);
            Assert.Equal(new[] { "Registration key does not appear to be correct.Try Again", "Access key was incorrect. Program is closing" }, Ui.Messages);
            Assert.True(menu.IsDisposed);
            Assert.Equal("", GeneralModules.GetSetting("SimpleGarden", "AccessKey", ""));
        });

        [Fact]
        public void RegistrationWithNoNumberSaysSo() => Ui.Run(() =>
        {
            frmMenu menu = Ui.Start();
            Ui.When<frmRegistration>(dialog =>
            {
                // Enabling the box directly skips opening the agreement.
                Ui.Get<CheckBox>(dialog, "chkAgreement").Enabled = true;
                Ui.Get<CheckBox>(dialog, "chkAgreement").Checked = true;
                Ui.Type(dialog, "txtRego", "");
                Ui.Click(dialog, "btnOK");
            });

            Ui.Click(menu, "registrationToolStripMenuItem");

            Assert.Equal(new[] { "No registration key has been entered", "Access key was incorrect. Program is closing" }, Ui.Messages);
            // An empty number is reported, and frmRego.frmRegoReturn stays empty.
            Assert.Equal("", frmRego.frmRegoReturn);
        });
    
        // Made on 15 June 2025 (ssddmmyyHHMM), so its 30-day trial is over.
        const string OldRegoKey = "001530251006";

        [Fact]
        public void LateInTheTrialTheReminderGivesTheDaysLeft() => Ui.Run(() =>
        {
            // Keys are built from the current time in the same format. 25 days back leaves 30 − 25
            // = 5 days and a reminder, while 10 days back gives no message.
            Ui.Start(System.DateTime.Now.AddDays(-25).ToString("ssddmmyyHHMM"));
            Assert.Equal("Registration is required in the next 5 days", Assert.Single(Ui.Messages));

            Ui.Start(System.DateTime.Now.AddDays(-10).ToString("ssddmmyyHHMM"));
            Assert.Empty(Ui.Messages);
        });

        [Fact]
        public void TrialOverAndNotRegisteringClosesTheProgram() => Ui.Run(() =>
        {
            // Answering No to the trial-over question hides the menu.
            Ui.MessageAnswer = DialogResult.No;

            frmMenu menu = Ui.Start(OldRegoKey);

            Assert.StartsWith("Trial period is over. Registration is required", Assert.Single(Ui.Messages));
            Assert.False(menu.Visible);
        });

        [Fact]
        public void TrialOverAndAWrongNumberClosesTheProgram() => Ui.Run(() =>
        {
            Ui.MessageAnswer = DialogResult.Yes;
            // Yes opens registration, where a wrong number followed by Exit closes the program.
            // The closing message is the second one shown.
            Ui.When<frmRegistration>(dialog => { Ui.Type(dialog, "txtRego", "1"); Ui.Click(dialog, "btnExit"); });

            frmMenu menu = Ui.Start(OldRegoKey);

            Assert.Equal("Access key was incorrect. Program is closing", Ui.Messages[1]);
            Assert.False(menu.Visible);
            Assert.Equal("", GeneralModules.GetSetting("SimpleGarden", "AccessKey", ""));
        });

        [Fact]
        public void AWrongStoredAccessKeyClosesTheProgram() => Ui.Run(() =>
        {
            // The second argument is a stored access key that does not match, and it is the only
            // thing reported.
            frmMenu menu = Ui.Start(OldRegoKey, "1");

            Assert.Equal("System access code is incorrect. Possible hacking. Contact supplier ", Assert.Single(Ui.Messages));
            Assert.False(menu.Visible);
        });
    }
}
