/*
 * Records a charge cycle for one battery, or one cycle per battery when several are charged in
 * parallel, and also edits an existing cycle. The constructor only stores the batteries and the
 * optional cycle. The Load handler builds the working cycle list, fills the battery list and the
 * input boxes from the first cycle, and disables IR boxes beyond the first battery's cell count.
 * OK copies the shared input values into every working cycle, saves each one, then renames any
 * imported charger file. Import overwrites the inputs from the last record of a parsed charger XML
 * file, and cycle types are picked, created or edited through the combo box and CycleTypeForm.
 */
using RCSidekick.Chargers;
using RCSidekick.Infrastructure.Services;
using RCSidekick.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Database.Model;
using System.IO;

namespace RCSidekick.UI
{
  public partial class CycleForm : BaseForm
  {
    #region Class Properties

    /// <summary>
    /// Serves as both input and output. When it is non-null on entry the form edits that cycle;
    /// after a successful save it holds the last cycle written.
    /// </summary>
    public Cycle CycleModel { get; set; }
    /// <summary>
    /// Batteries passed in by the caller. In edit mode every entry after the first is set to null,
    /// so code that reads this list after Load must use only the first entry.
    /// </summary>
    private List<Battery> mBatteryModels;
    /// <summary>
    /// Working cycles, one per battery for a new cycle or just the edited cycle. SaveCycle writes
    /// the same form values into each of them.
    /// </summary>
    private List<Cycle> mCycleModels;
    /// <summary>
    /// Sum of the capacities of the batteries in the cycle. The amps label treats it as mAh, and
    /// the import divides it by 1000 to get Ah.
    /// </summary>
    private int mTotalCapacity;
    /// <summary>
    /// Every record parsed from the last imported charger file; only the last record is used to
    /// fill the form.
    /// </summary>
    private List<CellproPowerLab6Model> mPl6Models;

    #endregion

    #region Constructors

    /// <summary>
    /// The arguments are stored before InitializeComponent runs because CycleForm_Load reads both
    /// of them.
    /// </summary>
    public CycleForm( List<Battery> batteryModels, Cycle cycle = null )
    {
      this.mBatteryModels = batteryModels;
      this.CycleModel = cycle;
      this.InitializeComponent();
    }

    #endregion

    #region Events

