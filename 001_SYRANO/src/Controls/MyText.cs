using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace SYRANO.Controls
{
  /// <summary>
  /// The my text.
  /// </summary>
  internal sealed class MyText : ComponentFactory.Krypton.Toolkit.KryptonTextBox
  {
    #region Ctor

    /// <summary>
    /// Initializes a new instance of the <see cref="MyText"/> class.
    /// </summary>
    public MyText()
      : base()
    {
    }
    #endregion
  }
}
