// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), which no registry here
// serves: a button that lets the user pick a colour and reports it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public sealed class ColorEventArgs : EventArgs
    {
        public ColorEventArgs(Color color)
        {
            Color = color;
        }

        public Color Color { get; private set; }
    }

    public class KryptonColorButton : Button
    {
        public KryptonColorButton()
        {
            Values = new ContentValues(this, image => Image = image);
        }

        public event EventHandler<ColorEventArgs> SelectedColorChanged;

        public PaletteMode PaletteMode { get; set; }

        public ButtonStyle ButtonStyle { get; set; }

        public ContentValues Values { get; private set; }

        public bool VisibleMoreColors { get; set; }

        public bool VisibleRecent { get; set; }

        public bool VisibleStandard { get; set; }

        /// <summary>Asks for a colour and raises SelectedColorChanged with the one chosen.</summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog dialog = new ColorDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK && SelectedColorChanged != null)
                    SelectedColorChanged(this, new ColorEventArgs(dialog.Color));
            }
        }
    }
}