    /// <summary>
    /// Runs once when the form loads. It picks edit mode or new mode from CycleModel, builds
    /// mCycleModels and mTotalCapacity, then fills every control from the first cycle, so the list
    /// must hold at least one cycle before the shared code at the end runs.
    /// </summary>
    private void CycleForm_Load( object sender, EventArgs e )
    {
      this.mBatteryList.View = View.Details;
      this.mBatteryList.Columns.Add( "Label", 150 );
      this.mBatteryList.Columns.Add( "Brand", 250 );
      this.mBatteryList.Columns.Add( "Capacity", 80 );
      this.mBatteryList.Columns.Add( "Cells", 50 );

      // With no batteries there is nothing to attach a cycle to, so the dialog closes with Abort
      // and the caller can tell this apart from Cancel.
      if( null == this.mBatteryModels || 0 >= this.mBatteryModels.Count )
      {
        MessageBox.Show( this, "There was no battery specified to add a new cycle to.", "No Battery Selected", MessageBoxButtons.OK, MessageBoxIcon.Error );
        this.DialogResult = System.Windows.Forms.DialogResult.Abort;
        this.Close();
        return;
      }

      string titleCaption = string.Empty;
      string batteryLabel = string.Empty;
      string batteryBrand = string.Empty;
      int batteryCapacity = 0;
      int batteryCellCount = 0;

      // Build the list of charge models
      this.mCycleModels = new List<Cycle>( this.mBatteryModels.Count );

      // If the cycle model is not null then we are editing or duplicating an existing cycle
      if( null != this.CycleModel )
      {
        titleCaption = "Edit Cycle";
        Battery battery = this.mBatteryModels.First();
        // Brand lookup for the only battery shown in edit mode.
        BatteryBrand brand = new BatteryBrandRepository( databaseHelper ).GetBatteryBrandById( battery.BatteryBrandId );

        // Use the first battery for this cycle
        if( this.CycleModel.BatteryId == 0 )
          this.CycleModel.BatteryId = battery.Id;

        // Add the cycle to the list
        this.mCycleModels.Add( this.CycleModel );

        // Clear the rest of the battery models after the first one... so we don't try and save any other batteries
        if( 1 < this.mBatteryModels.Count )
          for( int i = 1; i < this.mBatteryModels.Count; ++i )
            this.mBatteryModels[i] = null;

        // Accumulate the battery capacity for the cycles
        this.mTotalCapacity += battery.Capacity;

        // Fill in the text boxes for the corresponding battery info
        batteryLabel = battery.Label;
        // These locals only feed the list view row below.
        batteryBrand = brand.Brand;
        batteryCapacity = battery.Capacity;
        batteryCellCount = battery.CellsInSeries;
        // Show additional details about the single battery use for editing
        ListViewItem batteryItem = new ListViewItem( batteryLabel );
        batteryItem.SubItems.Add( batteryBrand );
        batteryItem.SubItems.Add( batteryCapacity.ToString() );
        batteryItem.SubItems.Add( batteryCellCount.ToString() );
        this.mBatteryList.Items.Add( batteryItem );
      }
      else
      {
        // New mode creates one fresh cycle per battery; more than one battery means a parallel
        // charge.
        titleCaption = "New Single Cycle";

        // Update the title caption if we are parallel charging
        if( 1 < this.mBatteryModels.Count )
          titleCaption = "New Parallel Cycle";

        // Get the minimum specified charge rate of all of our batteries
        decimal minChargeRate = new decimal( 0 );
        // Starts at -1 so the first battery only records its cell count; each later battery must
        // match that count.
        int cellCount = -1;

        // Create new cycle models for each battery
        foreach( Battery battery in this.mBatteryModels )
        {
          // A zero minimum counts as "not set yet". For example, batteries with max rates 2 and
          // 1.5 leave minChargeRate at 1.5.
          if( minChargeRate == new decimal( 0 ) || minChargeRate > battery.MaxChargeRate )
            minChargeRate = battery.MaxChargeRate;

          // Get the cycle type object for our dummy cycle
          CycleType cycleType = new CycleTypeRepository( databaseHelper ).GetCycleTypeById( defaultCycleTypeId );

          // Create the new dummy model using the user's default cycle rates
          Cycle cycleModel = new Cycle()
          {
            Id = 0,
            BatteryId = battery.Id,
            CycleTypeId = cycleType.Id,
            CycleDate = DateTime.Now,
            IR1 = new decimal( 0 ),
            IR2 = new decimal( 0 ),
            IR3 = new decimal( 0 ),
            IR4 = new decimal( 0 ),
            IR5 = new decimal( 0 ),
            IR6 = new decimal( 0 ),
            IR7 = new decimal( 0 ),
            IR8 = new decimal( 0 ),
            IR9 = new decimal( 0 ),
            IR10 = new decimal( 0 ),
            IR11 = new decimal( 0 ),
            IR12 = new decimal( 0 ),
            ChargeRate = defaultCycleRateCValue,
            RemainingVoltage = new decimal( 0 ),
            Note = string.Empty
          };

          // The cycle is added before the cell-count check, but on a mismatch the form aborts
          // anyway and nothing is saved.
          this.mCycleModels.Add( cycleModel );

          // Validate that we can parallel charge these batteries, if multiple are specified
          if( 0 < cellCount && battery.CellsInSeries != cellCount )
          {
            MessageBox.Show( this
              , "Please check your batteries.  You can only parallel charge batteries with the same number of cells."
              , "Error!"
              , MessageBoxButtons.OK
              , MessageBoxIcon.Error );

            // Cancel this dialog, do not allow this parallel charge to continue
            this.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.Close();
            return;
          }
          // Records the cell count that every following battery is checked against.
          cellCount = battery.CellsInSeries;

          // Total up the capacity for the charge calculations
          this.mTotalCapacity += battery.Capacity;

          // Get some info about the brand
          BatteryBrand brand = new BatteryBrandRepository( databaseHelper ).GetBatteryBrandById( battery.BatteryBrandId );

          // Fill in the text boxes for the corresponding battery info
          batteryLabel = battery.Label;
          // Each battery gets its own row in the list view, and SaveCycle later counts these rows
          // to decide whether the cycle is parallel.
          batteryBrand = brand.Brand;
          batteryCapacity = battery.Capacity;
          batteryCellCount = battery.CellsInSeries;
          // Show additional details about this battery
          ListViewItem batteryItem = new ListViewItem( batteryLabel );
          batteryItem.SubItems.Add( batteryBrand );
          batteryItem.SubItems.Add( batteryCapacity.ToString() );
          batteryItem.SubItems.Add( batteryCellCount.ToString() );
          this.mBatteryList.Items.Add( batteryItem );
        }

        // Set the proper charge rate for the caculated amps to equalize the charge rate between batteries
        minChargeRate = minChargeRate > defaultCycleRateCValue ? defaultCycleRateCValue : minChargeRate;

        // After the clamp above, a default of 1 and a minimum of 1.5 give 1, and every parallel
        // cycle then shares that single rate.
        foreach( Cycle cycle in this.mCycleModels )
        {
          cycle.ChargeRate = minChargeRate;
        }
      }

      this.Text = titleCaption;
      // The date, cycle type and all input boxes come from the first cycle; in parallel mode every
      // cycle starts with the same defaults, so the first stands for all of them.
      this.mCycleDate.Value = this.mCycleModels.First().CycleDate;

      // Load the cycle types
      CycleType cycleTypeModel = new CycleTypeRepository( databaseHelper ).GetCycleTypeById( this.mCycleModels.First().CycleTypeId );
      this.LoadCycleTypeList( cycleTypeModel );

      this.mChargeRate.Text = string.Format( "{0}", this.mCycleModels.First().ChargeRate );

      // Calculate the amps required to charge this cycle
      decimal chargeAmps = this.mCycleModels.First().ChargeRate * this.mTotalCapacity;
      // The rate is multiplied by the total capacity of all batteries. For example, a rate of 1.5
      // with two 2200 batteries gives 6600, shown as 6.6A.
      this.mCalculatedAmps.Text = string.Format( "= ( {0}A or {1}mAh )", chargeAmps / 1000, chargeAmps );

      this.mVoltsRemaining.Text = string.Format( "{0}", this.mCycleModels.First().RemainingVoltage );
      this.mNotes.Text = this.mCycleModels.First().Note;
      this.mIR1.Text = this.mCycleModels.First().IR1.ToString();
      this.mIR2.Text = this.mCycleModels.First().IR2.ToString();
      this.mIR3.Text = this.mCycleModels.First().IR3.ToString();
      this.mIR4.Text = this.mCycleModels.First().IR4.ToString();
      this.mIR5.Text = this.mCycleModels.First().IR5.ToString();
      this.mIR6.Text = this.mCycleModels.First().IR6.ToString();
      this.mIR7.Text = this.mCycleModels.First().IR7.ToString();
      this.mIR8.Text = this.mCycleModels.First().IR8.ToString();
      this.mIR9.Text = this.mCycleModels.First().IR9.ToString();
      this.mIR10.Text = this.mCycleModels.First().IR10.ToString();
      this.mIR11.Text = this.mCycleModels.First().IR11.ToString();
      this.mIR12.Text = this.mCycleModels.First().IR12.ToString();
      this.mIR13.Text = this.mCycleModels.First().IR13.ToString();
      this.mIR14.Text = this.mCycleModels.First().IR14.ToString();
      this.mIR15.Text = this.mCycleModels.First().IR15.ToString();
      this.mIR16.Text = this.mCycleModels.First().IR16.ToString();

      // Make sure we disable the unavailable cells in the IR table
      List<TextBox> cells = new List<TextBox>( 11 )
      {
        this.mIR2,
        this.mIR3,
        this.mIR4,
        this.mIR5,
        this.mIR6,
        this.mIR7,
        this.mIR8,
        this.mIR9,
        this.mIR10,
        this.mIR11,
        this.mIR12,
        this.mIR13,
        this.mIR14,
        this.mIR15,
        this.mIR16
      };

      // Counter k pairs with box mIR(k+1), so a box is disabled when the cell count is at most k.
      // With 3 cells, mIR2 and mIR3 stay enabled and mIR4 through mIR16 are disabled. mIR1 is
      // never in the list, so it is always enabled, which leaves room for a total pack IR.
      int cellCounter = 1;
      foreach( TextBox textBox in cells )
      {
        if( this.mBatteryModels.First().CellsInSeries <= cellCounter++ )
        {
          textBox.Enabled = false;
        }
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Reloads every cycle type into the combo box and selects the entry whose Type text matches
    /// the given model. The edit button starts disabled and is enabled only when a match is found,
    /// so a null model or an empty Type leaves nothing selected.
    /// </summary>
    private void LoadCycleTypeList( CycleType selectedCycleTypeModel )
    {
      this.mEditCycleType.Enabled = false;

      List<CycleType> list = new CycleTypeRepository( databaseHelper ).GetCycleTypes();

      this.mCycleTypeList.Items.Clear();
      int index;
      foreach( CycleType cycleType in list )
      {
        // The match is by Type text rather than Id, so a type that was just saved can be
        // reselected by name. If two types share a name, the later one ends up selected.
        index = this.mCycleTypeList.Items.Add( cycleType );
        if( null != selectedCycleTypeModel
          && !string.IsNullOrEmpty( selectedCycleTypeModel.Type )
          && selectedCycleTypeModel.Type == cycleType.Type )
        {
          this.mCycleTypeList.SelectedIndex = index;
          this.mEditCycleType.Enabled = true;
        };
      }
    }

    /// <summary>
    /// A null model makes CycleTypeForm create a new type. Only an OK result saves the type and
    /// refreshes the list with it selected; the dialog is disposed in both cases.
    /// </summary>
    private void OpenCycleTypeForm( CycleType cycleTypeModel = null )
    {
      CycleTypeForm form = new CycleTypeForm( cycleTypeModel );

      DialogResult result = form.ShowDialog( this );

      if( result == DialogResult.OK )
      {
        this.SaveCycleType( form.CycleTypeModel );
        this.LoadCycleTypeList( form.CycleTypeModel );
      }
      form.Dispose();
    }

    /// <summary>
    /// When saving fails, only the exception's InnerException is written to the console, and
    /// OpenCycleTypeForm still reloads the list afterwards.
    /// </summary>
    private void SaveCycleType( CycleType cycleTypeModel )
    {
      try
      {
        CycleTypeRepository cycleTypeRepository = new CycleTypeRepository( databaseHelper );
        cycleTypeRepository.Save( cycleTypeModel );
      }
      catch( System.Exception ex )
      {
        System.Console.WriteLine( ex.InnerException );
      }
    }

    #endregion

    #region UI Controls

    /// <summary>
    /// mOK carries DialogResult.OK, so the form closes after this handler unless SaveCycle resets
    /// the result to None.
    /// </summary>
    private void ctlOK_Click( object sender, EventArgs e )
    {
      this.SaveCycle();

      // Move the imported file name if specified...
      if( this.DialogResult != DialogResult.None && !string.IsNullOrEmpty(this.mImportFileName) )
      {
        try
        {
          // Renaming adds ".IMPORTED", so the file no longer matches the dialog's *.xml filter.
          // This runs only when a file was actually imported and the save did not stop the dialog
          // from closing.
          File.Move( this.mImportFileName, string.Format( "{0}.IMPORTED", this.mImportFileName ) );
        }
        catch( Exception ex )
        {
          // The cycle is already saved; only the rename failed.
          MessageBox.Show( this, ex.Message );
        }
      }
        
    }

    /// <summary>
    /// Refreshes the amps label on every edit of the rate box, including the one the import makes
    /// by code. Empty text or a lone "." has no numeric value, so the label is cleared instead.
    /// </summary>
    private void ctlCycleRate_TextChanged( object sender, EventArgs e )
    {
      if( mChargeRate.Text == string.Empty || mChargeRate.Text == "." )
      {
        mCalculatedAmps.Text = string.Empty;
        return;
      }

      decimal chargeRate = System.Convert.ToDecimal( mChargeRate.Text );
      // Uses the same rate times total capacity formula as the Load handler.
      decimal chargeAmps = chargeRate * this.mTotalCapacity;
      mCalculatedAmps.Text = string.Format( "= ( {0}A or {1}mAh )", chargeAmps / 1000, chargeAmps );
    }

    /// <summary>
    /// Writes the form values into every working cycle and saves each one in turn. A missing cycle
    /// type stops the save and keeps the dialog open by setting DialogResult to None.
    /// </summary>
    private void SaveCycle()
    {
      if( this.mCycleTypeList.SelectedIndex == -1 )
      {
        this.DialogResult = System.Windows.Forms.DialogResult.None;

        MessageBox.Show( this
          , "Charge cycle must indicate the type of cycle being used."
          , "Invalid Cycle Type"
          , MessageBoxButtons.OK
          , MessageBoxIcon.Error );

        return;
      }

      foreach( Cycle cycleModel in this.mCycleModels )
      {
        // Every cycle in a parallel set gets identical date, rate, voltage, IR and note values
        // taken from the shared inputs.
        cycleModel.CycleDate = this.mCycleDate.Value;
        // A cycle whose BatteryId is still 0 stops the save with an exception. Cycles already
        // saved earlier in this loop stay saved.
        if( 0 == cycleModel.BatteryId )
        {
          throw new Exception( "Invalid battery specified while saving a charge cycle." );
        }

        // Determine if we are dealing with a parallel charge cycle, or edit an existing one.
        if( null == CycleModel )
          cycleModel.IsParallel = this.mBatteryList.Items.Count == 1 ? false : true;
        else
          cycleModel.IsParallel = this.CycleModel.IsParallel;

        cycleModel.CycleTypeId = ((CycleType)this.mCycleTypeList.SelectedItem).Id;
        if( 0 == cycleModel.CycleTypeId )
        {
          throw new Exception( "Invalid cycle type specified while saving a charge cycle." );
        }
        // An empty box is stored as 0; any other text goes through Convert.ToDecimal.
        cycleModel.ChargeRate = this.mChargeRate.Text == string.Empty ? new decimal( 0 ) : System.Convert.ToDecimal( this.mChargeRate.Text );
        cycleModel.RemainingVoltage = this.mVoltsRemaining.Text == string.Empty ? new decimal( 0 ) : System.Convert.ToDecimal( this.mVoltsRemaining.Text );

        // Disabled IR boxes still hold whatever text Load or the import put in them, and that text
        // is saved too.
        cycleModel.IR1 = this.mIR1.Text == string.Empty ? new decimal( 0 ) : System.Convert.ToDecimal( this.mIR1.Text );
        cycleModel.IR2 = this.mIR2.Text == string.Empty ? new decimal( 0 ) : System.Convert.ToDecimal( this.mIR2.Text );
        cycleModel.IR3 = this.mIR3.Text == string.Empty ? new decimal( 0 ) : System.Convert.ToDecimal( this.mIR3.Text );
        cycleModel.IR4 = this.mIR4.Text == string.Empty ? new decimal( 0 ) : System.Convert.ToDecimal( this.mIR4.Text );
        cycleModel.IR5 = this.mIR5.Text == string.Empty ? new decimal( 0 ) : System.Convert.ToDecimal( this.mIR5.Text );
        cycleModel.IR6 = this.mIR6.Text == string.Empty ? new decimal( 0 ) : System.Convert.ToDecimal( this.mIR6.Text );
        cycleModel.IR7 = this.mIR7.Text == string.Empty ? new decimal( 0 ) : System.Convert.ToDecimal( this.mIR7.Text );
        cycleModel.IR8 = this.mIR8.Text == string.Empty ? new decimal( 0 ) : System.Convert.ToDecimal( this.mIR8.Text );
        cycleModel.IR9 = this.mIR9.Text == string.Empty ? new decimal( 0 ) : System.Convert.ToDecimal( this.mIR9.Text );
        cycleModel.IR10 = this.mIR10.Text == string.Empty ? new decimal( 0 ) : System.Convert.ToDecimal( this.mIR10.Text );
        cycleModel.IR11 = this.mIR11.Text == string.Empty ? new decimal( 0 ) : System.Convert.ToDecimal( this.mIR11.Text );
        cycleModel.IR12 = this.mIR12.Text == string.Empty ? new decimal( 0 ) : System.Convert.ToDecimal( this.mIR12.Text );
        cycleModel.IR13 = this.mIR13.Text == string.Empty ? new decimal( 0 ) : System.Convert.ToDecimal( this.mIR13.Text );
        cycleModel.IR14 = this.mIR14.Text == string.Empty ? new decimal( 0 ) : System.Convert.ToDecimal( this.mIR14.Text );
        cycleModel.IR15 = this.mIR15.Text == string.Empty ? new decimal( 0 ) : System.Convert.ToDecimal( this.mIR15.Text );
        cycleModel.IR16 = this.mIR16.Text == string.Empty ? new decimal( 0 ) : System.Convert.ToDecimal( this.mIR16.Text );

        cycleModel.Note = this.mNotes.Text;

        CycleRepository cycleRepository = new CycleRepository( databaseHelper );
        cycleRepository.Save( cycleModel );
      }

      // Make the last cycle instance the one to return in the cycle model
      this.CycleModel = this.mCycleModels.Last();
    }

    private void ctlNewCycleType_Click( object sender, EventArgs e )
    {
      this.OpenCycleTypeForm();
    }

    private void ctlEditCycleType_Click( object sender, EventArgs e )
    {
      this.OpenCycleTypeForm( (CycleType)this.mCycleTypeList.SelectedItem );
    }

    private void ctlCycleTypeList_SelectedIndexChanged( object sender, EventArgs e )
    {
      // Edit makes sense only while a type is selected.
      this.mEditCycleType.Enabled = this.mCycleTypeList.SelectedIndex != -1;
    }

    private void ctlCycleRate_KeyPress( object sender, KeyPressEventArgs e )
    {
      // Each numeric box passes its key presses through TextUtilities.OnlyNumeric, and setting
      // Handled to true discards the key. The remaining-voltage box passes 3 as the fourth
      // argument, while the rate box and every IR box pass 2.
      e.Handled = TextUtilities.OnlyNumeric( sender as TextBox, e.KeyChar, true, 2, false );
    }

    private void ctlVoltsRemaining_KeyPress( object sender, KeyPressEventArgs e )
    {
      e.Handled = TextUtilities.OnlyNumeric( sender as TextBox, e.KeyChar, true, 3, false );
    }

    private void ctlIR1_KeyPress( object sender, KeyPressEventArgs e )
    {
      e.Handled = TextUtilities.OnlyNumeric( sender as TextBox, e.KeyChar, true, 2, false );
    }

    private void ctlIR2_KeyPress( object sender, KeyPressEventArgs e )
    {
      e.Handled = TextUtilities.OnlyNumeric( sender as TextBox, e.KeyChar, true, 2, false );
    }

    private void ctlIR3_KeyPress( object sender, KeyPressEventArgs e )
    {
      e.Handled = TextUtilities.OnlyNumeric( sender as TextBox, e.KeyChar, true, 2, false );
    }

    private void ctlIR4_KeyPress( object sender, KeyPressEventArgs e )
    {
      e.Handled = TextUtilities.OnlyNumeric( sender as TextBox, e.KeyChar, true, 2, false );
    }

    private void ctlIR5_KeyPress( object sender, KeyPressEventArgs e )
    {
      e.Handled = TextUtilities.OnlyNumeric( sender as TextBox, e.KeyChar, true, 2, false );
    }

    private void ctlIR6_KeyPress( object sender, KeyPressEventArgs e )
    {
      e.Handled = TextUtilities.OnlyNumeric( sender as TextBox, e.KeyChar, true, 2, false );
    }

    private void ctlIR7_KeyPress( object sender, KeyPressEventArgs e )
    {
      e.Handled = TextUtilities.OnlyNumeric( sender as TextBox, e.KeyChar, true, 2, false );
    }

    private void ctlIR8_KeyPress( object sender, KeyPressEventArgs e )
    {
      e.Handled = TextUtilities.OnlyNumeric( sender as TextBox, e.KeyChar, true, 2, false );
    }

    private void ctlIR9_KeyPress( object sender, KeyPressEventArgs e )
    {
      e.Handled = TextUtilities.OnlyNumeric( sender as TextBox, e.KeyChar, true, 2, false );
    }

    private void ctlIR10_KeyPress( object sender, KeyPressEventArgs e )
    {
      e.Handled = TextUtilities.OnlyNumeric( sender as TextBox, e.KeyChar, true, 2, false );
    }

    private void ctlIR11_KeyPress( object sender, KeyPressEventArgs e )
    {
      e.Handled = TextUtilities.OnlyNumeric( sender as TextBox, e.KeyChar, true, 2, false );
    }

    private void ctlIR12_KeyPress( object sender, KeyPressEventArgs e )
    {
      e.Handled = TextUtilities.OnlyNumeric( sender as TextBox, e.KeyChar, true, 2, false );
    }

    private void ctlIR13_KeyPress( object sender, KeyPressEventArgs e )
    {
      e.Handled = TextUtilities.OnlyNumeric( sender as TextBox, e.KeyChar, true, 2, false );
    }

    private void ctlIR14_KeyPress( object sender, KeyPressEventArgs e )
    {
      e.Handled = TextUtilities.OnlyNumeric( sender as TextBox, e.KeyChar, true, 2, false );
    }

    private void ctlIR15_KeyPress( object sender, KeyPressEventArgs e )
    {
      e.Handled = TextUtilities.OnlyNumeric( sender as TextBox, e.KeyChar, true, 2, false );
    }

    private void ctlIR16_KeyPress( object sender, KeyPressEventArgs e )
    {
      e.Handled = TextUtilities.OnlyNumeric( sender as TextBox, e.KeyChar, true, 2, false );
    }

    /// <summary>
    /// Path of the last file that imported successfully. ctlOK_Click renames this file after
    /// saving; it stays empty when nothing was imported or the import was rejected.
    /// </summary>
    private string mImportFileName = string.Empty;
    /// <summary>
    /// Any failure while parsing or filling the form, such as an empty record list or a zero total
    /// capacity in the division, is caught and shown as a message box.
    /// </summary>
    private void mImport_Click( object sender, EventArgs e )
    {
      try
      {
        // Create dialog box and set the options
        OpenFileDialog openFileDialog = new OpenFileDialog()
        {
          Title = "Import Cycle Data From File",
          InitialDirectory = @".\",
          Multiselect = false,
          CheckPathExists = true,
          DefaultExt = ".xml",
          Filter = "XML Files (*.xml)|*.xml",
          SupportMultiDottedExtensions = true
        };

        // Show the dialog box and check the result
        DialogResult result = openFileDialog.ShowDialog( this );
        if( result == DialogResult.OK && openFileDialog.FileName.Length >= 0 )
        {
          // Only the last parsed record fills the form.
          this.mPl6Models = new CellproPowerLab6().ParseDataFile( openFileDialog.FileName );
          CellproPowerLab6Model pl6Model = this.mPl6Models.Last();

          // Checked against the first battery's cell count only. In parallel mode Load has already
          // ensured every battery has the same count.
          if( pl6Model.Cells == this.mBatteryModels[0].CellsInSeries )
          {
            // Converts the charger's current into a C rate by dividing by the total capacity in
            // Ah. For example, 4.4 A with a total of 4400 gives 4.4 / 4.4 = 1.000.
            decimal chargerate = pl6Model.SupplyAmps / ((decimal)mTotalCapacity / 1000);

            this.mCycleDate.Value = pl6Model.DateTime;
            // Setting this text raises ctlCycleRate_TextChanged, which recalculates the amps label
            // from the imported rate.
            this.mChargeRate.Text = chargerate.ToString( "0.000" );
            this.mVoltsRemaining.Text = pl6Model.PackVolts.ToString( "0.000" );

            this.mIR1.Text = String.Format( "{0}", pl6Model.Cell1IR );
            this.mIR2.Text = String.Format( "{0}", pl6Model.Cell2IR );
            this.mIR3.Text = String.Format( "{0}", pl6Model.Cell3IR );
            this.mIR4.Text = String.Format( "{0}", pl6Model.Cell4IR );
            this.mIR5.Text = String.Format( "{0}", pl6Model.Cell5IR );
            this.mIR6.Text = String.Format( "{0}", pl6Model.Cell6IR );
            this.mIR7.Text = String.Format( "{0}", pl6Model.Cell7IR );
            this.mIR8.Text = String.Format( "{0}", pl6Model.Cell8IR );
            this.mIR9.Text = String.Format( "{0}", pl6Model.Cell9IR );
            this.mIR10.Text = String.Format( "{0}", pl6Model.Cell10IR );
            this.mIR11.Text = String.Format( "{0}", pl6Model.Cell11IR );
            this.mIR12.Text = String.Format( "{0}", pl6Model.Cell12IR );
            this.mIR13.Text = String.Format( "{0}", pl6Model.Cell13IR );
            this.mIR14.Text = String.Format( "{0}", pl6Model.Cell14IR );
            this.mIR15.Text = String.Format( "{0}", pl6Model.Cell15IR );
            this.mIR16.Text = String.Format( "{0}", pl6Model.Cell16IR );

            this.mNotes.Text = pl6Model.Notes;

            // Stored only after the inputs have been filled, so a rejected or failed import is
            // never renamed on OK.
            this.mImportFileName = openFileDialog.FileName;
          }
          else
          {
            MessageBox.Show( this
              , "The cell count in the import file doesn't match the cell count of the selected battery. Unable to import the charge data.",
              "Import Error"
              , MessageBoxButtons.OK
              , MessageBoxIcon.Error );
          }
        }
      }
      catch( Exception ex )
      {
        MessageBox.Show( this, ex.Message );
      }
    }
    #endregion
  }
}
