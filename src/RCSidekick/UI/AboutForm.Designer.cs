namespace RCSidekick.UI
{
	partial class AboutForm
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.ctlProductName = new System.Windows.Forms.Label();
			this.ctlProductCompany = new System.Windows.Forms.Label();
			this.ctlProductVersion = new System.Windows.Forms.Label();
			this.ctlOK = new System.Windows.Forms.Button();
			this.ctlProductComments = new System.Windows.Forms.RichTextBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(10, 11);
			this.pictureBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(72, 72);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// ctlProductName
			// 
			this.ctlProductName.AutoSize = true;
			this.ctlProductName.Font = new System.Drawing.Font("Arial", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctlProductName.Location = new System.Drawing.Point(90, 13);
			this.ctlProductName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.ctlProductName.Name = "ctlProductName";
			this.ctlProductName.Size = new System.Drawing.Size(61, 22);
			this.ctlProductName.TabIndex = 1;
			this.ctlProductName.Text = "label1";
			// 
			// ctlProductCompany
			// 
			this.ctlProductCompany.AutoSize = true;
			this.ctlProductCompany.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctlProductCompany.Location = new System.Drawing.Point(90, 34);
			this.ctlProductCompany.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.ctlProductCompany.Name = "ctlProductCompany";
			this.ctlProductCompany.Size = new System.Drawing.Size(46, 16);
			this.ctlProductCompany.TabIndex = 2;
			this.ctlProductCompany.Text = "label1";
			// 
			// ctlProductVersion
			// 
			this.ctlProductVersion.AutoSize = true;
			this.ctlProductVersion.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctlProductVersion.Location = new System.Drawing.Point(90, 56);
			this.ctlProductVersion.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.ctlProductVersion.Name = "ctlProductVersion";
			this.ctlProductVersion.Size = new System.Drawing.Size(46, 16);
			this.ctlProductVersion.TabIndex = 4;
			this.ctlProductVersion.Text = "label1";
			// 
			// ctlOK
			// 
			this.ctlOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ctlOK.Location = new System.Drawing.Point(371, 260);
			this.ctlOK.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.ctlOK.Name = "ctlOK";
			this.ctlOK.Size = new System.Drawing.Size(56, 19);
			this.ctlOK.TabIndex = 5;
			this.ctlOK.Text = "OK";
			this.ctlOK.UseVisualStyleBackColor = true;
			// 
			// ctlProductComments
			// 
			this.ctlProductComments.Location = new System.Drawing.Point(10, 98);
			this.ctlProductComments.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.ctlProductComments.Name = "ctlProductComments";
			this.ctlProductComments.ReadOnly = true;
			this.ctlProductComments.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
			this.ctlProductComments.Size = new System.Drawing.Size(419, 152);
			this.ctlProductComments.TabIndex = 7;
			this.ctlProductComments.Text = "";
			// 
			// AboutForm
			// 
			this.AcceptButton = this.ctlOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.CancelButton = this.ctlOK;
			this.ClientSize = new System.Drawing.Size(436, 288);
			this.Controls.Add(this.ctlProductComments);
			this.Controls.Add(this.ctlOK);
			this.Controls.Add(this.ctlProductVersion);
			this.Controls.Add(this.ctlProductCompany);
			this.Controls.Add(this.ctlProductName);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.Text = "AboutForm";
			this.Load += new System.EventHandler(this.AboutForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label ctlProductName;
		private System.Windows.Forms.Label ctlProductCompany;
		private System.Windows.Forms.Label ctlProductVersion;
		private System.Windows.Forms.Button ctlOK;
		private System.Windows.Forms.RichTextBox ctlProductComments;
	}
}
