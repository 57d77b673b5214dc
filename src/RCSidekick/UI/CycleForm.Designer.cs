namespace RCSidekick.UI
{
  partial class CycleForm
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( CycleForm ) );
      this.label1 = new System.Windows.Forms.Label();
      this.mNotes = new System.Windows.Forms.TextBox();
      this.mNewCycleType = new System.Windows.Forms.Button();
      this.mCancel = new System.Windows.Forms.Button();
      this.mOK = new System.Windows.Forms.Button();
      this.mCycleDate = new System.Windows.Forms.DateTimePicker();
      this.label8 = new System.Windows.Forms.Label();
      this.mVoltsRemaining = new System.Windows.Forms.TextBox();
      this.mChargeRate = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.mCalculatedAmps = new System.Windows.Forms.Label();
      this.mBatteryList = new System.Windows.Forms.ListView();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.label20 = new System.Windows.Forms.Label();
      this.label21 = new System.Windows.Forms.Label();
      this.label22 = new System.Windows.Forms.Label();
      this.label23 = new System.Windows.Forms.Label();
      this.mIR16 = new System.Windows.Forms.TextBox();
      this.mIR15 = new System.Windows.Forms.TextBox();
      this.mIR14 = new System.Windows.Forms.TextBox();
      this.mIR13 = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.label14 = new System.Windows.Forms.Label();
      this.label15 = new System.Windows.Forms.Label();
      this.label16 = new System.Windows.Forms.Label();
      this.label17 = new System.Windows.Forms.Label();
      this.label18 = new System.Windows.Forms.Label();
      this.label19 = new System.Windows.Forms.Label();
      this.mIR12 = new System.Windows.Forms.TextBox();
      this.mIR11 = new System.Windows.Forms.TextBox();
      this.mIR10 = new System.Windows.Forms.TextBox();
      this.mIR9 = new System.Windows.Forms.TextBox();
      this.mIR8 = new System.Windows.Forms.TextBox();
      this.mIR7 = new System.Windows.Forms.TextBox();
      this.label13 = new System.Windows.Forms.Label();
      this.label12 = new System.Windows.Forms.Label();
      this.label11 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.mIR6 = new System.Windows.Forms.TextBox();
      this.mIR5 = new System.Windows.Forms.TextBox();
      this.mIR4 = new System.Windows.Forms.TextBox();
      this.mIR3 = new System.Windows.Forms.TextBox();
      this.mIR2 = new System.Windows.Forms.TextBox();
      this.mIR1 = new System.Windows.Forms.TextBox();
      this.mEditCycleType = new System.Windows.Forms.Button();
      this.mCycleTypeList = new System.Windows.Forms.ComboBox();
      this.mImport = new System.Windows.Forms.Button();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point( 10, 428 );
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size( 38, 13 );
      this.label1.TabIndex = 14;
      this.label1.Text = "Notes:";
      // 
      // mNotes
      // 
      this.mNotes.Location = new System.Drawing.Point( 10, 444 );
      this.mNotes.Margin = new System.Windows.Forms.Padding( 2 );
      this.mNotes.Multiline = true;
      this.mNotes.Name = "mNotes";
      this.mNotes.Size = new System.Drawing.Size( 661, 52 );
      this.mNotes.TabIndex = 15;
      // 
      // mNewCycleType
      // 
      this.mNewCycleType.Image = ( (System.Drawing.Image)( resources.GetObject( "mNewCycleType.Image" ) ) );
      this.mNewCycleType.Location = new System.Drawing.Point( 260, 225 );
      this.mNewCycleType.Name = "mNewCycleType";
      this.mNewCycleType.Size = new System.Drawing.Size( 25, 23 );
      this.mNewCycleType.TabIndex = 6;
      this.mNewCycleType.UseVisualStyleBackColor = true;
      this.mNewCycleType.Click += new System.EventHandler( this.ctlNewCycleType_Click );
      // 
      // mCancel
      // 
      this.mCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.mCancel.Location = new System.Drawing.Point( 597, 527 );
      this.mCancel.Name = "mCancel";
      this.mCancel.Size = new System.Drawing.Size( 75, 23 );
      this.mCancel.TabIndex = 17;
      this.mCancel.Text = "Cancel";
      this.mCancel.UseVisualStyleBackColor = true;
      // 
      // mOK
      // 
      this.mOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.mOK.Location = new System.Drawing.Point( 516, 527 );
      this.mOK.Name = "mOK";
      this.mOK.Size = new System.Drawing.Size( 75, 23 );
      this.mOK.TabIndex = 16;
      this.mOK.Text = "OK";
      this.mOK.UseVisualStyleBackColor = true;
      this.mOK.Click += new System.EventHandler( this.ctlOK_Click );
      // 
      // mCycleDate
      // 
      this.mCycleDate.CustomFormat = "MM/dd/yyyy";
      this.mCycleDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.mCycleDate.Location = new System.Drawing.Point( 121, 201 );
      this.mCycleDate.Name = "mCycleDate";
      this.mCycleDate.Size = new System.Drawing.Size( 84, 20 );
      this.mCycleDate.TabIndex = 3;
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point( 7, 203 );
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size( 62, 13 );
      this.label8.TabIndex = 2;
      this.label8.Text = "Cycle Date:";
      // 
      // mVoltsRemaining
      // 
      this.mVoltsRemaining.Location = new System.Drawing.Point( 121, 275 );
      this.mVoltsRemaining.MaxLength = 7;
      this.mVoltsRemaining.Name = "mVoltsRemaining";
      this.mVoltsRemaining.Size = new System.Drawing.Size( 48, 20 );
      this.mVoltsRemaining.TabIndex = 12;
      this.mVoltsRemaining.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.ctlVoltsRemaining_KeyPress );
      // 
      // mChargeRate
      // 
      this.mChargeRate.Location = new System.Drawing.Point( 121, 251 );
      this.mChargeRate.MaxLength = 7;
      this.mChargeRate.Name = "mChargeRate";
      this.mChargeRate.Size = new System.Drawing.Size( 48, 20 );
      this.mChargeRate.TabIndex = 9;
      this.mChargeRate.TextChanged += new System.EventHandler( this.ctlCycleRate_TextChanged );
      this.mChargeRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.ctlCycleRate_KeyPress );
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point( 7, 277 );
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size( 99, 13 );
      this.label4.TabIndex = 11;
      this.label4.Text = "Remaining Voltage:";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point( 7, 253 );
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size( 86, 13 );
      this.label3.TabIndex = 8;
      this.label3.Text = "Charge Rate (C):";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point( 7, 227 );
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size( 63, 13 );
      this.label2.TabIndex = 4;
      this.label2.Text = "Cycle Type:";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point( 7, 7 );
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size( 78, 13 );
      this.label5.TabIndex = 0;
      this.label5.Text = "Battery Details:";
      // 
      // mCalculatedAmps
      // 
      this.mCalculatedAmps.AutoSize = true;
      this.mCalculatedAmps.Location = new System.Drawing.Point( 170, 254 );
      this.mCalculatedAmps.Name = "mCalculatedAmps";
      this.mCalculatedAmps.Size = new System.Drawing.Size( 35, 13 );
      this.mCalculatedAmps.TabIndex = 10;
      this.mCalculatedAmps.Text = "= (1A)";
      // 
      // mBatteryList
      // 
      this.mBatteryList.Location = new System.Drawing.Point( 9, 24 );
      this.mBatteryList.Margin = new System.Windows.Forms.Padding( 2 );
      this.mBatteryList.Name = "mBatteryList";
      this.mBatteryList.Size = new System.Drawing.Size( 663, 139 );
      this.mBatteryList.TabIndex = 1;
      this.mBatteryList.UseCompatibleStateImageBehavior = false;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add( this.label20 );
      this.groupBox1.Controls.Add( this.label21 );
      this.groupBox1.Controls.Add( this.label22 );
      this.groupBox1.Controls.Add( this.label23 );
      this.groupBox1.Controls.Add( this.mIR16 );
      this.groupBox1.Controls.Add( this.mIR15 );
      this.groupBox1.Controls.Add( this.mIR14 );
      this.groupBox1.Controls.Add( this.mIR13 );
      this.groupBox1.Controls.Add( this.label6 );
      this.groupBox1.Controls.Add( this.label14 );
      this.groupBox1.Controls.Add( this.label15 );
      this.groupBox1.Controls.Add( this.label16 );
      this.groupBox1.Controls.Add( this.label17 );
      this.groupBox1.Controls.Add( this.label18 );
      this.groupBox1.Controls.Add( this.label19 );
      this.groupBox1.Controls.Add( this.mIR12 );
      this.groupBox1.Controls.Add( this.mIR11 );
      this.groupBox1.Controls.Add( this.mIR10 );
      this.groupBox1.Controls.Add( this.mIR9 );
      this.groupBox1.Controls.Add( this.mIR8 );
      this.groupBox1.Controls.Add( this.mIR7 );
      this.groupBox1.Controls.Add( this.label13 );
      this.groupBox1.Controls.Add( this.label12 );
      this.groupBox1.Controls.Add( this.label11 );
      this.groupBox1.Controls.Add( this.label10 );
      this.groupBox1.Controls.Add( this.label9 );
      this.groupBox1.Controls.Add( this.label7 );
      this.groupBox1.Controls.Add( this.mIR6 );
      this.groupBox1.Controls.Add( this.mIR5 );
      this.groupBox1.Controls.Add( this.mIR4 );
      this.groupBox1.Controls.Add( this.mIR3 );
      this.groupBox1.Controls.Add( this.mIR2 );
      this.groupBox1.Controls.Add( this.mIR1 );
      this.groupBox1.Location = new System.Drawing.Point( 10, 304 );
      this.groupBox1.Margin = new System.Windows.Forms.Padding( 2 );
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Padding = new System.Windows.Forms.Padding( 2 );
      this.groupBox1.Size = new System.Drawing.Size( 661, 110 );
      this.groupBox1.TabIndex = 13;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Internal Resistance";
      // 
      // label20
      // 
      this.label20.Location = new System.Drawing.Point( 530, 59 );
      this.label20.Name = "label20";
      this.label20.Size = new System.Drawing.Size( 29, 16 );
      this.label20.TabIndex = 28;
      this.label20.Text = "16";
      this.label20.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label21
      // 
      this.label21.Location = new System.Drawing.Point( 495, 59 );
      this.label21.Name = "label21";
      this.label21.Size = new System.Drawing.Size( 29, 16 );
      this.label21.TabIndex = 27;
      this.label21.Text = "15";
      this.label21.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label22
      // 
      this.label22.Location = new System.Drawing.Point( 462, 59 );
      this.label22.Name = "label22";
      this.label22.Size = new System.Drawing.Size( 29, 16 );
      this.label22.TabIndex = 26;
      this.label22.Text = "14";
      this.label22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label23
      // 
      this.label23.Location = new System.Drawing.Point( 426, 59 );
      this.label23.Name = "label23";
      this.label23.Size = new System.Drawing.Size( 29, 16 );
      this.label23.TabIndex = 25;
      this.label23.Text = "13";
      this.label23.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // mIR16
      // 
      this.mIR16.Location = new System.Drawing.Point( 528, 79 );
      this.mIR16.MaxLength = 7;
      this.mIR16.Name = "mIR16";
      this.mIR16.Size = new System.Drawing.Size( 30, 20 );
      this.mIR16.TabIndex = 32;
      this.mIR16.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.ctlIR16_KeyPress );
      // 
      // mIR15
      // 
      this.mIR15.Location = new System.Drawing.Point( 494, 79 );
      this.mIR15.MaxLength = 7;
      this.mIR15.Name = "mIR15";
      this.mIR15.Size = new System.Drawing.Size( 30, 20 );
      this.mIR15.TabIndex = 31;
      this.mIR15.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.ctlIR15_KeyPress );
      // 
      // mIR14
      // 
      this.mIR14.Location = new System.Drawing.Point( 460, 79 );
      this.mIR14.MaxLength = 7;
      this.mIR14.Name = "mIR14";
      this.mIR14.Size = new System.Drawing.Size( 30, 20 );
      this.mIR14.TabIndex = 30;
      this.mIR14.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.ctlIR14_KeyPress );
      // 
      // mIR13
      // 
      this.mIR13.Location = new System.Drawing.Point( 426, 79 );
      this.mIR13.MaxLength = 7;
      this.mIR13.Name = "mIR13";
      this.mIR13.Size = new System.Drawing.Size( 30, 20 );
      this.mIR13.TabIndex = 29;
      this.mIR13.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.ctlIR13_KeyPress );
      // 
      // label6
      // 
      this.label6.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.label6.Location = new System.Drawing.Point( 10, 23 );
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size( 412, 34 );
      this.label6.TabIndex = 0;
      this.label6.Text = "Note: total pack IR can be entered into cell 1 if you are not going to be entering the IR for each cell individually.";
      // 
      // label14
      // 
      this.label14.Location = new System.Drawing.Point( 394, 59 );
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size( 29, 16 );
      this.label14.TabIndex = 12;
      this.label14.Text = "12";
      this.label14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label15
      // 
      this.label15.Location = new System.Drawing.Point( 359, 59 );
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size( 29, 16 );
      this.label15.TabIndex = 11;
      this.label15.Text = "11";
      this.label15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label16
      // 
      this.label16.Location = new System.Drawing.Point( 326, 59 );
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size( 29, 16 );
      this.label16.TabIndex = 10;
      this.label16.Text = "10";
      this.label16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label17
      // 
      this.label17.Location = new System.Drawing.Point( 290, 59 );
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size( 29, 16 );
      this.label17.TabIndex = 9;
      this.label17.Text = "9";
      this.label17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label18
      // 
      this.label18.Location = new System.Drawing.Point( 255, 59 );
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size( 29, 16 );
      this.label18.TabIndex = 8;
      this.label18.Text = "8";
      this.label18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label19
      // 
      this.label19.Location = new System.Drawing.Point( 220, 59 );
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size( 29, 16 );
      this.label19.TabIndex = 7;
      this.label19.Text = "7";
      this.label19.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // mIR12
      // 
      this.mIR12.Location = new System.Drawing.Point( 392, 79 );
      this.mIR12.MaxLength = 7;
      this.mIR12.Name = "mIR12";
      this.mIR12.Size = new System.Drawing.Size( 30, 20 );
      this.mIR12.TabIndex = 24;
      this.mIR12.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.ctlIR12_KeyPress );
      // 
      // mIR11
      // 
      this.mIR11.Location = new System.Drawing.Point( 358, 79 );
      this.mIR11.MaxLength = 7;
      this.mIR11.Name = "mIR11";
      this.mIR11.Size = new System.Drawing.Size( 30, 20 );
      this.mIR11.TabIndex = 23;
      this.mIR11.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.ctlIR11_KeyPress );
      // 
      // mIR10
      // 
      this.mIR10.Location = new System.Drawing.Point( 324, 79 );
      this.mIR10.MaxLength = 7;
      this.mIR10.Name = "mIR10";
      this.mIR10.Size = new System.Drawing.Size( 30, 20 );
      this.mIR10.TabIndex = 22;
      this.mIR10.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.ctlIR10_KeyPress );
      // 
      // mIR9
      // 
      this.mIR9.Location = new System.Drawing.Point( 290, 79 );
      this.mIR9.MaxLength = 7;
      this.mIR9.Name = "mIR9";
      this.mIR9.Size = new System.Drawing.Size( 30, 20 );
      this.mIR9.TabIndex = 21;
      this.mIR9.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.ctlIR9_KeyPress );
      // 
      // mIR8
      // 
      this.mIR8.Location = new System.Drawing.Point( 255, 79 );
      this.mIR8.MaxLength = 7;
      this.mIR8.Name = "mIR8";
      this.mIR8.Size = new System.Drawing.Size( 30, 20 );
      this.mIR8.TabIndex = 20;
      this.mIR8.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.ctlIR8_KeyPress );
      // 
      // mIR7
      // 
      this.mIR7.Location = new System.Drawing.Point( 220, 79 );
      this.mIR7.MaxLength = 7;
      this.mIR7.Name = "mIR7";
      this.mIR7.Size = new System.Drawing.Size( 30, 20 );
      this.mIR7.TabIndex = 19;
      this.mIR7.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.ctlIR7_KeyPress );
      // 
      // label13
      // 
      this.label13.Location = new System.Drawing.Point( 185, 59 );
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size( 29, 16 );
      this.label13.TabIndex = 6;
      this.label13.Text = "6";
      this.label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label12
      // 
      this.label12.Location = new System.Drawing.Point( 151, 59 );
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size( 29, 16 );
      this.label12.TabIndex = 5;
      this.label12.Text = "5";
      this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label11
      // 
      this.label11.Location = new System.Drawing.Point( 116, 59 );
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size( 29, 16 );
      this.label11.TabIndex = 4;
      this.label11.Text = "4";
      this.label11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label10
      // 
      this.label10.Location = new System.Drawing.Point( 80, 59 );
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size( 29, 16 );
      this.label10.TabIndex = 3;
      this.label10.Text = "3";
      this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label9
      // 
      this.label9.Location = new System.Drawing.Point( 45, 59 );
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size( 29, 16 );
      this.label9.TabIndex = 2;
      this.label9.Text = "2";
      this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label7
      // 
      this.label7.Location = new System.Drawing.Point( 10, 59 );
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size( 29, 16 );
      this.label7.TabIndex = 1;
      this.label7.Text = "1";
      this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // mIR6
      // 
      this.mIR6.Location = new System.Drawing.Point( 185, 79 );
      this.mIR6.MaxLength = 7;
      this.mIR6.Name = "mIR6";
      this.mIR6.Size = new System.Drawing.Size( 30, 20 );
      this.mIR6.TabIndex = 18;
      this.mIR6.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.ctlIR6_KeyPress );
      // 
      // mIR5
      // 
      this.mIR5.Location = new System.Drawing.Point( 150, 79 );
      this.mIR5.MaxLength = 7;
      this.mIR5.Name = "mIR5";
      this.mIR5.Size = new System.Drawing.Size( 30, 20 );
      this.mIR5.TabIndex = 17;
      this.mIR5.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.ctlIR5_KeyPress );
      // 
      // mIR4
      // 
      this.mIR4.Location = new System.Drawing.Point( 116, 79 );
      this.mIR4.MaxLength = 7;
      this.mIR4.Name = "mIR4";
      this.mIR4.Size = new System.Drawing.Size( 30, 20 );
      this.mIR4.TabIndex = 16;
      this.mIR4.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.ctlIR4_KeyPress );
      // 
      // mIR3
      // 
      this.mIR3.Location = new System.Drawing.Point( 80, 79 );
      this.mIR3.MaxLength = 7;
      this.mIR3.Name = "mIR3";
      this.mIR3.Size = new System.Drawing.Size( 30, 20 );
      this.mIR3.TabIndex = 15;
      this.mIR3.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.ctlIR3_KeyPress );
      // 
      // mIR2
      // 
      this.mIR2.Location = new System.Drawing.Point( 45, 79 );
      this.mIR2.MaxLength = 7;
      this.mIR2.Name = "mIR2";
      this.mIR2.Size = new System.Drawing.Size( 30, 20 );
      this.mIR2.TabIndex = 14;
      this.mIR2.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.ctlIR2_KeyPress );
      // 
      // mIR1
      // 
      this.mIR1.Location = new System.Drawing.Point( 10, 79 );
      this.mIR1.MaxLength = 7;
      this.mIR1.Name = "mIR1";
      this.mIR1.Size = new System.Drawing.Size( 30, 20 );
      this.mIR1.TabIndex = 13;
      this.mIR1.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.ctlIR1_KeyPress );
      // 
      // mEditCycleType
      // 
      this.mEditCycleType.Image = ( (System.Drawing.Image)( resources.GetObject( "mEditCycleType.Image" ) ) );
      this.mEditCycleType.Location = new System.Drawing.Point( 286, 225 );
      this.mEditCycleType.Name = "mEditCycleType";
      this.mEditCycleType.Size = new System.Drawing.Size( 25, 23 );
      this.mEditCycleType.TabIndex = 7;
      this.mEditCycleType.UseVisualStyleBackColor = true;
      this.mEditCycleType.Click += new System.EventHandler( this.ctlEditCycleType_Click );
      // 
      // mCycleTypeList
      // 
      this.mCycleTypeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.mCycleTypeList.FormattingEnabled = true;
      this.mCycleTypeList.Location = new System.Drawing.Point( 121, 225 );
      this.mCycleTypeList.Margin = new System.Windows.Forms.Padding( 2 );
      this.mCycleTypeList.Name = "mCycleTypeList";
      this.mCycleTypeList.Size = new System.Drawing.Size( 135, 21 );
      this.mCycleTypeList.TabIndex = 5;
      this.mCycleTypeList.SelectedIndexChanged += new System.EventHandler( this.ctlCycleTypeList_SelectedIndexChanged );
      // 
      // mImport
      // 
      this.mImport.Location = new System.Drawing.Point( 516, 168 );
      this.mImport.Name = "mImport";
      this.mImport.Size = new System.Drawing.Size( 156, 23 );
      this.mImport.TabIndex = 18;
      this.mImport.Text = "Import Charger Data";
      this.mImport.UseVisualStyleBackColor = true;
      this.mImport.Click += new System.EventHandler( this.mImport_Click );
      // 
      // CycleForm
      // 
      this.AcceptButton = this.mOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.CancelButton = this.mCancel;
      this.ClientSize = new System.Drawing.Size( 684, 562 );
      this.ControlBox = false;
      this.Controls.Add( this.mImport );
      this.Controls.Add( this.mCycleTypeList );
      this.Controls.Add( this.mEditCycleType );
      this.Controls.Add( this.groupBox1 );
      this.Controls.Add( this.mBatteryList );
      this.Controls.Add( this.mCalculatedAmps );
      this.Controls.Add( this.label5 );
      this.Controls.Add( this.label1 );
      this.Controls.Add( this.mNotes );
      this.Controls.Add( this.mNewCycleType );
      this.Controls.Add( this.mCancel );
      this.Controls.Add( this.mOK );
      this.Controls.Add( this.mCycleDate );
      this.Controls.Add( this.label8 );
      this.Controls.Add( this.mVoltsRemaining );
      this.Controls.Add( this.mChargeRate );
      this.Controls.Add( this.label4 );
      this.Controls.Add( this.label3 );
      this.Controls.Add( this.label2 );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Margin = new System.Windows.Forms.Padding( 2 );
      this.Name = "CycleForm";
      this.Text = "ChargeCycleForm";
      this.Load += new System.EventHandler( this.CycleForm_Load );
      this.groupBox1.ResumeLayout( false );
      this.groupBox1.PerformLayout();
      this.ResumeLayout( false );
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox mNotes;
    private System.Windows.Forms.Button mNewCycleType;
    private System.Windows.Forms.Button mCancel;
    private System.Windows.Forms.Button mOK;
    private System.Windows.Forms.DateTimePicker mCycleDate;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.TextBox mVoltsRemaining;
    private System.Windows.Forms.TextBox mChargeRate;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label mCalculatedAmps;
    private System.Windows.Forms.ListView mBatteryList;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.TextBox mIR12;
    private System.Windows.Forms.TextBox mIR11;
    private System.Windows.Forms.TextBox mIR10;
    private System.Windows.Forms.TextBox mIR9;
    private System.Windows.Forms.TextBox mIR8;
    private System.Windows.Forms.TextBox mIR7;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.TextBox mIR6;
    private System.Windows.Forms.TextBox mIR5;
    private System.Windows.Forms.TextBox mIR4;
    private System.Windows.Forms.TextBox mIR3;
    private System.Windows.Forms.TextBox mIR2;
    private System.Windows.Forms.TextBox mIR1;
    private System.Windows.Forms.Button mEditCycleType;
    private System.Windows.Forms.ComboBox mCycleTypeList;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.TextBox mIR16;
    private System.Windows.Forms.TextBox mIR15;
    private System.Windows.Forms.TextBox mIR14;
    private System.Windows.Forms.TextBox mIR13;
    private System.Windows.Forms.Button mImport;
  }
}
