namespace SimpleGarden
{
    partial class frmMenu
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMenu));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.registrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createShortcutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreEmptyDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreInitialDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreBackedUpDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compressDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plantIdentificationWebSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultPictureFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnBedMaint = new System.Windows.Forms.Button();
            this.btnPlantMaint = new System.Windows.Forms.Button();
            this.btnReports = new System.Windows.Forms.Button();
            this.picMenu = new System.Windows.Forms.PictureBox();
            this.btnAssociation = new System.Windows.Forms.Button();
            this.ofd1 = new System.Windows.Forms.OpenFileDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.btnProperty = new System.Windows.Forms.Button();
            this.btnSelectProperty = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.fbd1 = new System.Windows.Forms.FolderBrowserDialog();
            this.txtPropertyName = new System.Windows.Forms.TextBox();
            this.txtPropertyId = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.registrationToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.createShortcutToolStripMenuItem,
            this.utilitiesToolStripMenuItem,
            this.printScreenToolStripMenuItem,
            this.plantIdentificationWebSiteToolStripMenuItem,
            this.defaultPictureFolderToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(745, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // registrationToolStripMenuItem
            // 
            this.registrationToolStripMenuItem.Name = "registrationToolStripMenuItem";
            this.registrationToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            this.registrationToolStripMenuItem.Text = "Registration";
            this.registrationToolStripMenuItem.Click += new System.EventHandler(this.registrationToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // createShortcutToolStripMenuItem
            // 
            this.createShortcutToolStripMenuItem.Name = "createShortcutToolStripMenuItem";
            this.createShortcutToolStripMenuItem.Size = new System.Drawing.Size(101, 20);
            this.createShortcutToolStripMenuItem.Text = "Create Shortcut";
            this.createShortcutToolStripMenuItem.Click += new System.EventHandler(this.createShortcutToolStripMenuItem_Click);
            // 
            // utilitiesToolStripMenuItem
            // 
            this.utilitiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.restoreEmptyDatabaseToolStripMenuItem,
            this.restoreInitialDatabaseToolStripMenuItem,
            this.backupDatabaseToolStripMenuItem,
            this.restoreBackedUpDatabaseToolStripMenuItem,
            this.compressDatabaseToolStripMenuItem});
            this.utilitiesToolStripMenuItem.Name = "utilitiesToolStripMenuItem";
            this.utilitiesToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.utilitiesToolStripMenuItem.Text = "Utilities";
            // 
            // restoreEmptyDatabaseToolStripMenuItem
            // 
            this.restoreEmptyDatabaseToolStripMenuItem.Name = "restoreEmptyDatabaseToolStripMenuItem";
            this.restoreEmptyDatabaseToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.restoreEmptyDatabaseToolStripMenuItem.Text = "RestoreEmptyDatabase";
            this.restoreEmptyDatabaseToolStripMenuItem.Click += new System.EventHandler(this.restoreEmptyDatabaseToolStripMenuItem_Click);
            // 
            // restoreInitialDatabaseToolStripMenuItem
            // 
            this.restoreInitialDatabaseToolStripMenuItem.Name = "restoreInitialDatabaseToolStripMenuItem";
            this.restoreInitialDatabaseToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.restoreInitialDatabaseToolStripMenuItem.Text = "RestoreInitialDatabase";
            this.restoreInitialDatabaseToolStripMenuItem.Click += new System.EventHandler(this.restoreInitialDatabaseToolStripMenuItem_Click);
            // 
            // backupDatabaseToolStripMenuItem
            // 
            this.backupDatabaseToolStripMenuItem.Name = "backupDatabaseToolStripMenuItem";
            this.backupDatabaseToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.backupDatabaseToolStripMenuItem.Text = "BackupDatabase";
            this.backupDatabaseToolStripMenuItem.Click += new System.EventHandler(this.backupDatabaseToolStripMenuItem_Click);
            // 
            // restoreBackedUpDatabaseToolStripMenuItem
            // 
            this.restoreBackedUpDatabaseToolStripMenuItem.Name = "restoreBackedUpDatabaseToolStripMenuItem";
            this.restoreBackedUpDatabaseToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.restoreBackedUpDatabaseToolStripMenuItem.Text = "RestoreBackedUp database";
            this.restoreBackedUpDatabaseToolStripMenuItem.Click += new System.EventHandler(this.restoreBackedUpDatabaseToolStripMenuItem_Click);
            // 
            // compressDatabaseToolStripMenuItem
            // 
            this.compressDatabaseToolStripMenuItem.Name = "compressDatabaseToolStripMenuItem";
            this.compressDatabaseToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.compressDatabaseToolStripMenuItem.Text = "Compress Database";
            this.compressDatabaseToolStripMenuItem.Click += new System.EventHandler(this.compressDatabaseToolStripMenuItem_Click);
            // 
            // printScreenToolStripMenuItem
            // 
            this.printScreenToolStripMenuItem.Name = "printScreenToolStripMenuItem";
            this.printScreenToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            this.printScreenToolStripMenuItem.Text = "Print Screen";
            this.printScreenToolStripMenuItem.Click += new System.EventHandler(this.printScreenToolStripMenuItem_Click);
            // 
            // plantIdentificationWebSiteToolStripMenuItem
            // 
            this.plantIdentificationWebSiteToolStripMenuItem.Name = "plantIdentificationWebSiteToolStripMenuItem";
            this.plantIdentificationWebSiteToolStripMenuItem.Size = new System.Drawing.Size(165, 20);
            this.plantIdentificationWebSiteToolStripMenuItem.Text = "Plant Identification WebSite";
            this.plantIdentificationWebSiteToolStripMenuItem.Click += new System.EventHandler(this.plantIdentificationWebSiteToolStripMenuItem_Click);
            // 
            // defaultPictureFolderToolStripMenuItem
            // 
            this.defaultPictureFolderToolStripMenuItem.Name = "defaultPictureFolderToolStripMenuItem";
            this.defaultPictureFolderToolStripMenuItem.Size = new System.Drawing.Size(133, 20);
            this.defaultPictureFolderToolStripMenuItem.Text = "Default Picture Folder";
            this.defaultPictureFolderToolStripMenuItem.Click += new System.EventHandler(this.defaultPictureFolderToolStripMenuItem_Click);
            // 
            // btnBedMaint
            // 
            this.btnBedMaint.Location = new System.Drawing.Point(52, 174);
            this.btnBedMaint.Name = "btnBedMaint";
            this.btnBedMaint.Size = new System.Drawing.Size(153, 23);
            this.btnBedMaint.TabIndex = 1;
            this.btnBedMaint.Text = "Bed Maintenance";
            this.btnBedMaint.UseVisualStyleBackColor = true;
            this.btnBedMaint.Click += new System.EventHandler(this.btnBedMaint_Click);
            // 
            // btnPlantMaint
            // 
            this.btnPlantMaint.Location = new System.Drawing.Point(23, 89);
            this.btnPlantMaint.Name = "btnPlantMaint";
            this.btnPlantMaint.Size = new System.Drawing.Size(153, 23);
            this.btnPlantMaint.TabIndex = 2;
            this.btnPlantMaint.Text = "Plant Maintenance";
            this.btnPlantMaint.UseVisualStyleBackColor = true;
            this.btnPlantMaint.Click += new System.EventHandler(this.btnPlantMaint_Click);
            // 
            // btnReports
            // 
            this.btnReports.Location = new System.Drawing.Point(23, 255);
            this.btnReports.Name = "btnReports";
            this.btnReports.Size = new System.Drawing.Size(153, 23);
            this.btnReports.TabIndex = 3;
            this.btnReports.Text = "Reporting";
            this.btnReports.UseVisualStyleBackColor = true;
            this.btnReports.Click += new System.EventHandler(this.btnReports_Click);
            // 
            // picMenu
            // 
            this.picMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picMenu.Image = ((System.Drawing.Image)(resources.GetObject("picMenu.Image")));
            this.picMenu.InitialImage = null;
            this.picMenu.Location = new System.Drawing.Point(288, 56);
            this.picMenu.Name = "picMenu";
            this.picMenu.Size = new System.Drawing.Size(411, 310);
            this.picMenu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picMenu.TabIndex = 4;
            this.picMenu.TabStop = false;
            this.picMenu.Click += new System.EventHandler(this.picMenu_Click_1);
            this.picMenu.DragDrop += new System.Windows.Forms.DragEventHandler(this.picMenu_DragDrop);
            this.picMenu.DragOver += new System.Windows.Forms.DragEventHandler(this.picMenu_DragOver);
            // 
            // btnAssociation
            // 
            this.btnAssociation.Location = new System.Drawing.Point(52, 203);
            this.btnAssociation.Name = "btnAssociation";
            this.btnAssociation.Size = new System.Drawing.Size(153, 23);
            this.btnAssociation.TabIndex = 5;
            this.btnAssociation.Text = "Bed/Plant Association";
            this.btnAssociation.UseVisualStyleBackColor = true;
            this.btnAssociation.Click += new System.EventHandler(this.btnAssociation_Click);
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // btnProperty
            // 
            this.btnProperty.Location = new System.Drawing.Point(23, 60);
            this.btnProperty.Name = "btnProperty";
            this.btnProperty.Size = new System.Drawing.Size(153, 23);
            this.btnProperty.TabIndex = 10;
            this.btnProperty.Text = "Property Maintenance";
            this.btnProperty.UseVisualStyleBackColor = true;
            this.btnProperty.Click += new System.EventHandler(this.btnProperty_Click);
            // 
            // btnSelectProperty
            // 
            this.btnSelectProperty.Location = new System.Drawing.Point(23, 145);
            this.btnSelectProperty.Name = "btnSelectProperty";
            this.btnSelectProperty.Size = new System.Drawing.Size(182, 23);
            this.btnSelectProperty.TabIndex = 11;
            this.btnSelectProperty.Text = "Select Default Property";
            this.btnSelectProperty.UseVisualStyleBackColor = true;
            this.btnSelectProperty.Click += new System.EventHandler(this.btnSelectProperty_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(23, 347);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(105, 23);
            this.btnExit.TabIndex = 13;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // txtPropertyName
            // 
            this.txtPropertyName.Enabled = false;
            this.txtPropertyName.Location = new System.Drawing.Point(154, 30);
            this.txtPropertyName.Name = "txtPropertyName";
            this.txtPropertyName.Size = new System.Drawing.Size(432, 20);
            this.txtPropertyName.TabIndex = 76;
            // 
            // txtPropertyId
            // 
            this.txtPropertyId.Enabled = false;
            this.txtPropertyId.Location = new System.Drawing.Point(131, 30);
            this.txtPropertyId.Name = "txtPropertyId";
            this.txtPropertyId.Size = new System.Drawing.Size(17, 20);
            this.txtPropertyId.TabIndex = 75;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(26, 33);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(95, 13);
            this.label15.TabIndex = 74;
            this.label15.Text = "Default Property Id";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(361, 392);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(260, 13);
            this.label1.TabIndex = 77;
            this.label1.Text = "Image above can be maintained using Drag and Drop";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(324, 379);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(323, 13);
            this.label2.TabIndex = 78;
            this.label2.Text = "Left click on image above to perform maintenance other than Drop.";
            // 
            // frmMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(745, 439);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPropertyName);
            this.Controls.Add(this.txtPropertyId);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSelectProperty);
            this.Controls.Add(this.btnProperty);
            this.Controls.Add(this.btnAssociation);
            this.Controls.Add(this.picMenu);
            this.Controls.Add(this.btnReports);
            this.Controls.Add(this.btnPlantMaint);
            this.Controls.Add(this.btnBedMaint);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmMenu";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMenu_FormClosed);
            this.Load += new System.EventHandler(this.frmMenu_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem registrationToolStripMenuItem;
        private System.Windows.Forms.Button btnBedMaint;
        private System.Windows.Forms.Button btnPlantMaint;
        private System.Windows.Forms.Button btnReports;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.PictureBox picMenu;
        private System.Windows.Forms.Button btnAssociation;
        private System.Windows.Forms.OpenFileDialog ofd1;
        private System.Windows.Forms.ToolStripMenuItem createShortcutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem utilitiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreEmptyDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreInitialDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backupDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreBackedUpDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printScreenToolStripMenuItem;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.Button btnProperty;
        private System.Windows.Forms.Button btnSelectProperty;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ToolStripMenuItem compressDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plantIdentificationWebSiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultPictureFolderToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog fbd1;
        private System.Windows.Forms.TextBox txtPropertyName;
        private System.Windows.Forms.TextBox txtPropertyId;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
