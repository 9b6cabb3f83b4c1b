// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), which no registry here
// serves: each Krypton control is its WinForms counterpart with the members the program sets.
using System;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// A plain Form, unlike the toolkit's KryptonForm, which draws its own palette-styled caption
    /// and borders.
    /// </summary>
    public class KryptonForm : Form
    {
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            AutoSize = true;
            StateCommon = new PaletteState(this);
            Values = new ContentValues(this, image => Image = image);
        }

        /// <summary>
        /// PaletteMode and LabelStyle are only stored and nothing reads them, whereas the toolkit
        /// draws the label by them.
        /// </summary>
        public PaletteMode PaletteMode { get; set; }

        public LabelStyle LabelStyle { get; set; }

        public PaletteState StateCommon { get; private set; }

        public ContentValues Values { get; private set; }
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ContentValues(this, image => Image = image);
        }

        public PaletteMode PaletteMode { get; set; }

        public ButtonStyle ButtonStyle { get; set; }

        public ContentValues Values { get; private set; }
    }

    public class KryptonCheckBox : CheckBox
    {
    }

    public class KryptonTextBox : TextBox
    {
        public PaletteMode PaletteMode { get; set; }

        public InputControlStyle InputControlStyle { get; set; }
    }

    public class KryptonComboBox : ComboBox
    {
        public KryptonComboBox()
        {
            StateCommon = new PaletteState(this);
        }

        public PaletteMode PaletteMode { get; set; }

        public InputControlStyle InputControlStyle { get; set; }

        public PaletteBackStyle DropBackStyle { get; set; }

        public ButtonStyle DropButtonStyle { get; set; }

        public ButtonStyle ItemStyle { get; set; }

        public PaletteState StateCommon { get; private set; }
    }

    public class KryptonNumericUpDown : NumericUpDown
    {
        public KryptonNumericUpDown()
        {
            StateCommon = new PaletteState(this);
        }

        public PaletteMode PaletteMode { get; set; }

        public InputControlStyle InputControlStyle { get; set; }

        public ButtonStyle UpDownButtonStyle { get; set; }

        public PaletteState StateCommon { get; private set; }
    }

    public class KryptonDataGridView : DataGridView
    {
        public KryptonDataGridView()
        {
            StateCommon = new PaletteState(this);
            GridStyles = new DataGridViewStyles();
        }

        public PaletteMode PaletteMode { get; set; }

        public PaletteState StateCommon { get; private set; }

        public DataGridViewStyles GridStyles { get; private set; }

        /// <summary>
        /// Follows the BindingSource behind the grid, so that a list given to it later is bound
        /// again: Mono's grid maps DataPropertyName columns only when its DataSource is set.
        /// </summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            BindingSource source = DataSource as BindingSource;
            if (source != null)
            {
                source.DataSourceChanged -= Source_DataSourceChanged;
                source.DataSourceChanged += Source_DataSourceChanged;
            }
        }

        private void Source_DataSourceChanged(object sender, EventArgs e)
        {
            object source = DataSource;
            DataSource = null;
            DataSource = source;
        }
    }

    public sealed class DataGridViewStyles
    {
        public DataGridViewStyle Style { get; set; }

        public PaletteBackStyle StyleBackground { get; set; }

        public GridStyle StyleColumn { get; set; }

        public GridStyle StyleDataCells { get; set; }

        public GridStyle StyleRow { get; set; }
    }

    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
    }
}
