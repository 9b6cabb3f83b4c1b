/*
 * Krypton numeric up-down whose constructor sets its common-state content font to 8-point Lucida
 * Sans Unicode.
 */
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing;

namespace SYRANO.Controls
{
    internal sealed class MyNumeric : KryptonNumericUpDown
    {
        public MyNumeric()
        {
            Font font = new Font("Lucida Sans Unicode", 8);
            StateCommon.Content.Font = font;
        }
    }
}
