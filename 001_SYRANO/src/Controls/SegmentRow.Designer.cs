#pragma warning disable 1591

namespace SYRANO.Controls
{
    partial class SegmentRow
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SegmentRow));
            this.groupPeripheralTriads = new System.Windows.Forms.GroupBox();
            this.comboLastTriad = new MyCombo();
            this.comboFirstTriad = new MyCombo();
            this.myLabel8 = new MyLabel();
            this.myLabel9 = new MyLabel();
            this.groupOctave = new System.Windows.Forms.GroupBox();
            this.numericOctaveMax = new MyNumeric();
            this.numericOctaveMin = new MyNumeric();
            this.myLabel6 = new MyLabel();
            this.myLabel7 = new MyLabel();
            this.groupDuration = new System.Windows.Forms.GroupBox();
            this.comboMinDuration = new MyCombo();
            this.comboMaxDuration = new MyCombo();
            this.myLabel5 = new MyLabel();
            this.myLabel4 = new MyLabel();
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.myLabel1 = new MyLabel();
            this.myLabel2 = new MyLabel();
            this.imageButtonLock = new MyToggleImageButton();
            this.imageButtonRandomizeNotes = new MyImageButton();
            this.imageButtonRandomize = new MyImageButton();
            this.imageButtonPlay = new MyImageButton();
            this.kryptonColorButton1 = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.SegmentMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyRhythmItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyNotesItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.pasteRhythmItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteNotesItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupPolyphony = new System.Windows.Forms.GroupBox();
            this.radioRandomPolyphony = new System.Windows.Forms.RadioButton();
            this.numericPolyphony = new MyNumeric();
            this.radioSpecificPolyphony = new System.Windows.Forms.RadioButton();
            this.tableLayoutDetail = new System.Windows.Forms.TableLayoutPanel();
            this.numericTranspose = new MyNumeric();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.numericBeats = new MyNumeric();
            this.buttonDetails = new MyButton();
            this.comboPool = new MyCombo();
            this.textKeyListener = new MyText();
            this.groupPeripheralTriads.SuspendLayout();
            this.groupOctave.SuspendLayout();
            this.groupDuration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonRandomizeNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonRandomize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonPlay)).BeginInit();
            this.SegmentMenu.SuspendLayout();
            this.groupPolyphony.SuspendLayout();
            this.tableLayoutDetail.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPeripheralTriads
            // 
            this.groupPeripheralTriads.Controls.Add(this.comboLastTriad);
            this.groupPeripheralTriads.Controls.Add(this.comboFirstTriad);
            this.groupPeripheralTriads.Controls.Add(this.myLabel8);
            this.groupPeripheralTriads.Controls.Add(this.myLabel9);
            this.groupPeripheralTriads.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPeripheralTriads.Font = new System.Drawing.Font("Microsoft Sans Serif", 1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupPeripheralTriads.Location = new System.Drawing.Point(418, 3);
            this.groupPeripheralTriads.Name = "groupPeripheralTriads";
            this.groupPeripheralTriads.Size = new System.Drawing.Size(234, 50);
            this.groupPeripheralTriads.TabIndex = 5;
            this.groupPeripheralTriads.TabStop = false;
            this.groupPeripheralTriads.Validated += new System.EventHandler(this.groupPeripheralTriads_Validated);
            // 
            // comboLastTriad
            // 
            this.comboLastTriad.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLastTriad.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.comboLastTriad.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.comboLastTriad.DropDownWidth = 39;
            this.comboLastTriad.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            this.comboLastTriad.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.comboLastTriad.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.comboLastTriad.Location = new System.Drawing.Point(119, 16);
            this.comboLastTriad.MaxDropDownItems = 100;
            this.comboLastTriad.Name = "comboLastTriad";
            this.comboLastTriad.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.comboLastTriad.Size = new System.Drawing.Size(106, 24);
            this.comboLastTriad.Sorted = true;
            this.comboLastTriad.StateCommon.ComboBox.Content.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            this.comboLastTriad.StateCommon.Item.Content.ShortText.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            this.comboLastTriad.TabIndex = 1;
            this.comboLastTriad.Leave += new System.EventHandler(this.ComboTriad_Leave);
            // 
            // comboFirstTriad
            // 
            this.comboFirstTriad.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboFirstTriad.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.comboFirstTriad.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.comboFirstTriad.DropDownWidth = 39;
            this.comboFirstTriad.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            this.comboFirstTriad.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.comboFirstTriad.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.comboFirstTriad.Location = new System.Drawing.Point(8, 16);
            this.comboFirstTriad.MaxDropDownItems = 100;
            this.comboFirstTriad.Name = "comboFirstTriad";
            this.comboFirstTriad.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.comboFirstTriad.Size = new System.Drawing.Size(106, 24);
            this.comboFirstTriad.Sorted = true;
            this.comboFirstTriad.StateCommon.ComboBox.Content.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            this.comboFirstTriad.StateCommon.Item.Content.ShortText.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            this.comboFirstTriad.TabIndex = 0;
            this.comboFirstTriad.Leave += new System.EventHandler(this.ComboTriad_Leave);
            // 
            // myLabel8
            // 
            this.myLabel8.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.myLabel8.Location = new System.Drawing.Point(150, 3);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.myLabel8.Size = new System.Drawing.Size(32, 15);
            this.myLabel8.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLabel8.TabIndex = 8;
            this.myLabel8.Text = "end on";
            this.myLabel8.Values.ExtraText = "";
            this.myLabel8.Values.Image = null;
            this.myLabel8.Values.Text = "end on";
            // 
            // myLabel9
            // 
            this.myLabel9.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.myLabel9.Location = new System.Drawing.Point(34, 3);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.myLabel9.Size = new System.Drawing.Size(39, 15);
            this.myLabel9.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLabel9.TabIndex = 7;
            this.myLabel9.Text = "begin on";
            this.myLabel9.Values.ExtraText = "";
            this.myLabel9.Values.Image = null;
            this.myLabel9.Values.Text = "begin on";
            // 
            // groupOctave
            // 
            this.groupOctave.Controls.Add(this.numericOctaveMax);
            this.groupOctave.Controls.Add(this.numericOctaveMin);
            this.groupOctave.Controls.Add(this.myLabel6);
            this.groupOctave.Controls.Add(this.myLabel7);
            this.groupOctave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupOctave.Font = new System.Drawing.Font("Microsoft Sans Serif", 1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupOctave.Location = new System.Drawing.Point(330, 3);
            this.groupOctave.Name = "groupOctave";
            this.groupOctave.Size = new System.Drawing.Size(82, 50);
            this.groupOctave.TabIndex = 4;
            this.groupOctave.TabStop = false;
            this.groupOctave.Validated += new System.EventHandler(this.groupOctave_Validated);
            // 
            // numericOctaveMax
            // 
            this.numericOctaveMax.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.numericOctaveMax.Location = new System.Drawing.Point(44, 16);
            this.numericOctaveMax.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericOctaveMax.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numericOctaveMax.Name = "numericOctaveMax";
            this.numericOctaveMax.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.numericOctaveMax.Size = new System.Drawing.Size(30, 23);
            this.numericOctaveMax.StateCommon.Content.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            this.numericOctaveMax.TabIndex = 2;
            this.numericOctaveMax.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.numericOctaveMax.ValueChanged += new System.EventHandler(this.numericOctaveMax_ValueChanged);
            // 
            // numericOctaveMin
            // 
            this.numericOctaveMin.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.numericOctaveMin.Location = new System.Drawing.Point(9, 16);
            this.numericOctaveMin.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericOctaveMin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numericOctaveMin.Name = "numericOctaveMin";
            this.numericOctaveMin.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.numericOctaveMin.Size = new System.Drawing.Size(30, 23);
            this.numericOctaveMin.StateCommon.Content.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            this.numericOctaveMin.TabIndex = 1;
            this.numericOctaveMin.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.numericOctaveMin.ValueChanged += new System.EventHandler(this.numericOctaveMin_ValueChanged);
            // 
            // myLabel6
            // 
            this.myLabel6.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.myLabel6.Location = new System.Drawing.Point(44, 3);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.myLabel6.Size = new System.Drawing.Size(23, 15);
            this.myLabel6.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLabel6.TabIndex = 6;
            this.myLabel6.Text = "max";
            this.myLabel6.Values.ExtraText = "";
            this.myLabel6.Values.Image = null;
            this.myLabel6.Values.Text = "max";
            // 
            // myLabel7
            // 
            this.myLabel7.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.myLabel7.Location = new System.Drawing.Point(10, 3);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.myLabel7.Size = new System.Drawing.Size(20, 15);
            this.myLabel7.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLabel7.TabIndex = 5;
            this.myLabel7.Text = "min";
            this.myLabel7.Values.ExtraText = "";
            this.myLabel7.Values.Image = null;
            this.myLabel7.Values.Text = "min";
            // 
            // groupDuration
            // 
            this.groupDuration.Controls.Add(this.comboMinDuration);
            this.groupDuration.Controls.Add(this.comboMaxDuration);
            this.groupDuration.Controls.Add(this.myLabel5);
            this.groupDuration.Controls.Add(this.myLabel4);
            this.groupDuration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupDuration.Location = new System.Drawing.Point(204, 3);
            this.groupDuration.Name = "groupDuration";
            this.groupDuration.Size = new System.Drawing.Size(120, 50);
            this.groupDuration.TabIndex = 3;
            this.groupDuration.TabStop = false;
            this.groupDuration.Validated += new System.EventHandler(this.groupDuration_Validated);
            // 
            // comboMinDuration
            // 
            this.comboMinDuration.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.comboMinDuration.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.comboMinDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMinDuration.DropDownWidth = 80;
            this.comboMinDuration.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            this.comboMinDuration.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.comboMinDuration.Items.AddRange(new object[] {
            "1",
            half_,
            quarter_,
            eighth_,
            sixteenth_});
            this.comboMinDuration.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.comboMinDuration.Location = new System.Drawing.Point(7, 16);
            this.comboMinDuration.Name = "comboMinDuration";
            this.comboMinDuration.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.comboMinDuration.Size = new System.Drawing.Size(50, 24);
            this.comboMinDuration.StateCommon.ComboBox.Content.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            this.comboMinDuration.StateCommon.Item.Content.ShortText.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            this.comboMinDuration.TabIndex = 1;
            this.comboMinDuration.SelectionChangeCommitted += new System.EventHandler(this.comboMinDuration_SelectionChangeCommitted);
            // 
            // comboMaxDuration
            // 
            this.comboMaxDuration.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.comboMaxDuration.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.comboMaxDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMaxDuration.DropDownWidth = 80;
            this.comboMaxDuration.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            this.comboMaxDuration.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.comboMaxDuration.Items.AddRange(new object[] {
            "1",
            half_,
            quarter_,
            eighth_,
            sixteenth_});
            this.comboMaxDuration.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.comboMaxDuration.Location = new System.Drawing.Point(62, 16);
            this.comboMaxDuration.Name = "comboMaxDuration";
            this.comboMaxDuration.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.comboMaxDuration.Size = new System.Drawing.Size(50, 24);
            this.comboMaxDuration.StateCommon.ComboBox.Content.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            this.comboMaxDuration.StateCommon.Item.Content.ShortText.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            this.comboMaxDuration.TabIndex = 2;
            this.comboMaxDuration.SelectionChangeCommitted += new System.EventHandler(this.comboMaxDuration_SelectionChangeCommitted);
            // 
            // myLabel5
            // 
            this.myLabel5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.myLabel5.Location = new System.Drawing.Point(72, 3);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.myLabel5.Size = new System.Drawing.Size(23, 15);
            this.myLabel5.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLabel5.TabIndex = 4;
            this.myLabel5.Text = "max";
            this.myLabel5.Values.ExtraText = "";
            this.myLabel5.Values.Image = null;
            this.myLabel5.Values.Text = "max";
            // 
            // myLabel4
            // 
            this.myLabel4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.myLabel4.Location = new System.Drawing.Point(18, 3);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.myLabel4.Size = new System.Drawing.Size(20, 15);
            this.myLabel4.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLabel4.TabIndex = 3;
            this.myLabel4.Text = "min";
            this.myLabel4.Values.ExtraText = "";
            this.myLabel4.Values.Image = null;
            this.myLabel4.Values.Text = "min";
            // 
            // toolTipMain
            // 
            this.toolTipMain.AutoPopDelay = 5000;
            this.toolTipMain.BackColor = System.Drawing.Color.LightCyan;
            this.toolTipMain.ForeColor = System.Drawing.Color.SlateGray;
            this.toolTipMain.InitialDelay = 500;
            this.toolTipMain.ReshowDelay = 100;
            // 
            // myLabel1
            // 
            this.myLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.myLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.AlternateControl;
            this.myLabel1.Location = new System.Drawing.Point(3, 11);
            this.myLabel1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.myLabel1.Size = new System.Drawing.Size(65, 19);
            this.myLabel1.TabIndex = 24;
            this.myLabel1.Text = "Polyphony:";
            this.toolTipMain.SetToolTip(this.myLabel1, "Number of notes that may be played simultaneously");
            this.myLabel1.Values.ExtraText = "";
            this.myLabel1.Values.Image = null;
            this.myLabel1.Values.Text = "Polyphony:";
            // 
            // myLabel2
            // 
            this.myLabel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.myLabel2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.AlternateControl;
            this.myLabel2.Location = new System.Drawing.Point(245, 11);
            this.myLabel2.Margin = new System.Windows.Forms.Padding(6, 3, 0, 3);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.myLabel2.Size = new System.Drawing.Size(64, 19);
            this.myLabel2.TabIndex = 25;
            this.myLabel2.Text = "Transpose:";
            this.toolTipMain.SetToolTip(this.myLabel2, "Increase or decrease the overall pitch of the phrase");
            this.myLabel2.Values.ExtraText = "";
            this.myLabel2.Values.Image = null;
            this.myLabel2.Values.Text = "Transpose:";
            // 
            // imageButtonLock
            // 
            this.imageButtonLock.Image = ((System.Drawing.Image)(resources.GetObject("imageButtonLock.Image")));
            this.imageButtonLock.ImageMouseDown = global::SYRANO.Properties.Resources.lock_down;
            this.imageButtonLock.ImageMouseOver = global::SYRANO.Properties.Resources.lock_over;
            this.imageButtonLock.Location = new System.Drawing.Point(831, 3);
            this.imageButtonLock.Name = "imageButtonLock";
            this.imageButtonLock.Size = new System.Drawing.Size(49, 50);
            this.imageButtonLock.TabIndex = 11;
            this.imageButtonLock.TabStop = false;
            this.toolTipMain.SetToolTip(this.imageButtonLock, "Prevent modifications");
            this.imageButtonLock.MouseUp += new System.Windows.Forms.MouseEventHandler(this.imageButtonLock_MouseUp);
            // 
            // imageButtonRandomizeNotes
            // 
            this.imageButtonRandomizeNotes.Image = ((System.Drawing.Image)(resources.GetObject("imageButtonRandomizeNotes.Image")));
            this.imageButtonRandomizeNotes.ImageDisabled = global::SYRANO.Properties.Resources.note_disabled;
            this.imageButtonRandomizeNotes.ImageMouseDown = global::SYRANO.Properties.Resources.note_down;
            this.imageButtonRandomizeNotes.ImageMouseOver = global::SYRANO.Properties.Resources.note_over;
            this.imageButtonRandomizeNotes.Location = new System.Drawing.Point(776, 3);
            this.imageButtonRandomizeNotes.Name = "imageButtonRandomizeNotes";
            this.imageButtonRandomizeNotes.Size = new System.Drawing.Size(49, 50);
            this.imageButtonRandomizeNotes.TabIndex = 12;
            this.imageButtonRandomizeNotes.TabStop = false;
            this.toolTipMain.SetToolTip(this.imageButtonRandomizeNotes, "Randomize notes only (preserve rhythm)");
            this.imageButtonRandomizeNotes.MouseUp += new System.Windows.Forms.MouseEventHandler(this.imageButtonRandomizeNotes_MouseUp);
            // 
            // imageButtonRandomize
            // 
            this.imageButtonRandomize.Image = ((System.Drawing.Image)(resources.GetObject("imageButtonRandomize.Image")));
            this.imageButtonRandomize.ImageDisabled = global::SYRANO.Properties.Resources.tornado_disabled;
            this.imageButtonRandomize.ImageMouseDown = global::SYRANO.Properties.Resources.tornado_down;
            this.imageButtonRandomize.ImageMouseOver = global::SYRANO.Properties.Resources.tornado_over;
            this.imageButtonRandomize.Location = new System.Drawing.Point(721, 3);
            this.imageButtonRandomize.Name = "imageButtonRandomize";
            this.imageButtonRandomize.Size = new System.Drawing.Size(49, 50);
            this.imageButtonRandomize.TabIndex = 13;
            this.imageButtonRandomize.TabStop = false;
            this.toolTipMain.SetToolTip(this.imageButtonRandomize, "Randomize");
            this.imageButtonRandomize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.imageButtonRandomize_MouseUp);
            // 
            // imageButtonPlay
            // 
            this.imageButtonPlay.Image = global::SYRANO.Properties.Resources.playcurrent;
            this.imageButtonPlay.ImageMouseDown = global::SYRANO.Properties.Resources.playcurrent_down;
            this.imageButtonPlay.ImageMouseOver = global::SYRANO.Properties.Resources.playcurrent_over;
            this.imageButtonPlay.Location = new System.Drawing.Point(666, 3);
            this.imageButtonPlay.Name = "imageButtonPlay";
            this.imageButtonPlay.Size = new System.Drawing.Size(49, 50);
            this.imageButtonPlay.TabIndex = 14;
            this.imageButtonPlay.TabStop = false;
            this.toolTipMain.SetToolTip(this.imageButtonPlay, "Play");
            this.imageButtonPlay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.imageButtonPlay_MouseUp);
            // 
            // kryptonColorButton1
            // 
            this.kryptonColorButton1.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.kryptonColorButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.kryptonColorButton1.Location = new System.Drawing.Point(893, 0);
            this.kryptonColorButton1.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonColorButton1.Name = "kryptonColorButton1";
            this.kryptonColorButton1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonColorButton1.Size = new System.Drawing.Size(17, 56);
            this.kryptonColorButton1.TabIndex = 9;
            this.kryptonColorButton1.Values.ExtraText = "";
            this.kryptonColorButton1.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonColorButton1.Values.Image")));
            this.kryptonColorButton1.Values.ImageStates.ImageCheckedNormal = null;
            this.kryptonColorButton1.Values.ImageStates.ImageCheckedPressed = null;
            this.kryptonColorButton1.Values.ImageStates.ImageCheckedTracking = null;
            this.kryptonColorButton1.Values.Text = "";
            this.kryptonColorButton1.VisibleMoreColors = false;
            this.kryptonColorButton1.VisibleRecent = false;
            this.kryptonColorButton1.VisibleStandard = false;
            this.kryptonColorButton1.SelectedColorChanged += new System.EventHandler<ComponentFactory.Krypton.Toolkit.ColorEventArgs>(this.kryptonColorButton1_SelectedColorChanged);
            this.kryptonColorButton1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kryptonColorButton1_MouseUp);
            // 
            // SegmentMenu
            // 
            this.SegmentMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.SegmentMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyRhythmItem,
            this.copyNotesItem,
            this.toolStripSeparator1,
            this.pasteRhythmItem,
            this.pasteNotesItem});
            this.SegmentMenu.Name = "contextMenuStrip1";
            this.SegmentMenu.Size = new System.Drawing.Size(144, 98);
            // 
            // copyRhythmItem
            // 
            this.copyRhythmItem.Name = "copyRhythmItem";
            this.copyRhythmItem.Size = new System.Drawing.Size(143, 22);
            this.copyRhythmItem.Text = "Copy Rhythm";
            this.copyRhythmItem.Click += new System.EventHandler(this.copyItem_Click);
            // 
            // copyNotesItem
            // 
            this.copyNotesItem.Name = "copyNotesItem";
            this.copyNotesItem.Size = new System.Drawing.Size(143, 22);
            this.copyNotesItem.Text = "Copy Notes";
            this.copyNotesItem.Click += new System.EventHandler(this.copyItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(140, 6);
            // 
            // pasteRhythmItem
            // 
            this.pasteRhythmItem.Name = "pasteRhythmItem";
            this.pasteRhythmItem.Size = new System.Drawing.Size(143, 22);
            this.pasteRhythmItem.Text = "Paste Rhythm";
            this.pasteRhythmItem.Click += new System.EventHandler(this.pasteRhythmItem_Click);
            // 
            // pasteNotesItem
            // 
            this.pasteNotesItem.Name = "pasteNotesItem";
            this.pasteNotesItem.Size = new System.Drawing.Size(143, 22);
            this.pasteNotesItem.Text = "Paste Notes";
            this.pasteNotesItem.Click += new System.EventHandler(this.pasteNotesItem_Click);
            // 
            // groupPolyphony
            // 
            this.groupPolyphony.Controls.Add(this.radioRandomPolyphony);
            this.groupPolyphony.Controls.Add(this.numericPolyphony);
            this.groupPolyphony.Controls.Add(this.radioSpecificPolyphony);
            this.groupPolyphony.Font = new System.Drawing.Font("Microsoft Sans Serif", 1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupPolyphony.Location = new System.Drawing.Point(71, 3);
            this.groupPolyphony.Name = "groupPolyphony";
            this.groupPolyphony.Size = new System.Drawing.Size(165, 35);
            this.groupPolyphony.TabIndex = 0;
            this.groupPolyphony.TabStop = false;
            this.groupPolyphony.Validated += new System.EventHandler(this.groupPolyphony_Validated);
            // 
            // radioRandomPolyphony
            // 
            this.radioRandomPolyphony.AutoSize = true;
            this.radioRandomPolyphony.Checked = true;
            this.radioRandomPolyphony.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioRandomPolyphony.Location = new System.Drawing.Point(9, 9);
            this.radioRandomPolyphony.Name = "radioRandomPolyphony";
            this.radioRandomPolyphony.Size = new System.Drawing.Size(47, 17);
            this.radioRandomPolyphony.TabIndex = 0;
            this.radioRandomPolyphony.TabStop = true;
            this.radioRandomPolyphony.Text = "Auto";
            this.radioRandomPolyphony.UseVisualStyleBackColor = true;
            // 
            // numericPolyphony
            // 
            this.numericPolyphony.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.numericPolyphony.Location = new System.Drawing.Point(126, 8);
            this.numericPolyphony.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.numericPolyphony.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericPolyphony.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericPolyphony.Name = "numericPolyphony";
            this.numericPolyphony.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.numericPolyphony.Size = new System.Drawing.Size(30, 23);
            this.numericPolyphony.StateCommon.Content.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            this.numericPolyphony.TabIndex = 2;
            this.numericPolyphony.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.numericPolyphony.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericPolyphony.Validated += new System.EventHandler(this.numericPolyphony_Validated);
            // 
            // radioSpecificPolyphony
            // 
            this.radioSpecificPolyphony.AutoSize = true;
            this.radioSpecificPolyphony.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioSpecificPolyphony.Location = new System.Drawing.Point(63, 9);
            this.radioSpecificPolyphony.Name = "radioSpecificPolyphony";
            this.radioSpecificPolyphony.Size = new System.Drawing.Size(66, 17);
            this.radioSpecificPolyphony.TabIndex = 1;
            this.radioSpecificPolyphony.TabStop = true;
            this.radioSpecificPolyphony.Text = "Specific:";
            this.radioSpecificPolyphony.UseVisualStyleBackColor = true;
            this.radioSpecificPolyphony.CheckedChanged += new System.EventHandler(this.radioSpecificPolyphony_CheckedChanged);
            // 
            // tableLayoutDetail
            // 
            this.tableLayoutDetail.ColumnCount = 7;
            this.tableLayoutMain.SetColumnSpan(this.tableLayoutDetail, 11);
            this.tableLayoutDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutDetail.Controls.Add(this.myLabel1, 0, 0);
            this.tableLayoutDetail.Controls.Add(this.groupPolyphony, 1, 0);
            this.tableLayoutDetail.Controls.Add(this.myLabel2, 3, 0);
            this.tableLayoutDetail.Controls.Add(this.numericTranspose, 4, 0);
            this.tableLayoutDetail.Location = new System.Drawing.Point(132, 57);
            this.tableLayoutDetail.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutDetail.Name = "tableLayoutDetail";
            this.tableLayoutDetail.RowCount = 1;
            this.tableLayoutDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutDetail.Size = new System.Drawing.Size(667, 40);
            this.tableLayoutDetail.TabIndex = 6;
            this.tableLayoutDetail.Visible = false;
            // 
            // numericTranspose
            // 
            this.numericTranspose.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericTranspose.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.numericTranspose.Location = new System.Drawing.Point(309, 11);
            this.numericTranspose.Margin = new System.Windows.Forms.Padding(0, 8, 3, 3);
            this.numericTranspose.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericTranspose.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            this.numericTranspose.Name = "numericTranspose";
            this.numericTranspose.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.numericTranspose.Size = new System.Drawing.Size(40, 23);
            this.numericTranspose.StateCommon.Content.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            this.numericTranspose.TabIndex = 1;
            this.numericTranspose.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.numericTranspose.Validated += new System.EventHandler(this.numericTranspose_Validated);
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.ColumnCount = 13;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutMain.Controls.Add(this.numericBeats, 2, 0);
            this.tableLayoutMain.Controls.Add(this.kryptonColorButton1, 12, 0);
            this.tableLayoutMain.Controls.Add(this.groupPeripheralTriads, 5, 0);
            this.tableLayoutMain.Controls.Add(this.buttonDetails, 0, 0);
            this.tableLayoutMain.Controls.Add(this.tableLayoutDetail, 2, 1);
            this.tableLayoutMain.Controls.Add(this.groupDuration, 3, 0);
            this.tableLayoutMain.Controls.Add(this.groupOctave, 4, 0);
            this.tableLayoutMain.Controls.Add(this.comboPool, 1, 0);
            this.tableLayoutMain.Controls.Add(this.imageButtonPlay, 7, 0);
            this.tableLayoutMain.Controls.Add(this.imageButtonRandomize, 8, 0);
            this.tableLayoutMain.Controls.Add(this.imageButtonRandomizeNotes, 9, 0);
            this.tableLayoutMain.Controls.Add(this.imageButtonLock, 10, 0);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 2;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(910, 98);
            this.tableLayoutMain.TabIndex = 24;
            this.tableLayoutMain.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tableLayoutMain_MouseClick);
            // 
            // numericBeats
            // 
            this.numericBeats.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericBeats.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.numericBeats.Location = new System.Drawing.Point(146, 20);
            this.numericBeats.Margin = new System.Windows.Forms.Padding(15, 10, 15, 3);
            this.numericBeats.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericBeats.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericBeats.Name = "numericBeats";
            this.numericBeats.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.numericBeats.Size = new System.Drawing.Size(40, 23);
            this.numericBeats.StateCommon.Content.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            this.numericBeats.TabIndex = 1;
            this.numericBeats.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.numericBeats.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericBeats.ValueChanged += new System.EventHandler(this.numericBeats_ValueChanged);
            this.numericBeats.Validated += new System.EventHandler(this.numericBeats_Validated);
            // 
            // buttonDetails
            // 
            this.buttonDetails.AutoSize = true;
            this.buttonDetails.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.buttonDetails.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonDetails.Location = new System.Drawing.Point(0, 1);
            this.buttonDetails.Margin = new System.Windows.Forms.Padding(0, 1, 1, 2);
            this.buttonDetails.Name = "buttonDetails";
            this.buttonDetails.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.buttonDetails.Size = new System.Drawing.Size(18, 53);
            this.buttonDetails.TabIndex = 10;
            this.buttonDetails.Text = "...";
            this.buttonDetails.Values.ExtraText = "";
            this.buttonDetails.Values.Image = null;
            this.buttonDetails.Values.ImageStates.ImageCheckedNormal = null;
            this.buttonDetails.Values.ImageStates.ImageCheckedPressed = null;
            this.buttonDetails.Values.ImageStates.ImageCheckedTracking = null;
            this.buttonDetails.Values.Text = "...";
            this.buttonDetails.Click += new System.EventHandler(this.buttonDetails_Click);
            // 
            // comboPool
            // 
            this.comboPool.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboPool.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridHeaderColumnList;
            this.comboPool.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.comboPool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPool.DropDownWidth = 121;
            this.comboPool.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            this.comboPool.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.comboPool.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.comboPool.Location = new System.Drawing.Point(22, 19);
            this.comboPool.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.comboPool.MaxDropDownItems = 100;
            this.comboPool.Name = "comboPool";
            this.comboPool.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.comboPool.Size = new System.Drawing.Size(106, 24);
            this.comboPool.StateCommon.ComboBox.Content.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            this.comboPool.StateCommon.Item.Content.ShortText.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            this.comboPool.TabIndex = 2;
            this.comboPool.Validating += new System.ComponentModel.CancelEventHandler(this.comboPool_Validating);
            this.comboPool.Validated += new System.EventHandler(this.comboPool_Validated);
            this.comboPool.SelectedValueChanged += new System.EventHandler(this.comboPool_SelectedValueChanged);
            // 
            // textKeyListener
            // 
            this.textKeyListener.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.textKeyListener.Location = new System.Drawing.Point(-1, 35);
            this.textKeyListener.Name = "textKeyListener";
            this.textKeyListener.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.textKeyListener.Size = new System.Drawing.Size(18, 22);
            this.textKeyListener.TabIndex = 0;
            this.textKeyListener.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SegmentRow_KeyDown);
            // 
            // SegmentRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tableLayoutMain);
            this.Controls.Add(this.textKeyListener);
            this.ContextMenuStrip = this.SegmentMenu;
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "SegmentRow";
            this.Size = new System.Drawing.Size(910, 93);
            this.Load += new System.EventHandler(this.SegmentRow_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SegmentRow_KeyDown);
            this.groupPeripheralTriads.ResumeLayout(false);
            this.groupPeripheralTriads.PerformLayout();
            this.groupOctave.ResumeLayout(false);
            this.groupOctave.PerformLayout();
            this.groupDuration.ResumeLayout(false);
            this.groupDuration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonRandomizeNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonRandomize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonPlay)).EndInit();
            this.SegmentMenu.ResumeLayout(false);
            this.groupPolyphony.ResumeLayout(false);
            this.groupPolyphony.PerformLayout();
            this.tableLayoutDetail.ResumeLayout(false);
            this.tableLayoutDetail.PerformLayout();
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Private Fields

        private const string NEWPOOL = "(New Pool)";
        private const string whole_ = "1";
        private const string half_ = "1/2";
        private const string quarter_ = "1/4";
        private const string eighth_ = "1/8";
        private const string sixteenth_ = "1/16";
        private System.Windows.Forms.GroupBox groupPeripheralTriads;
        private System.Windows.Forms.GroupBox groupOctave;
        private MyNumeric numericOctaveMax;
        private MyNumeric numericOctaveMin;
        private MyNumeric numericBeats;
        private MyCombo comboMinDuration;
        private MyCombo comboMaxDuration;
        private System.Windows.Forms.GroupBox groupDuration;
        private MyText textKeyListener;
        private System.Windows.Forms.ToolTip toolTipMain;
        private ComponentFactory.Krypton.Toolkit.KryptonColorButton kryptonColorButton1;
        private System.Windows.Forms.ContextMenuStrip SegmentMenu;
        private System.Windows.Forms.ToolStripMenuItem copyRhythmItem;
        private System.Windows.Forms.ToolStripMenuItem copyNotesItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem pasteRhythmItem;
        private System.Windows.Forms.ToolStripMenuItem pasteNotesItem;
        private MyNumeric numericTranspose;
        private MyCombo comboLastTriad;
        private MyCombo comboFirstTriad;
        private MyNumeric numericPolyphony;
        private System.Windows.Forms.GroupBox groupPolyphony;
        private System.Windows.Forms.RadioButton radioSpecificPolyphony;
        private System.Windows.Forms.RadioButton radioRandomPolyphony;
        private System.Windows.Forms.TableLayoutPanel tableLayoutDetail;
        private MyLabel myLabel1;
        private MyLabel myLabel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private MyButton buttonDetails;
        private MyCombo comboPool;
        private MyToggleImageButton imageButtonLock;
        private MyImageButton imageButtonRandomizeNotes;
        private MyImageButton imageButtonRandomize;
        private MyLabel myLabel4;
        private MyLabel myLabel5;
        private MyLabel myLabel6;
        private MyLabel myLabel7;
        private MyLabel myLabel8;
        private MyLabel myLabel9;
        private MyImageButton imageButtonPlay;

        #endregion Private Fields
    }
}

#pragma warning restore 1591
