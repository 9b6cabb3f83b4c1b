/*
 * Krypton checkbox subclass that adds nothing beyond an empty constructor.
 */
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace SYRANO.Controls
{
    internal sealed class MyCheckBox : KryptonCheckBox
    {
        #region Constructors

        public MyCheckBox()
        {            
        }
        #endregion
    }
}
