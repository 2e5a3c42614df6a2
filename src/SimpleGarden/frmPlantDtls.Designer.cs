namespace SimpleGarden
{
    partial class frmPlantDtls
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
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.picFront = new System.Windows.Forms.PictureBox();
            this.picBack = new System.Windows.Forms.PictureBox();
            this.txtPlantId = new System.Windows.Forms.TextBox();
            this.txtCommonName = new System.Windows.Forms.TextBox();
            this.txtBotanicalName = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtOngoingCare = new System.Windows.Forms.TextBox();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.txtWhereFrom = new System.Windows.Forms.TextBox();
            this.txtWebSite = new System.Windows.Forms.TextBox();
            this.btnGoTo = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.picOther = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnSaveExit = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.txtSunRequirements = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtSeasonToPlant = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtSeedCatalogueDetails = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.txtType = new System.Windows.Forms.TextBox();
            this.btnZoom1 = new System.Windows.Forms.Button();
            this.btnZoom2 = new System.Windows.Forms.Button();
            this.btnZoom3 = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plantIdentificationWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.txtSearchWord = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.btnTryIdentify = new System.Windows.Forms.Button();
            this.lstPlants = new System.Windows.Forms.ListView();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.colPlantId = new System.Windows.Forms.ColumnHeader();
            this.colPlant = new System.Windows.Forms.ColumnHeader();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.picHover = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picFront)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOther)).BeginInit();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHover)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(12, 696);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(238, 696);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(336, 696);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(2, 32);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(2, 61);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 5;
            this.btnModify.Text = "Modify";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(512, 696);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Common Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Botanical Name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 150);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Type";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 176);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Description";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 257);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Approx Height";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(206, 257);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Approx Width";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(22, 306);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(156, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Preferred Web site for more info";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(22, 331);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(132, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Maintenance requirements";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(152, 402);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(142, 13);
            this.label9.TabIndex = 15;
            this.label9.Text = "Picture- Maybe Front of label";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(520, 402);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(143, 13);
            this.label10.TabIndex = 16;
            this.label10.Text = "Picture- Maybe Back of label";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(22, 283);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 13);
            this.label11.TabIndex = 17;
            this.label11.Text = "Where From";
            // 
            // picFront
            // 
            this.picFront.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFront.Location = new System.Drawing.Point(54, 424);
            this.picFront.Name = "picFront";
            this.picFront.Size = new System.Drawing.Size(320, 258);
            this.picFront.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFront.TabIndex = 19;
            this.picFront.TabStop = false;
            this.picFront.Click += new System.EventHandler(this.picFront_Click);
            this.picFront.DragDrop += new System.Windows.Forms.DragEventHandler(this.picFront_DragDrop);
            this.picFront.DragOver += new System.Windows.Forms.DragEventHandler(this.picFront_DragOver);
            // 
            // picBack
            // 
            this.picBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBack.Location = new System.Drawing.Point(417, 424);
            this.picBack.Name = "picBack";
            this.picBack.Size = new System.Drawing.Size(318, 258);
            this.picBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBack.TabIndex = 20;
            this.picBack.TabStop = false;
            this.picBack.Click += new System.EventHandler(this.picBack_Click);
            this.picBack.DragDrop += new System.Windows.Forms.DragEventHandler(this.picBack_DragDrop);
            this.picBack.DragOver += new System.Windows.Forms.DragEventHandler(this.picBack_DragOver);
            // 
            // txtPlantId
            // 
            this.txtPlantId.Enabled = false;
            this.txtPlantId.Location = new System.Drawing.Point(174, 35);
            this.txtPlantId.Name = "txtPlantId";
            this.txtPlantId.Size = new System.Drawing.Size(154, 20);
            this.txtPlantId.TabIndex = 21;
            this.txtPlantId.TextChanged += new System.EventHandler(this.txtPlantId_TextChanged);
            this.txtPlantId.Leave += new System.EventHandler(this.txtPlantId_Leave);
            // 
            // txtCommonName
            // 
            this.txtCommonName.Location = new System.Drawing.Point(107, 88);
            this.txtCommonName.Name = "txtCommonName";
            this.txtCommonName.Size = new System.Drawing.Size(221, 20);
            this.txtCommonName.TabIndex = 22;
            // 
            // txtBotanicalName
            // 
            this.txtBotanicalName.Location = new System.Drawing.Point(107, 116);
            this.txtBotanicalName.Name = "txtBotanicalName";
            this.txtBotanicalName.Size = new System.Drawing.Size(355, 20);
            this.txtBotanicalName.TabIndex = 23;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(107, 172);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(523, 71);
            this.txtDescription.TabIndex = 26;
            // 
            // txtOngoingCare
            // 
            this.txtOngoingCare.Location = new System.Drawing.Point(174, 331);
            this.txtOngoingCare.Multiline = true;
            this.txtOngoingCare.Name = "txtOngoingCare";
            this.txtOngoingCare.Size = new System.Drawing.Size(749, 41);
            this.txtOngoingCare.TabIndex = 27;
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(107, 251);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(58, 20);
            this.txtHeight.TabIndex = 28;
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(283, 250);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(58, 20);
            this.txtWidth.TabIndex = 29;
            // 
            // txtWhereFrom
            // 
            this.txtWhereFrom.Location = new System.Drawing.Point(107, 279);
            this.txtWhereFrom.Name = "txtWhereFrom";
            this.txtWhereFrom.Size = new System.Drawing.Size(278, 20);
            this.txtWhereFrom.TabIndex = 30;
            // 
            // txtWebSite
            // 
            this.txtWebSite.Location = new System.Drawing.Point(184, 303);
            this.txtWebSite.Name = "txtWebSite";
            this.txtWebSite.Size = new System.Drawing.Size(688, 20);
            this.txtWebSite.TabIndex = 31;
            this.txtWebSite.TextChanged += new System.EventHandler(this.txtWebSite_TextChanged);
            // 
            // btnGoTo
            // 
            this.btnGoTo.Location = new System.Drawing.Point(890, 303);
            this.btnGoTo.Name = "btnGoTo";
            this.btnGoTo.Size = new System.Drawing.Size(108, 23);
            this.btnGoTo.TabIndex = 32;
            this.btnGoTo.Text = "Go To Web Site";
            this.btnGoTo.UseVisualStyleBackColor = true;
            this.btnGoTo.Click += new System.EventHandler(this.btnGoTo_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(123, 38);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(43, 13);
            this.label12.TabIndex = 33;
            this.label12.Text = "Plant Id";
            // 
            // picOther
            // 
            this.picOther.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picOther.Location = new System.Drawing.Point(780, 424);
            this.picOther.Name = "picOther";
            this.picOther.Size = new System.Drawing.Size(314, 258);
            this.picOther.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picOther.TabIndex = 35;
            this.picOther.TabStop = false;
            this.picOther.Click += new System.EventHandler(this.picOther_Click);
            this.picOther.DragDrop += new System.Windows.Forms.DragEventHandler(this.picOther_DragDrop);
            this.picOther.DragOver += new System.Windows.Forms.DragEventHandler(this.picOther_DragOver);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(882, 402);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(79, 13);
            this.label13.TabIndex = 34;
            this.label13.Text = "Another picture";
            // 
            // btnSaveExit
            // 
            this.btnSaveExit.Location = new System.Drawing.Point(110, 696);
            this.btnSaveExit.Name = "btnSaveExit";
            this.btnSaveExit.Size = new System.Drawing.Size(105, 23);
            this.btnSaveExit.TabIndex = 36;
            this.btnSaveExit.Text = "Save and Exit";
            this.btnSaveExit.UseVisualStyleBackColor = true;
            this.btnSaveExit.Click += new System.EventHandler(this.btnSaveExit_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(687, 30);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(111, 13);
            this.label14.TabIndex = 38;
            this.label14.Text = "List of available plants";
            // 
            // txtSunRequirements
            // 
            this.txtSunRequirements.Location = new System.Drawing.Point(512, 251);
            this.txtSunRequirements.Name = "txtSunRequirements";
            this.txtSunRequirements.Size = new System.Drawing.Size(118, 20);
            this.txtSunRequirements.TabIndex = 42;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(394, 257);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(94, 13);
            this.label16.TabIndex = 41;
            this.label16.Text = "Sun Requirements";
            // 
            // txtSeasonToPlant
            // 
            this.txtSeasonToPlant.Location = new System.Drawing.Point(512, 280);
            this.txtSeasonToPlant.Name = "txtSeasonToPlant";
            this.txtSeasonToPlant.Size = new System.Drawing.Size(118, 20);
            this.txtSeasonToPlant.TabIndex = 44;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(394, 283);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(81, 13);
            this.label17.TabIndex = 43;
            this.label17.Text = "Season to plant";
            // 
            // txtSeedCatalogueDetails
            // 
            this.txtSeedCatalogueDetails.Location = new System.Drawing.Point(775, 276);
            this.txtSeedCatalogueDetails.Name = "txtSeedCatalogueDetails";
            this.txtSeedCatalogueDetails.Size = new System.Drawing.Size(237, 20);
            this.txtSeedCatalogueDetails.TabIndex = 46;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(648, 279);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(118, 13);
            this.label18.TabIndex = 45;
            this.label18.Text = "Seed Catalogue Details";
            // 
            // ofd
            // 
            this.ofd.FileName = "openFileDialog1";
            // 
            // txtType
            // 
            this.txtType.Location = new System.Drawing.Point(107, 144);
            this.txtType.Name = "txtType";
            this.txtType.Size = new System.Drawing.Size(221, 20);
            this.txtType.TabIndex = 47;
            // 
            // btnZoom1
            // 
            this.btnZoom1.Location = new System.Drawing.Point(54, 395);
            this.btnZoom1.Name = "btnZoom1";
            this.btnZoom1.Size = new System.Drawing.Size(75, 23);
            this.btnZoom1.TabIndex = 48;
            this.btnZoom1.Text = "Zoom";
            this.btnZoom1.UseVisualStyleBackColor = true;
            this.btnZoom1.Click += new System.EventHandler(this.btnZoom1_Click);
            // 
            // btnZoom2
            // 
            this.btnZoom2.Location = new System.Drawing.Point(419, 397);
            this.btnZoom2.Name = "btnZoom2";
            this.btnZoom2.Size = new System.Drawing.Size(75, 23);
            this.btnZoom2.TabIndex = 49;
            this.btnZoom2.Text = "Zoom";
            this.btnZoom2.UseVisualStyleBackColor = true;
            this.btnZoom2.Click += new System.EventHandler(this.btnZoom2_Click);
            // 
            // btnZoom3
            // 
            this.btnZoom3.Location = new System.Drawing.Point(781, 395);
            this.btnZoom3.Name = "btnZoom3";
            this.btnZoom3.Size = new System.Drawing.Size(75, 23);
            this.btnZoom3.TabIndex = 50;
            this.btnZoom3.Text = "Zoom";
            this.btnZoom3.UseVisualStyleBackColor = true;
            this.btnZoom3.Click += new System.EventHandler(this.btnZoom3_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.printScreenToolStripMenuItem,
            this.plantIdentificationWebsiteToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1154, 24);
            this.menuStrip1.TabIndex = 51;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // printScreenToolStripMenuItem
            // 
            this.printScreenToolStripMenuItem.Name = "printScreenToolStripMenuItem";
            this.printScreenToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            this.printScreenToolStripMenuItem.Text = "Print Screen";
            this.printScreenToolStripMenuItem.Click += new System.EventHandler(this.printScreenToolStripMenuItem_Click);
            // 
            // plantIdentificationWebsiteToolStripMenuItem
            // 
            this.plantIdentificationWebsiteToolStripMenuItem.Name = "plantIdentificationWebsiteToolStripMenuItem";
            this.plantIdentificationWebsiteToolStripMenuItem.Size = new System.Drawing.Size(164, 20);
            this.plantIdentificationWebsiteToolStripMenuItem.Text = "Plant Identification Website";
            this.plantIdentificationWebsiteToolStripMenuItem.Click += new System.EventHandler(this.plantIdentificationWebsiteToolStripMenuItem_Click);
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(995, 24);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(54, 26);
            this.btnRefresh.TabIndex = 54;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // txtSearchWord
            // 
            this.txtSearchWord.Location = new System.Drawing.Point(932, 28);
            this.txtSearchWord.Name = "txtSearchWord";
            this.txtSearchWord.Size = new System.Drawing.Size(46, 20);
            this.txtSearchWord.TabIndex = 53;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(843, 31);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(70, 13);
            this.label19.TabIndex = 52;
            this.label19.Text = "Search Word";
            // 
            // btnTryIdentify
            // 
            this.btnTryIdentify.Location = new System.Drawing.Point(345, 31);
            this.btnTryIdentify.Name = "btnTryIdentify";
            this.btnTryIdentify.Size = new System.Drawing.Size(130, 79);
            this.btnTryIdentify.TabIndex = 55;
            this.btnTryIdentify.Text = "No Web SIte nominated to identify Plants";
            this.btnTryIdentify.UseVisualStyleBackColor = true;
            this.btnTryIdentify.Click += new System.EventHandler(this.btnTryIdentify_Click);
            // 
            // lstPlants
            // 
            this.lstPlants.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colType,
            this.colPlantId,
            this.colPlant});
            this.lstPlants.Location = new System.Drawing.Point(703, 54);
            this.lstPlants.Name = "lstPlants";
            this.lstPlants.Size = new System.Drawing.Size(406, 216);
            this.lstPlants.TabIndex = 56;
            this.lstPlants.UseCompatibleStateImageBehavior = false;
            this.lstPlants.View = System.Windows.Forms.View.Details;
            this.lstPlants.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.lstPlants_ItemMouseHover);
            this.lstPlants.SelectedIndexChanged += new System.EventHandler(this.lstPlants_SelectedIndexChanged_1);
            this.lstPlants.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstPlants_MouseDown);
            this.lstPlants.MouseEnter += new System.EventHandler(this.lstPlants_MouseEnter);
            this.lstPlants.MouseLeave += new System.EventHandler(this.lstPlants_MouseLeave);
            this.lstPlants.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstPlants_MouseMove);
            // 
            // colType
            // 
            this.colType.Text = "Type";
            this.colType.Width = 87;
            // 
            // colPlantId
            // 
            this.colPlantId.Text = "PlantId";
            this.colPlantId.Width = 55;
            // 
            // colPlant
            // 
            this.colPlant.Text = "Plant Name";
            this.colPlant.Width = 182;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(181, 378);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(321, 13);
            this.label21.TabIndex = 80;
            this.label21.Text = "Left click on image below to perform maintenance other than Drop.";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(520, 378);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(258, 13);
            this.label22.TabIndex = 79;
            this.label22.Text = "Image below can be maintained using Drag and Drop";
            // 
            // picHover
            // 
            this.picHover.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picHover.Location = new System.Drawing.Point(494, 40);
            this.picHover.Name = "picHover";
            this.picHover.Size = new System.Drawing.Size(187, 123);
            this.picHover.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHover.TabIndex = 81;
            this.picHover.TabStop = false;
            this.picHover.Visible = false;
            // 
            // frmPlantDtls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1154, 722);
            this.Controls.Add(this.picHover);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.lstPlants);
            this.Controls.Add(this.btnTryIdentify);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.txtSearchWord);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.btnZoom3);
            this.Controls.Add(this.btnZoom2);
            this.Controls.Add(this.btnZoom1);
            this.Controls.Add(this.txtType);
            this.Controls.Add(this.txtSeedCatalogueDetails);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtSeasonToPlant);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtSunRequirements);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.btnSaveExit);
            this.Controls.Add(this.picOther);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btnGoTo);
            this.Controls.Add(this.txtWebSite);
            this.Controls.Add(this.txtWhereFrom);
            this.Controls.Add(this.txtWidth);
            this.Controls.Add(this.txtHeight);
            this.Controls.Add(this.txtOngoingCare);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.txtBotanicalName);
            this.Controls.Add(this.txtCommonName);
            this.Controls.Add(this.txtPlantId);
            this.Controls.Add(this.picBack);
            this.Controls.Add(this.picFront);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmPlantDtls";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Plant Maintenance";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPlantDtls_FormClosing);
            this.Load += new System.EventHandler(this.frmPlantDtls_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picFront)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOther)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHover)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PictureBox picFront;
        private System.Windows.Forms.PictureBox picBack;
        private System.Windows.Forms.TextBox txtPlantId;
        private System.Windows.Forms.TextBox txtCommonName;
        private System.Windows.Forms.TextBox txtBotanicalName;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtOngoingCare;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.TextBox txtWhereFrom;
        private System.Windows.Forms.TextBox txtWebSite;
        private System.Windows.Forms.Button btnGoTo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox picOther;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnSaveExit;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtSunRequirements;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtSeasonToPlant;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtSeedCatalogueDetails;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.OpenFileDialog ofd;
        private System.Windows.Forms.TextBox txtType;
        private System.Windows.Forms.Button btnZoom1;
        private System.Windows.Forms.Button btnZoom2;
        private System.Windows.Forms.Button btnZoom3;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printScreenToolStripMenuItem;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.TextBox txtSearchWord;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btnTryIdentify;
        private System.Windows.Forms.ToolStripMenuItem plantIdentificationWebsiteToolStripMenuItem;
        private System.Windows.Forms.ListView lstPlants;
        private System.Windows.Forms.ColumnHeader colType;
        private System.Windows.Forms.ColumnHeader colPlantId;
        private System.Windows.Forms.ColumnHeader colPlant;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.PictureBox picHover;
    }
}
