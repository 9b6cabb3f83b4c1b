/*
 * A Krypton combo box whose box text and drop-down item text share one 8-point Lucida Sans Unicode
 * font.
 */
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;

namespace SYRANO.Controls
{
    internal sealed class MyCombo : KryptonComboBox
    {
        public MyCombo()
        {
            Font f = new Font("Lucida Sans Unicode", 8);
            this.StateCommon.ComboBox.Content.Font = f;
            this.StateCommon.Item.Content.ShortText.Font = f;
        }
    }
}
