using System.Windows.Forms;
using System.Windows.Forms.Integration;
using static SYRANO.Configuration.Delegates;
using TheoryLibrary;

namespace SYRANO.Controls
{
    /// <summary>
    /// Hosts the WPF ScalePicker on a WinForms form. Only this class names WPF types, so the
    /// pool editor and everything that creates it load where WPF is missing.
    /// </summary>
    internal sealed class ScalePickerHost : UserControl
    {
        private readonly ScalePicker picker_;

        internal event VoidKeyDelegate ValueChanged;

        public ScalePickerHost()
        {
            picker_ = new ScalePicker();
            picker_.ValueChanged += delegate(Enums.Keys key) { if (ValueChanged != null) ValueChanged(key); };
            ElementHost host = new ElementHost();
            host.Dock = DockStyle.Fill;
            host.Child = picker_;
            Controls.Add(host);
            Size = new System.Drawing.Size(300, 300);
        }

        public Enums.Keys Value
        {
            get { return picker_.Value; }
        }

        public void SetBoldedKey(Enums.Keys key, bool bold)
        {
            picker_.SetBoldedKey(key, bold);
        }
    }
}
