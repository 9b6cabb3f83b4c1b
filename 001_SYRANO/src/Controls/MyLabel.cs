/*
 * Subclasses the Krypton label without changes; the constructor only calls the base.
 */
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace SYRANO.Controls
{
  public class MyLabel : ComponentFactory.Krypton.Toolkit.KryptonLabel
  {
    public MyLabel() : base()
    {
    }
  }
}
