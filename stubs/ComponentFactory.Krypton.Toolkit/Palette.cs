// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), which no registry here
// serves: the state, content and palette chains that the program sets. A font set through them
// applies to the control that owns them; the other choices are kept as values.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>The look of a control in every state.</summary>
    public sealed class PaletteState
    {
        private readonly Control owner_;
        private PaletteContent content_;
        private PaletteContent shortText_;
        private PaletteState comboBox_;
        private PaletteState item_;
        private PaletteBack back_;

        internal PaletteState(Control owner)
        {
            owner_ = owner;
        }

        public PaletteContent Content
        {
            get { return content_ ?? (content_ = new PaletteContent(owner_)); }
        }

        public PaletteContent ShortText
        {
            get { return shortText_ ?? (shortText_ = new PaletteContent(owner_)); }
        }

        public PaletteState ComboBox
        {
            get { return comboBox_ ?? (comboBox_ = new PaletteState(owner_)); }
        }

        public PaletteState Item
        {
            get { return item_ ?? (item_ = new PaletteState(owner_)); }
        }

        public PaletteBack Back
        {
            get { return back_ ?? (back_ = new PaletteBack()); }
        }

        public PaletteBackStyle BackStyle { get; set; }
    }

    /// <summary>The text of a control; its font is the owner's font.</summary>
    public sealed class PaletteContent
    {
        private readonly Control owner_;
        private PaletteContent shortText_;
        private Font font_;

        internal PaletteContent(Control owner)
        {
            owner_ = owner;
        }

        public PaletteContent ShortText
        {
            get { return shortText_ ?? (shortText_ = new PaletteContent(owner_)); }
        }

        public Font Font
        {
            get { return owner_ != null ? owner_.Font : font_; }
            set
            {
                font_ = value;
                if (owner_ != null) owner_.Font = value;
            }
        }
    }

    public sealed class PaletteBack
    {
        /// <summary>
        /// Only stored: nothing paints with it, whereas the toolkit uses it as a background colour.
        /// </summary>
        public Color Color1 { get; set; }
    }

    /// <summary>The text, extra text and image that a label or button shows.</summary>
    public sealed class ContentValues
    {
        private readonly Control owner_;
        private readonly Action<Image> showImage_;
        private Image image_;

        internal ContentValues(Control owner, Action<Image> showImage)
        {
            owner_ = owner;
            showImage_ = showImage;
            ImageStates = new ImageStates();
        }

        public string Text
        {
            get { return owner_.Text; }
            set { owner_.Text = value; }
        }

        public string ExtraText { get; set; }

        public Image Image
        {
            get { return image_; }
            set
            {
                image_ = value;
                showImage_(value);
            }
        }

        public ImageStates ImageStates { get; private set; }
    }

    public sealed class ImageStates
    {
        public Image ImageCheckedNormal { get; set; }

        public Image ImageCheckedPressed { get; set; }

        public Image ImageCheckedTracking { get; set; }
    }

    /// <summary>A set of styles that forms share; only kept as values here.</summary>
    public sealed class KryptonPalette : Component
    {
        public KryptonPalette(IContainer container)
        {
            container.Add(this);
            ControlStyles = new PaletteControlStyles();
            GridStyles = new PaletteGridStyles();
        }

        public PaletteControlStyles ControlStyles { get; private set; }

        public PaletteGridStyles GridStyles { get; private set; }
    }

    public sealed class PaletteStyle
    {
        public PaletteStyle()
        {
            // With no owner, a font set on a shared palette style is only stored and reaches no
            // control. In the toolkit it applies to the controls that use the style.
            StateCommon = new PaletteState(null);
        }

        public PaletteState StateCommon { get; private set; }
    }

    public sealed class PaletteControlStyles
    {
        public PaletteControlStyles()
        {
            ControlCustom1 = new PaletteStyle();
        }

        public PaletteStyle ControlCustom1 { get; private set; }
    }

    public sealed class PaletteGridStyles
    {
        public PaletteGridStyles()
        {
            GridCommon = new PaletteStyle();
            GridCustom1 = new PaletteStyle();
            GridList = new PaletteStyle();
            GridSheet = new PaletteStyle();
        }

        public PaletteStyle GridCommon { get; private set; }

        public PaletteStyle GridCustom1 { get; private set; }

        public PaletteStyle GridList { get; private set; }

        public PaletteStyle GridSheet { get; private set; }
    }
}
