namespace RCSidekick.UI
{
  partial class CycleTypeForm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.label1 = new System.Windows.Forms.Label();
      this.mType = new System.Windows.Forms.TextBox();
      this.mOK = new System.Windows.Forms.Button();
      this.mCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point( 7, 15 );
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size( 63, 13 );
      this.label1.TabIndex = 0;
      this.label1.Text = "Cycle Type:";
      // 
      // mType
      // 
      this.mType.Location = new System.Drawing.Point( 80, 12 );
      this.mType.MaxLength = 15;
      this.mType.Name = "mType";
      this.mType.Size = new System.Drawing.Size( 150, 20 );
      this.mType.TabIndex = 1;
      // 
      // mOK
      // 
      this.mOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.mOK.Location = new System.Drawing.Point( 74, 45 );
      this.mOK.Name = "mOK";
      this.mOK.Size = new System.Drawing.Size( 75, 23 );
      this.mOK.TabIndex = 2;
      this.mOK.Text = "OK";
      this.mOK.UseVisualStyleBackColor = true;
      this.mOK.Click += new System.EventHandler( this.ctlOK_Click );
      // 
      // mCancel
      // 
      this.mCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.mCancel.Location = new System.Drawing.Point( 155, 45 );
      this.mCancel.Name = "mCancel";
      this.mCancel.Size = new System.Drawing.Size( 75, 23 );
      this.mCancel.TabIndex = 3;
      this.mCancel.Text = "Cancel";
      this.mCancel.UseVisualStyleBackColor = true;
      // 
      // CycleTypeForm
      // 
      this.AcceptButton = this.mOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.CancelButton = this.mCancel;
      this.ClientSize = new System.Drawing.Size( 242, 80 );
      this.ControlBox = false;
      this.Controls.Add( this.label1 );
      this.Controls.Add( this.mType );
      this.Controls.Add( this.mOK );
      this.Controls.Add( this.mCancel );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "CycleTypeForm";
      this.Text = "CycleTypeForm";
      this.Load += new System.EventHandler( this.CycleTypeForm_Load );
      this.ResumeLayout( false );
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox mType;
    private System.Windows.Forms.Button mOK;
    private System.Windows.Forms.Button mCancel;
  }
}
