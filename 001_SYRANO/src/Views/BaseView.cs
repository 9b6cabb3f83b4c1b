using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace SYRANO.Views
{
  /// <summary>
  /// The base view.
  /// </summary>
  class BaseView : ComponentFactory.Krypton.Toolkit.KryptonForm
  {
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">
    /// true if managed resources should be disposed; otherwise, false.
    /// </param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// This method is used by designer support.
    /// Do not edit the contents of this method
    /// with code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseView));
      this.kryptonPalette1 = new ComponentFactory.Krypton.Toolkit.KryptonPalette(this.components);
      this.SuspendLayout();
      // 
      // kryptonPalette1
      // 
      this.kryptonPalette1.ControlStyles.ControlCustom1.StateCommon.Back.Color1 = System.Drawing.Color.Red;
      this.kryptonPalette1.GridStyles.GridCommon.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
      this.kryptonPalette1.GridStyles.GridCustom1.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
      this.kryptonPalette1.GridStyles.GridList.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
      this.kryptonPalette1.GridStyles.GridSheet.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
      // 
      // BaseView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(292, 266);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "BaseView";
      this.Text = "Harmonia Randomizer";
      this.ResumeLayout(false);

    }
    #region Private fields

    /// <summary>
    /// The components.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// The kryptonPalette 1.
    /// </summary>
    internal KryptonPalette kryptonPalette1;
    #endregion
    #region Ctor

    /// <summary>
    /// Initializes a new instance of the <see cref="BaseView"/> class.
    /// </summary>
    public BaseView()
    {
      InitializeComponent();
    }
    #endregion
  }
}
