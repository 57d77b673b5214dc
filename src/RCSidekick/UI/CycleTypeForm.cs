using System;
using Database.Model;

namespace RCSidekick.UI
{
  public partial class CycleTypeForm : BaseForm
  {
    #region Class Properties

    /// <summary>
    /// This is the cycle type to edit on input, or null for a new one. After OK it holds the type
    /// with the name typed in.
    /// </summary>
    public CycleType CycleTypeModel { get; set; }

    #endregion

    #region Constructors

    public CycleTypeForm( CycleType cycleTypeModel )
    {
      this.CycleTypeModel = cycleTypeModel;
      this.InitializeComponent();
    }

    #endregion

    #region Events

    private void CycleTypeForm_Load( object sender, EventArgs e )
    {
      this.Text = null == this.CycleTypeModel ? "New Cycle Type" : "Edit Cycle Type";
      this.mType.Text = null == this.CycleTypeModel ? string.Empty : this.CycleTypeModel.Type;
    }

    #endregion

    #region UI Controls

    private void ctlOK_Click( object sender, EventArgs e )
    {
      if( null == this.CycleTypeModel )
        this.CycleTypeModel = new CycleType();

      this.CycleTypeModel.Type = this.mType.Text;
    }

    #endregion
  }
}
