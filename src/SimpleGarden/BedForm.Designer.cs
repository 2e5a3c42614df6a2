namespace SimpleGarden
{
    partial class BedForm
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
            this.btnClone = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBedId = new System.Windows.Forms.TextBox();
            this.picBed1 = new System.Windows.Forms.PictureBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnAssociation = new System.Windows.Forms.Button();
            this.lstExistingBeds = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCloneFrom = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtType = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSize = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSoilType = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtWatering = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtShape = new System.Windows.Forms.TextBox();
            this.picBed2 = new System.Windows.Forms.PictureBox();
            this.picBed3 = new System.Windows.Forms.PictureBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSaveExit = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtDefaultPictureNo = new System.Windows.Forms.TextBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txtPropertyName = new System.Windows.Forms.TextBox();
            this.txtPropertyId = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnZoom1 = new System.Windows.Forms.Button();
            this.btnZoom2 = new System.Windows.Forms.Button();
            this.btnZoom3 = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.btnZoom6 = new System.Windows.Forms.Button();
            this.btnZoom5 = new System.Windows.Forms.Button();
            this.btnZoom4 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.picBed6 = new System.Windows.Forms.PictureBox();
            this.picBed5 = new System.Windows.Forms.PictureBox();
            this.picBed4 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBed1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBed2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBed3)).BeginInit();
            this.menuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBed6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBed5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBed4)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClone
            // 
            this.btnClone.Location = new System.Drawing.Point(337, 54);
            this.btnClone.Name = "btnClone";
            this.btnClone.Size = new System.Drawing.Size(104, 26);
            this.btnClone.TabIndex = 36;
            this.btnClone.Text = "Clone Bed From";
            this.btnClone.UseVisualStyleBackColor = true;
            this.btnClone.Click += new System.EventHandler(this.btnClone_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 13);
            this.label4.TabIndex = 35;
            this.label4.Text = "Garden Bed ID";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // txtBedId
            // 
            this.txtBedId.Location = new System.Drawing.Point(114, 58);
            this.txtBedId.Name = "txtBedId";
            this.txtBedId.Size = new System.Drawing.Size(209, 20);
            this.txtBedId.TabIndex = 34;
            this.txtBedId.TextChanged += new System.EventHandler(this.txtBedId_TextChanged);
            this.txtBedId.Leave += new System.EventHandler(this.txtBedId_Leave);
            // 
            // picBed1
            // 
            this.picBed1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBed1.Location = new System.Drawing.Point(21, 362);
            this.picBed1.Name = "picBed1";
            this.picBed1.Size = new System.Drawing.Size(253, 156);
            this.picBed1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBed1.TabIndex = 37;
            this.picBed1.TabStop = false;
            this.picBed1.Click += new System.EventHandler(this.picBed1_Click);
            this.picBed1.DragDrop += new System.Windows.Forms.DragEventHandler(this.picBed1_DragDrop);
            this.picBed1.DragOver += new System.Windows.Forms.DragEventHandler(this.picBed1_DragOver);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(17, 714);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 26);
            this.btnSave.TabIndex = 38;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnAssociation
            // 
            this.btnAssociation.Location = new System.Drawing.Point(384, 716);
            this.btnAssociation.Name = "btnAssociation";
            this.btnAssociation.Size = new System.Drawing.Size(186, 23);
            this.btnAssociation.TabIndex = 39;
            this.btnAssociation.Text = "Bed/Plant Association";
            this.btnAssociation.UseVisualStyleBackColor = true;
            this.btnAssociation.Click += new System.EventHandler(this.btnAssociation_Click);
            // 
            // lstExistingBeds
            // 
            this.lstExistingBeds.FormattingEnabled = true;
            this.lstExistingBeds.Location = new System.Drawing.Point(584, 87);
            this.lstExistingBeds.Name = "lstExistingBeds";
            this.lstExistingBeds.Size = new System.Drawing.Size(192, 186);
            this.lstExistingBeds.TabIndex = 40;
            this.lstExistingBeds.SelectedIndexChanged += new System.EventHandler(this.lstExistingBeds_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(688, 71);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 41;
            this.label1.Text = "Existing Beds";
            // 
            // txtCloneFrom
            // 
            this.txtCloneFrom.Enabled = false;
            this.txtCloneFrom.Location = new System.Drawing.Point(447, 58);
            this.txtCloneFrom.Name = "txtCloneFrom";
            this.txtCloneFrom.Size = new System.Drawing.Size(209, 20);
            this.txtCloneFrom.TabIndex = 42;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 149);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 44;
            this.label2.Text = "Type";
            // 
            // txtType
            // 
            this.txtType.Location = new System.Drawing.Point(113, 143);
            this.txtType.Name = "txtType";
            this.txtType.Size = new System.Drawing.Size(209, 20);
            this.txtType.TabIndex = 43;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 227);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 13);
            this.label3.TabIndex = 46;
            this.label3.Text = "Size";
            // 
            // txtSize
            // 
            this.txtSize.Location = new System.Drawing.Point(113, 221);
            this.txtSize.Name = "txtSize";
            this.txtSize.Size = new System.Drawing.Size(209, 20);
            this.txtSize.TabIndex = 45;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 201);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 48;
            this.label5.Text = "Location";
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(113, 195);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(209, 20);
            this.txtLocation.TabIndex = 47;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 175);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 13);
            this.label6.TabIndex = 50;
            this.label6.Text = "Soil Type";
            // 
            // txtSoilType
            // 
            this.txtSoilType.Location = new System.Drawing.Point(113, 169);
            this.txtSoilType.Name = "txtSoilType";
            this.txtSoilType.Size = new System.Drawing.Size(209, 20);
            this.txtSoilType.TabIndex = 49;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 279);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 13);
            this.label7.TabIndex = 52;
            this.label7.Text = "Watering";
            // 
            // txtWatering
            // 
            this.txtWatering.Location = new System.Drawing.Point(113, 273);
            this.txtWatering.Name = "txtWatering";
            this.txtWatering.Size = new System.Drawing.Size(209, 20);
            this.txtWatering.TabIndex = 51;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 253);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 13);
            this.label8.TabIndex = 54;
            this.label8.Text = "Shape";
            // 
            // txtShape
            // 
            this.txtShape.Location = new System.Drawing.Point(113, 247);
            this.txtShape.Name = "txtShape";
            this.txtShape.Size = new System.Drawing.Size(209, 20);
            this.txtShape.TabIndex = 53;
            // 
            // picBed2
            // 
            this.picBed2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBed2.Location = new System.Drawing.Point(290, 361);
            this.picBed2.Name = "picBed2";
            this.picBed2.Size = new System.Drawing.Size(253, 156);
            this.picBed2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBed2.TabIndex = 55;
            this.picBed2.TabStop = false;
            this.picBed2.Click += new System.EventHandler(this.picBed2_Click);
            this.picBed2.DragDrop += new System.Windows.Forms.DragEventHandler(this.picBed2_DragDrop);
            this.picBed2.DragOver += new System.Windows.Forms.DragEventHandler(this.picBed2_DragOver);
            // 
            // picBed3
            // 
            this.picBed3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBed3.Location = new System.Drawing.Point(558, 361);
            this.picBed3.Name = "picBed3";
            this.picBed3.Size = new System.Drawing.Size(253, 156);
            this.picBed3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBed3.TabIndex = 56;
            this.picBed3.TabStop = false;
            this.picBed3.Click += new System.EventHandler(this.picBed3_Click);
            this.picBed3.DragDrop += new System.Windows.Forms.DragEventHandler(this.picBed3_DragDrop);
            this.picBed3.DragOver += new System.Windows.Forms.DragEventHandler(this.picBed3_DragOver);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(204, 714);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 26);
            this.btnDelete.TabIndex = 58;
            this.btnDelete.Text = "Delete Bed";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // ofd
            // 
            this.ofd.FileName = "openFileDialog1";
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(290, 714);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(80, 26);
            this.btnClear.TabIndex = 59;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSaveExit
            // 
            this.btnSaveExit.Location = new System.Drawing.Point(103, 714);
            this.btnSaveExit.Name = "btnSaveExit";
            this.btnSaveExit.Size = new System.Drawing.Size(95, 26);
            this.btnSaveExit.TabIndex = 60;
            this.btnSaveExit.Text = "Save and Exit";
            this.btnSaveExit.UseVisualStyleBackColor = true;
            this.btnSaveExit.Click += new System.EventHandler(this.btnSaveExit_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(116, 339);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(19, 20);
            this.label10.TabIndex = 61;
            this.label10.Text = "1";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(405, 338);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(19, 20);
            this.label11.TabIndex = 62;
            this.label11.Text = "2";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(674, 338);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(19, 20);
            this.label12.TabIndex = 63;
            this.label12.Text = "3";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 305);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(94, 13);
            this.label13.TabIndex = 65;
            this.label13.Text = "Default Picture No";
            // 
            // txtDefaultPictureNo
            // 
            this.txtDefaultPictureNo.Location = new System.Drawing.Point(113, 299);
            this.txtDefaultPictureNo.Name = "txtDefaultPictureNo";
            this.txtDefaultPictureNo.Size = new System.Drawing.Size(29, 20);
            this.txtDefaultPictureNo.TabIndex = 64;
            this.txtDefaultPictureNo.TextChanged += new System.EventHandler(this.txtDefaultPictureNo_TextChanged);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(678, 714);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(80, 26);
            this.btnExit.TabIndex = 66;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click_1);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 87);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 13);
            this.label14.TabIndex = 68;
            this.label14.Text = "Description";
            this.label14.Click += new System.EventHandler(this.label14_Click);
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(113, 84);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(454, 53);
            this.txtDescription.TabIndex = 67;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(0, 24);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(823, 24);
            this.menuStrip1.TabIndex = 69;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // menuStrip2
            // 
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.printScreenToolStripMenuItem});
            this.menuStrip2.Location = new System.Drawing.Point(0, 0);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.Size = new System.Drawing.Size(823, 24);
            this.menuStrip2.TabIndex = 70;
            this.menuStrip2.Text = "menuStrip2";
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
            // txtPropertyName
            // 
            this.txtPropertyName.Enabled = false;
            this.txtPropertyName.Location = new System.Drawing.Point(125, 28);
            this.txtPropertyName.Name = "txtPropertyName";
            this.txtPropertyName.Size = new System.Drawing.Size(432, 20);
            this.txtPropertyName.TabIndex = 73;
            // 
            // txtPropertyId
            // 
            this.txtPropertyId.Enabled = false;
            this.txtPropertyId.Location = new System.Drawing.Point(102, 28);
            this.txtPropertyId.Name = "txtPropertyId";
            this.txtPropertyId.Size = new System.Drawing.Size(17, 20);
            this.txtPropertyId.TabIndex = 72;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(13, 31);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(58, 13);
            this.label15.TabIndex = 71;
            this.label15.Text = "Property Id";
            // 
            // btnZoom1
            // 
            this.btnZoom1.Location = new System.Drawing.Point(21, 341);
            this.btnZoom1.Name = "btnZoom1";
            this.btnZoom1.Size = new System.Drawing.Size(51, 19);
            this.btnZoom1.TabIndex = 74;
            this.btnZoom1.Text = "Zoom";
            this.btnZoom1.UseVisualStyleBackColor = true;
            this.btnZoom1.Click += new System.EventHandler(this.btnZoom1_Click);
            // 
            // btnZoom2
            // 
            this.btnZoom2.Location = new System.Drawing.Point(290, 339);
            this.btnZoom2.Name = "btnZoom2";
            this.btnZoom2.Size = new System.Drawing.Size(51, 19);
            this.btnZoom2.TabIndex = 75;
            this.btnZoom2.Text = "Zoom";
            this.btnZoom2.UseVisualStyleBackColor = true;
            this.btnZoom2.Click += new System.EventHandler(this.btnZoom2_Click);
            // 
            // btnZoom3
            // 
            this.btnZoom3.Location = new System.Drawing.Point(558, 339);
            this.btnZoom3.Name = "btnZoom3";
            this.btnZoom3.Size = new System.Drawing.Size(51, 19);
            this.btnZoom3.TabIndex = 76;
            this.btnZoom3.Text = "Zoom";
            this.btnZoom3.UseVisualStyleBackColor = true;
            this.btnZoom3.Click += new System.EventHandler(this.btnZoom3_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(246, 308);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(321, 13);
            this.label17.TabIndex = 80;
            this.label17.Text = "Left click on image below to perform maintenance other than Drop.";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(283, 321);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(258, 13);
            this.label18.TabIndex = 79;
            this.label18.Text = "Image below can be maintained using Drag and Drop";
            // 
            // btnZoom6
            // 
            this.btnZoom6.Location = new System.Drawing.Point(562, 529);
            this.btnZoom6.Name = "btnZoom6";
            this.btnZoom6.Size = new System.Drawing.Size(51, 19);
            this.btnZoom6.TabIndex = 89;
            this.btnZoom6.Text = "Zoom";
            this.btnZoom6.UseVisualStyleBackColor = true;
            this.btnZoom6.Click += new System.EventHandler(this.btnZoom6_Click);
            // 
            // btnZoom5
            // 
            this.btnZoom5.Location = new System.Drawing.Point(294, 529);
            this.btnZoom5.Name = "btnZoom5";
            this.btnZoom5.Size = new System.Drawing.Size(51, 19);
            this.btnZoom5.TabIndex = 88;
            this.btnZoom5.Text = "Zoom";
            this.btnZoom5.UseVisualStyleBackColor = true;
            this.btnZoom5.Click += new System.EventHandler(this.btnZoom5_Click);
            // 
            // btnZoom4
            // 
            this.btnZoom4.Location = new System.Drawing.Point(25, 531);
            this.btnZoom4.Name = "btnZoom4";
            this.btnZoom4.Size = new System.Drawing.Size(51, 19);
            this.btnZoom4.TabIndex = 87;
            this.btnZoom4.Text = "Zoom";
            this.btnZoom4.UseVisualStyleBackColor = true;
            this.btnZoom4.Click += new System.EventHandler(this.btnZoom4_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(678, 528);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(19, 20);
            this.label9.TabIndex = 86;
            this.label9.Text = "6";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(409, 528);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(19, 20);
            this.label16.TabIndex = 85;
            this.label16.Text = "5";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(120, 529);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(19, 20);
            this.label19.TabIndex = 84;
            this.label19.Text = "4";
            // 
            // picBed6
            // 
            this.picBed6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBed6.Location = new System.Drawing.Point(562, 551);
            this.picBed6.Name = "picBed6";
            this.picBed6.Size = new System.Drawing.Size(253, 156);
            this.picBed6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBed6.TabIndex = 83;
            this.picBed6.TabStop = false;
            this.picBed6.Click += new System.EventHandler(this.picBed6_Click);
            this.picBed6.DragDrop += new System.Windows.Forms.DragEventHandler(this.picBed6_DragDrop);
            this.picBed6.DragOver += new System.Windows.Forms.DragEventHandler(this.picBed6_DragOver);
            // 
            // picBed5
            // 
            this.picBed5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBed5.Location = new System.Drawing.Point(294, 551);
            this.picBed5.Name = "picBed5";
            this.picBed5.Size = new System.Drawing.Size(253, 156);
            this.picBed5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBed5.TabIndex = 82;
            this.picBed5.TabStop = false;
            this.picBed5.Click += new System.EventHandler(this.picBed5_Click);
            this.picBed5.DragDrop += new System.Windows.Forms.DragEventHandler(this.picBed5_DragDrop);
            this.picBed5.DragOver += new System.Windows.Forms.DragEventHandler(this.picBed5_DragOver);
            // 
            // picBed4
            // 
            this.picBed4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBed4.Location = new System.Drawing.Point(25, 552);
            this.picBed4.Name = "picBed4";
            this.picBed4.Size = new System.Drawing.Size(253, 156);
            this.picBed4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBed4.TabIndex = 81;
            this.picBed4.TabStop = false;
            this.picBed4.Click += new System.EventHandler(this.picBed4_Click);
            this.picBed4.DragDrop += new System.Windows.Forms.DragEventHandler(this.picBed4_DragDrop);
            this.picBed4.DragOver += new System.Windows.Forms.DragEventHandler(this.picBed4_DragOver);
            // 
            // BedForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 744);
            this.Controls.Add(this.btnZoom6);
            this.Controls.Add(this.btnZoom5);
            this.Controls.Add(this.btnZoom4);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.picBed6);
            this.Controls.Add(this.picBed5);
            this.Controls.Add(this.picBed4);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.btnZoom3);
            this.Controls.Add(this.btnZoom2);
            this.Controls.Add(this.btnZoom1);
            this.Controls.Add(this.txtPropertyName);
            this.Controls.Add(this.txtPropertyId);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtDefaultPictureNo);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnSaveExit);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.picBed3);
            this.Controls.Add(this.picBed2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtShape);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtWatering);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtSoilType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSize);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtType);
            this.Controls.Add(this.txtCloneFrom);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lstExistingBeds);
            this.Controls.Add(this.btnAssociation);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.picBed1);
            this.Controls.Add(this.btnClone);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtBedId);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.menuStrip2);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "BedForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BedForm";
            this.Load += new System.EventHandler(this.BedForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBed1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBed2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBed3)).EndInit();
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBed6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBed5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBed4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnClone;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBedId;
        private System.Windows.Forms.PictureBox picBed1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnAssociation;
        private System.Windows.Forms.ListBox lstExistingBeds;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCloneFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSize;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSoilType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtWatering;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtShape;
        private System.Windows.Forms.PictureBox picBed2;
        private System.Windows.Forms.PictureBox picBed3;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.OpenFileDialog ofd;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSaveExit;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtDefaultPictureNo;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.MenuStrip menuStrip2;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printScreenToolStripMenuItem;
        private System.Windows.Forms.TextBox txtPropertyName;
        private System.Windows.Forms.TextBox txtPropertyId;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnZoom1;
        private System.Windows.Forms.Button btnZoom2;
        private System.Windows.Forms.Button btnZoom3;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnZoom6;
        private System.Windows.Forms.Button btnZoom5;
        private System.Windows.Forms.Button btnZoom4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.PictureBox picBed6;
        private System.Windows.Forms.PictureBox picBed5;
        private System.Windows.Forms.PictureBox picBed4;
    }
}
