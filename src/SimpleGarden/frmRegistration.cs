/*
 * Shows a registration dialog that displays a product key and checks a typed registration key
 * against one calculated from it. The caller receives the outcome through the static
 * frmRego.frmRegoReturn, which is set when Exit is clicked, when OK is pressed with an empty key,
 * or when OK finds a match. OK stays disabled until the agreement has been opened and its box
 * ticked, because the checkbox is only enabled after the agreement dialog closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SimpleGarden
{
	public class frmRegistration : Form
	{
        private System.ComponentModel.IContainer components;
       internal Button btnAgreement;
        internal CheckBox chkAgreement;
        internal Button btnCopy;
        internal TextBox TextBox1;
        internal Label Label3;
        internal Button btnExit;
        internal Button btnOK;
        internal TextBox txtRego;
        internal TextBox txtProductKey;
        internal Label Label2;
        internal Label Label1;

		public frmRegistration(string _passRegKeyForDisplay)
		{
			InitializeComponent();

			passRegKeyForDisplay = _passRegKeyForDisplay;
		}

		/// <summary>
		/// A null key from the constructor leaves both boxes empty; otherwise the stored access key
		/// is prefilled.
		/// </summary>
		private void frmRegistration_Load(object sender, EventArgs e)
		{
			if (passRegKeyForDisplay == null)
			{
				passRegKeyForDisplay = "";
				txtRego.Text = "";
			}
			else
			{
				txtRego.Text = RegoFunctions.Get_Settings_Access_Key();

			}
			txtProductKey.Text = passRegKeyForDisplay;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// An empty key returns an empty string and closes; a mismatch shows a message and keeps
		/// the form open without setting frmRegoReturn; a match returns the trimmed key.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
            if (txtRego.Text.Length == 0)
            {
                MessageBox.Show("No registration key has been entered");
                passReturn = "";
                txtProductKey.Text = "";
            }
            else
            {
                if (RegoFunctions.Calculate_Registration_Access_Key(txtProductKey.Text.ToString()) == txtRego.Text.Trim())
                {
                    passReturn = txtRego.Text.Trim();
                }
                else
                {
                    MessageBox.Show("Registration key does not appear to be correct.Try Again");
                    passReturn = "0";
                    return;
                }
            }
            frmRego.frmRegoReturn = passReturn;
			Close();
        }

		private void btnExit_Click(object sender, EventArgs e)
		{
            // Returns the typed text if it is longer than one character after trimming, otherwise
            // "0"; no key comparison is made here.
            if (txtRego.Text.Trim().Length > 1)
            {
                passReturn = txtRego.Text.Trim();
            }
            else
            {
                passReturn = "0";
            }
            frmRego.frmRegoReturn = passReturn;
            Close();
		}

		/// <summary>
		/// Last result, also written to frmRego.frmRegoReturn.
		/// </summary>
		public static string passReturn = "";

        private string passRegKeyForDisplay = "";
        public static string elsavex = "";
        
        private void btnCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(txtProductKey.Text, true);
        }

        private void chkAgreement_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAgreement.Checked)
            {
                btnOK.Enabled = true;
            }
            else
            {
                btnOK.Enabled = false;
            }
        }

        /// <summary>
        /// The checkbox starts disabled and becomes usable once the agreement dialog closes.
        /// </summary>
        private void btnAgreement_Click(object sender, EventArgs e)
        {
            frmAgreement frmAgreement = new frmAgreement();

            frmAgreement.ShowDialog();
            chkAgreement.Enabled = true;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegistration));
            this.btnAgreement = new System.Windows.Forms.Button();
            this.chkAgreement = new System.Windows.Forms.CheckBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtRego = new System.Windows.Forms.TextBox();
            this.txtProductKey = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnAgreement
            // 
            this.btnAgreement.Location = new System.Drawing.Point(185, 201);
            this.btnAgreement.Name = "btnAgreement";
            this.btnAgreement.Size = new System.Drawing.Size(114, 21);
            this.btnAgreement.TabIndex = 30;
            this.btnAgreement.Text = "Read Agreement";
            this.btnAgreement.UseVisualStyleBackColor = true;
            this.btnAgreement.Click += new System.EventHandler(this.btnAgreement_Click);
            // 
            // chkAgreement
            // 
            this.chkAgreement.AutoSize = true;
            this.chkAgreement.Enabled = false;
            this.chkAgreement.Location = new System.Drawing.Point(42, 201);
            this.chkAgreement.Name = "chkAgreement";
            this.chkAgreement.Size = new System.Drawing.Size(113, 17);
            this.chkAgreement.TabIndex = 29;
            this.chkAgreement.Text = "Accept agreement";
            this.chkAgreement.UseVisualStyleBackColor = true;
            this.chkAgreement.CheckedChanged += new System.EventHandler(this.chkAgreement_CheckedChanged);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(418, 114);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(105, 37);
            this.btnCopy.TabIndex = 28;
            this.btnCopy.Text = "Copy to Clipboard";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // TextBox1
            // 
            this.TextBox1.Enabled = false;
            this.TextBox1.Location = new System.Drawing.Point(21, 12);
            this.TextBox1.Multiline = true;
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new System.Drawing.Size(502, 86);
            this.TextBox1.TabIndex = 27;
            this.TextBox1.Text = resources.GetString("TextBox1.Text");
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(33, 23);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(0, 13);
            this.Label3.TabIndex = 26;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(225, 251);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(63, 23);
            this.btnExit.TabIndex = 25;
            this.btnExit.Text = "E&xit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(149, 251);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(63, 23);
            this.btnOK.TabIndex = 24;
            this.btnOK.Text = "&Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtRego
            // 
            this.txtRego.Location = new System.Drawing.Point(148, 151);
            this.txtRego.Name = "txtRego";
            this.txtRego.Size = new System.Drawing.Size(123, 20);
            this.txtRego.TabIndex = 23;
            // 
            // txtProductKey
            // 
            this.txtProductKey.Enabled = false;
            this.txtProductKey.Location = new System.Drawing.Point(147, 118);
            this.txtProductKey.Name = "txtProductKey";
            this.txtProductKey.Size = new System.Drawing.Size(239, 20);
            this.txtProductKey.TabIndex = 22;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(39, 154);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(103, 13);
            this.Label2.TabIndex = 21;
            this.Label2.Text = "Registration Number";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(39, 117);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(78, 13);
            this.Label1.TabIndex = 20;
            this.Label1.Text = "Reference Key";
            // 
            // frmRegistration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 285);
            this.Controls.Add(this.btnAgreement);
            this.Controls.Add(this.chkAgreement);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.TextBox1);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtRego);
            this.Controls.Add(this.txtProductKey);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Name = "frmRegistration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmRegistration";
            this.Load += new System.EventHandler(this.frmRegistration_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
    }
}
