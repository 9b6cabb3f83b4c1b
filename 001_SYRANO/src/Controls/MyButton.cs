/*
 * Sealed Krypton button subclass adding no behaviour of its own.
 */
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace SYRANO.Controls
{
    internal sealed class MyButton : KryptonButton
    {
        public MyButton()
        {
        }
    }
}
