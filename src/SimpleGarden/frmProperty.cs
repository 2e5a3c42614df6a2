/*
 * Maintains property records in a SQLite Properties table through a Windows form. A combo box
 * lists every row, and picking one fills the text boxes and picture. The buttons add, save or
 * delete records. The id in txtId ties the steps together, since saving, picture storage, display
 * and deletion all key their queries on it. Add only proposes the next id; the row is written when
 * Update runs SaveProperty, which inserts or updates and then stores the picture as JPEG bytes. A
 * dropped picture stays on screen only until the next save stores it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Data.SQLite;
using System.Drawing.Imaging;
using System.IO;
using System.Drawing;

namespace SimpleGarden
{
	public class frmProperty : Form
	{
		private System.ComponentModel.IContainer components;
		private Label label1;
		private TextBox txtAddress;
		private ComboBox cboProperty;
		private Label label2;
		private Label label4;
		private TextBox txtSuburb;
		private TextBox txtOther;
		private Label label3;
		private Button btnAdd;
		private Button btnUpdate;
		private Button btnDelete;
		private Button btnExit;
		private PictureBox picProperty;
		private OpenFileDialog ofd1;
		private Label lblId;
		private TextBox txtId;
		private Label label5;
		private Label label6;
		public static string WildCard = "*.*";

		/// <summary>
		/// Highest existing id plus one, set by btnAdd_Click; it keeps its value between clicks.
		/// </summary>
		public int NextPropertyId;
		public frmProperty()
		{
			this.InitializeComponent();
		}

		private void btnLoadPicture_Click(object sender, EventArgs e)
		{
			{
				ofd1.FileName = "";
				if (ofd1.ShowDialog() == DialogResult.OK)
				{
					Image image = ByteToImage(File.ReadAllBytes(ofd1.FileName));
					// The image is passed by ref, so RotateImage can swap in a different Image.
					// picProperty shows whatever comes back.
					GeneralModules.RotateImage(ref image);
					picProperty.Image = image;
					// The picture is written straight away against the id in txtId, without
					// waiting for Update.
					this.AddPropertyPicture(picProperty.Image);
				}
			}
		}

		/// <summary>
		/// This only changes the screen. The stored picture changes only when AddPropertyPicture runs.
		/// </summary>
		private void btnClearPicture_Click(object sender, EventArgs e)
		{
			picProperty.Image = null;
			picProperty.BackgroundImage = null;
			picProperty.InitialImage = null;
		}

		/// <summary>
		/// The stream is not disposed here; GDI+ needs the stream behind an image made this way to
		/// stay readable while the image is in use.
		/// </summary>
		private Image ByteToImage(byte[] toConvert)
		{
			MemoryStream ms = new MemoryStream(toConvert);
			return Image.FromStream(ms);
		}

		/// <summary>
		/// Re-encodes the image as JPEG whatever its source format; a null image gives null instead
		/// of bytes.
		/// </summary>
		private byte[] Image2Byte(Image imageToconvert)
		{
			{
				if (imageToconvert != null)
				{
					MemoryStream ms = new MemoryStream();
					imageToconvert.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
					return ms.ToArray();
				}
			}

			return null;
		}

		private void btnUpdate_Click(object sender, EventArgs e)
		{
			// The id is set only by btnAdd_Click or by picking a property from the list, so an
			// empty id means neither has happened.
			if (txtId.Text.Trim() != "")
			{
				SaveProperty();
				ClearScreenContents();
			}
			else
			{
				MessageBox.Show(" New Property button has not been clicked or Property has not been looked up");
			}
		}

		/// <summary>
		/// Resets the form after a save or delete and reloads the combo box so added, changed or
		/// removed rows show at once.
		/// </summary>
		private void ClearScreenContents()
		{
			txtId.Text = "";
			txtAddress.Text = "";
			txtSuburb.Text = "";
			txtOther.Text = "";
			picProperty.Image = null;
			cboProperty.Text = "";
			this.ShowUpdatedPropertyList();
		}

		/// <summary>
		/// Each entry is id, address and suburb joined by spaces, e.g. id 3, address "5 High St",
		/// suburb "Ryde" gives "3 5 High St Ryde"; cboProperty_SelectedIndexChanged relies on the
		/// id coming first.
		/// </summary>
		private void ShowUpdatedPropertyList()
		{
			{
				System.Data.SQLite.SQLiteDataReader reader;

				SQLiteCommand sqlCmd = DataBase.con.CreateCommand();
				sqlCmd.CommandText = "SELECT * FROM Properties";
				reader = sqlCmd.ExecuteReader();

				string propertyId;
				string address;
				string suburb;
				this.cboProperty.Items.Clear();
				while (reader.Read())
				{
					propertyId = reader["PropertyId"].ToString();

					address = reader["Address"].ToString();
					suburb = reader["Suburb"].ToString();

					cboProperty.Items.Add(propertyId + ' ' + address + ' ' + suburb);
				}

				reader.Close();
				sqlCmd.Dispose();
			}
		}

		/// <summary>
		/// Inserts the row when no row has this id, otherwise updates it, then stores the picture
		/// box image; the picture goes last because its UPDATE needs the row to exist.
		/// </summary>
		private void SaveProperty()
		{
			// Apostrophes are turned into backticks in the text boxes themselves, so the screen
			// shows the changed text too.
			txtAddress.Text = txtAddress.Text.Replace("'", "`");
			txtSuburb.Text = txtSuburb.Text.Replace("'", "`");
			txtOther.Text = txtOther.Text.Replace("'", "`");

			//Check if record exists, if not we need to add
			SQLiteCommand countCmd = DataBase.con.CreateCommand();
			// int.Parse throws a FormatException if txtId holds anything but a whole number,
			// before anything is written.
			countCmd.CommandText = "SELECT count(*) FROM Properties where PropertyId = " + int.Parse(txtId.Text.Trim());
			int checkExists = System.Convert.ToInt32(countCmd.ExecuteScalar());
			if (checkExists == 0)
			{
				SQLiteCommand cmd;
				cmd = new SQLiteCommand("Insert INTO Properties (PropertyId, Address, Suburb, Other)  VALUES (@PropertyId, @Address, @Suburb, @Other)", DataBase.con);
				cmd.Parameters.AddWithValue("@PropertyId", int.Parse(txtId.Text.Trim()));
				cmd.Parameters.AddWithValue("@Address", txtAddress.Text);
				cmd.Parameters.AddWithValue("@Suburb", txtSuburb.Text);
				cmd.Parameters.AddWithValue("@Other", txtOther.Text);

				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (Exception)
				{
					// Both commands are disposed before the exception is rethrown to the caller.
					cmd.Dispose();
					countCmd.Dispose();
					throw;
				}

				cmd.Dispose();
			}
			else
			{
				SQLiteCommand cmd;
				cmd = new SQLiteCommand("Update Properties set PropertyId = @PropertyId,  Address = @Address ,  Suburb = @Suburb ,  Other = @Other where PropertyId = @PropertyId", DataBase.con);
				cmd.Parameters.AddWithValue("@PropertyId", int.Parse(txtId.Text.Trim()));
				// The update trims the text fields, while the insert above stores them as typed.
				cmd.Parameters.AddWithValue("@Address", txtAddress.Text.Trim());
				cmd.Parameters.AddWithValue("@Suburb", txtSuburb.Text.Trim());
				cmd.Parameters.AddWithValue("@Other", txtOther.Text.Trim());

				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (Exception)
				{
					cmd.Dispose();
					countCmd.Dispose();
					throw;
				}

				cmd.Dispose();
			}
			countCmd.Dispose();
			this.AddPropertyPicture(picProperty.Image);
		}

		/// <summary>
		/// Reads ids in descending order and keeps only the first, the highest; e.g. a highest id
		/// of 7 gives 8. With an empty table the loop never runs and the field's previous value is
		/// used, 0 on the first click, giving 1.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			System.Data.SQLite.SQLiteDataReader reader;

			SQLiteCommand sqlCmd = DataBase.con.CreateCommand();
			sqlCmd.CommandText = "SELECT PropertyId FROM Properties Order By PropertyId Desc";
			reader = sqlCmd.ExecuteReader();

			while (reader.Read())
			{
				this.NextPropertyId = int.Parse(reader["PropertyId"].ToString());
				break;
			}

			reader.Close();
			sqlCmd.Dispose();
			this.NextPropertyId = this.NextPropertyId + 1;
			txtId.Text = this.NextPropertyId.ToString();
			// Moves focus to the next control in tab order so typing can start in the address box.
			SendKeys.Send("{TAB}");
		}

		/// <summary>
		/// Stores the image as a JPEG blob in the Picture column of the row whose id is in txtId;
		/// errors are shown rather than thrown, so callers carry on.
		/// </summary>
		private void AddPropertyPicture(Image passImage)
		{
			byte[] bytePassPicture = Image2Byte(passImage);

			string updateSql = "Update Properties set Picture = @0 where PropertyId = @PropertyId";
			SQLiteParameter param = new SQLiteParameter("@0", DbType.Binary);
			param.Value = bytePassPicture;
			SQLiteCommand cmd = new SQLiteCommand(updateSql, DataBase.con);
			cmd.Parameters.Add(param);
			cmd.Parameters.AddWithValue("@PropertyId", txtId.Text);
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error detected adding new bed picture. Error = " + ex.Message);
			}

			cmd.Dispose();
		}

		private void cboProperty_SelectedIndexChanged(object sender, EventArgs e)
		{
			int intPos = cboProperty.SelectedIndex;

			// Guards against a SelectedIndex of -1, which occurs when nothing is selected, for
			// example after Items.Clear.
			if (intPos <= cboProperty.Items.Count - 1 && intPos > -1)
			{
				string passProperty = cboProperty.Items[intPos].ToString();
				// Only the leading id is needed; the remaining fields are reloaded from the
				// database.
				string[] parts = passProperty.Split(' ');

				txtId.Text = parts[0];
				this.DisplayProperty();
			}
		}
		/// <summary>
		/// Fills the text boxes from the row matching txtId; if no row matches, the boxes and
		/// picture keep their previous contents.
		/// </summary>
		private void DisplayProperty()
		{
			SQLiteCommand sqlCmd = DataBase.con.CreateCommand();
			sqlCmd.CommandText = "SELECT * FROM Properties where PropertyId = @PropertyId";
			sqlCmd.Parameters.AddWithValue("@PropertyId", txtId.Text.Trim());
			SQLiteDataReader reader = sqlCmd.ExecuteReader();
			while (reader.Read())
			{
				txtAddress.Text = reader["Address"].ToString();
				txtSuburb.Text = reader["Suburb"].ToString();
				txtOther.Text = reader["Other"].ToString();
				// The picture is read by a second query rather than from this reader.
				this.LoadImagesToScreen(ref picProperty);
			}
			reader.Close();
			sqlCmd.Dispose();
		}

		/// <summary>
		/// A DBNull, missing or zero-length Picture clears the picture box so a previous property's
		/// image does not linger.
		/// </summary>
		private void LoadImagesToScreen(ref PictureBox passPictureBox)
		{
			//Retrieve image from database
			SQLiteCommand sqlCmd = DataBase.con.CreateCommand();
			sqlCmd.CommandText = "SELECT Picture FROM Properties where PropertyId = @PropertyId";
			sqlCmd.Parameters.AddWithValue("@PropertyId", txtId.Text.Trim());
			object QueryResult = sqlCmd.ExecuteScalar();
			byte[] bytePic = null;
			if (QueryResult == DBNull.Value || QueryResult == null)
				bytePic = null;
			else
				bytePic = (byte[])QueryResult;

			if (!((bytePic == null || bytePic.Length == 0)))
			{
				this.LoadImageFromDb(bytePic, ref passPictureBox);
			}
			else
			{
				passPictureBox.Image = null;
			}

			sqlCmd.Dispose();
		}

		///<summary>
		///Load an image from its stored bytes into a picture box
		///</summary>
		private void LoadImageFromDb(byte[] passBytes, ref PictureBox passImageDestination)
		{
			{
				if (passBytes != null && passBytes.Length != 0)
				{
					passImageDestination.Image = this.ByteToImage(passBytes);
				}
			}
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void frmProperty_Load(object sender, EventArgs e)
		{
			// Drag events on the picture box fire only when AllowDrop is set.
			this.picProperty.AllowDrop = true;
			ShowUpdatedPropertyList();
		}

		/// <summary>
		/// Removes the property, and when it has rows in Beds, first removes its BedPictures,
		/// BedPictureDots and Beds rows. Each delete reports its own failure in a message box, and
		/// the next delete still runs.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (txtId.Text.Trim() != "")
			{
				SQLiteCommand countCmd = DataBase.con.CreateCommand();
				countCmd.CommandText = "SELECT count(*) FROM Beds where PropertyId = @PropertyId";
				countCmd.Parameters.AddWithValue("@PropertyId", txtId.Text);
				int checkExistsItems = System.Convert.ToInt32(countCmd.ExecuteScalar());

				countCmd.Dispose();

				SQLiteCommand deleteCmd = DataBase.con.CreateCommand();
				deleteCmd.Parameters.AddWithValue("@PropertyId", txtId.Text);

				if (checkExistsItems != 0)
				{
					deleteCmd.CommandText = "DELETE FROM BedPictures WHERE (PropertyId = @PropertyId)";

					try
					{
						deleteCmd.ExecuteNonQuery();
					}
					catch (Exception ex)
					{
						MessageBox.Show("Delete failed from Pictures. Error = " + ex.Message);
					}

					deleteCmd.CommandText = "DELETE FROM BedPictureDots WHERE (PropertyId = @PropertyId)";

					try
					{
						deleteCmd.ExecuteNonQuery();
					}
					catch (Exception ex)
					{
						MessageBox.Show("Delete failed from Pictures/Dots. Error = " + ex.Message);
					}

					deleteCmd.CommandText = "DELETE FROM Beds WHERE (PropertyId = @PropertyId)";

					try
					{
						deleteCmd.ExecuteNonQuery();
					}
					catch (Exception ex)
					{
						MessageBox.Show("Delete failed from Bed. Error = " + ex.Message);
					}
				}

				deleteCmd.CommandText = "DELETE FROM Properties WHERE (PropertyId = @PropertyId)";

				try
				{
					deleteCmd.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					MessageBox.Show("Delete failed from Properties. Error = " + ex.Message);
				}

				deleteCmd.Dispose();
				countCmd.Dispose();
			}
			// Runs even when no id was entered, which then only reloads the list.
			this.ClearScreenContents();
		}

		/// <summary>
		/// Only the first dropped file is used; it is shown but not stored until the next save.
		/// </summary>
		private void picProperty_DragDrop(object sender, DragEventArgs e)
		{
			string[] dataDropped = (string[])e.Data.GetData(DataFormats.FileDrop);

			if (dataDropped.Length != 0)
			{
				//copy filenames from parameter
				string strDataDropped = dataDropped[0];

				try
				{
					picProperty.Image = ByteToImage(File.ReadAllBytes(strDataDropped));
				}
				catch (Exception ex)
				{
					//If an error occurs tell us. This way image formating problems can be identified also.
					MessageBox.Show(System.String.Format("Error loading image: {0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Decides on the last three characters of the first file path, e.g. "garden.jpg" gives
		/// "JPG". Any exception, such as data without a file list, refuses the drop.
		/// </summary>
		private void picProperty_DragOver(object sender, DragEventArgs e)
		{
			string Ext = "";

			try
			{
				Ext = ((string[])e.Data.GetData(DataFormats.FileDrop))[0].ToString();
				Ext = Ext.Substring(Ext.Length - 3);
				//if the data(file) being dragged over our image control is
				//not a file - we cannot accept it.
				if ((e.Data.GetDataPresent(DataFormats.FileDrop)) && Ext.ToUpper() == "PNG" || Ext.ToUpper() == "JPG")
				{
					e.Effect = DragDropEffects.Copy;
				}
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}
			catch
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Image maintenance is offered only once a property id is present.
		/// </summary>
		private void picProperty_Click(object sender, EventArgs e)
		{
			if (txtId.Text.Trim() != "")
			{
				frmImageOptions picForm = new frmImageOptions(picProperty);
				picForm.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Forms Designer generated code
		private void InitializeComponent()
		{
			label1 = new Label();
			txtAddress = new TextBox();
			cboProperty = new ComboBox();
			label2 = new Label();
			label4 = new Label();
			txtSuburb = new TextBox();
			txtOther = new TextBox();
			label3 = new Label();
			btnAdd = new Button();
			btnUpdate = new Button();
			btnDelete = new Button();
			btnExit = new Button();
			picProperty = new PictureBox();
			ofd1 = new OpenFileDialog();
			lblId = new Label();
			txtId = new TextBox();
			label5 = new Label();
			label6 = new Label();
			((System.ComponentModel.ISupportInitialize)picProperty).BeginInit();
			SuspendLayout();

            label1.AutoSize = true;
            label1.Location = new Point(11, 48);
            label1.Name = "label1";
            label1.Size = new Size(46, 13);
            label1.TabIndex = 0;
            label1.Text = "Property";
            txtAddress.Location = new Point(102, 76);
            txtAddress.Name = "txtAddress";
            txtAddress.Size = new Size(342, 20);
            txtAddress.TabIndex = 2;
            cboProperty.FormattingEnabled = true;
            cboProperty.Location = new Point(69, 45);
            cboProperty.Name = "cboProperty";
            cboProperty.Size = new Size(509, 21);
            cboProperty.TabIndex = 10;
            cboProperty.SelectedIndexChanged += new EventHandler(cboProperty_SelectedIndexChanged);
            label2.AutoSize = true;
            label2.Location = new Point(11, 72);
            label2.Name = "label2";
            label2.Size = new Size(75, 13);
            label2.TabIndex = 3;
            label2.Text = "Street address";
            label4.AutoSize = true;
            label4.Location = new Point(11, 102);
            label4.Name = "label4";
            label4.Size = new Size(71, 13);
            label4.TabIndex = 7;
            label4.Text = "Suburb/State";
            txtSuburb.Location = new Point(102, 106);
            txtSuburb.Name = "txtSuburb";
            txtSuburb.Size = new Size(251, 20);
            txtSuburb.TabIndex = 3;
            txtOther.Location = new Point(102, 136);
            txtOther.Multiline = true;
            txtOther.Name = "txtOther";
            txtOther.Size = new Size(530, 69);
            txtOther.TabIndex = 4;
            label3.AutoSize = true;
            label3.Location = new Point(11, 138);
            label3.Name = "label3";
            label3.Size = new Size(85, 13);
            label3.TabIndex = 9;
            label3.Text = "Any other details";
            btnAdd.Location = new Point(14, 7);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(221, 32);
            btnAdd.TabIndex = 1;
            btnAdd.Text = "Click this button to add a new property";
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnUpdate.Location = new Point(93, 564);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new Size(102, 23);
            btnUpdate.TabIndex = 7;
            btnUpdate.Text = "Update Property";
            btnUpdate.UseVisualStyleBackColor = true;
            btnUpdate.Click += new EventHandler(btnUpdate_Click);
            btnDelete.Location = new Point(261, 564);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(104, 23);
            btnDelete.TabIndex = 8;
            btnDelete.Text = "Delete Property";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += new EventHandler(btnDelete_Click);
            btnExit.Location = new Point(409, 564);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(104, 23);
            btnExit.TabIndex = 9;
            btnExit.Text = "Exit";
            btnExit.UseVisualStyleBackColor = true;
            btnExit.Click += new EventHandler(btnExit_Click);
            picProperty.BackgroundImageLayout = ImageLayout.Zoom;
            picProperty.BorderStyle = BorderStyle.FixedSingle;
            picProperty.InitialImage = null;
            picProperty.Location = new Point(153, 215);
            picProperty.Name = "picProperty";
            picProperty.Size = new Size(370, 268);
            picProperty.SizeMode = PictureBoxSizeMode.Zoom;
            picProperty.TabIndex = 14;
            picProperty.TabStop = false;
            picProperty.Click += new EventHandler(picProperty_Click);
            picProperty.DragDrop += new DragEventHandler(picProperty_DragDrop);
            picProperty.DragOver += new DragEventHandler(picProperty_DragOver);
            ofd1.FileName = "openFileDialog1";
            lblId.AutoSize = true;
            lblId.Location = new Point(597, 48);
            lblId.Name = "lblId";
            lblId.Size = new Size(16, 13);
            lblId.TabIndex = 18;
            lblId.Text = "Id";
            txtId.Enabled = false;
            txtId.Location = new Point(619, 45);
            txtId.Name = "txtId";
            txtId.Size = new Size(27, 20);
            txtId.TabIndex = 17;
            label5.AutoSize = true;
            label5.Location = new Point(172, 493);
            label5.Name = "label5";
            label5.Size = new Size(323, 13);
            label5.TabIndex = 80;
            label5.Text = "Left click on image above to perform maintenance other than Drop.";
            label6.AutoSize = true;
            label6.Location = new Point(209, 506);
            label6.Name = "label6";
            label6.Size = new Size(260, 13);
            label6.TabIndex = 79;
            label6.Text = "Image above can be maintained using Drag and Drop";
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(677, 604);
            Controls.Add(label5);
            Controls.Add(label6);
            Controls.Add(lblId);
            Controls.Add(txtId);
            Controls.Add(picProperty);
            Controls.Add(btnExit);
            Controls.Add(btnDelete);
            Controls.Add(btnUpdate);
            Controls.Add(btnAdd);
            Controls.Add(label3);
            Controls.Add(txtOther);
            Controls.Add(label4);
            Controls.Add(txtSuburb);
            Controls.Add(label2);
            Controls.Add(cboProperty);
            Controls.Add(txtAddress);
            Controls.Add(label1);
            Name = "frmProperty";
            StartPosition = FormStartPosition.CenterScreen;
            base.Text = "frmProperty";
			base.Load += new EventHandler(frmProperty_Load);
			((System.ComponentModel.ISupportInitialize)picProperty).EndInit();
			ResumeLayout(false);
			PerformLayout();

		}
		#endregion
	}
}
