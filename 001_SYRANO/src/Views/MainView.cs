/*
 * Runs the main window as one shared form that keeps the project as a top-down panel of segment
 * rows, whose child order is the playing order. Toolbar and menu handlers ask for a path or a pool
 * and then call the command methods, which pass the rows' controllers to MainViewHelper.Instance
 * to load, save, export or play. Each row added through AddSegment gets its copy, cut, paste and
 * play handlers wired to this form. During playback the player's phrase callback is marshalled
 * back to the UI thread, where playing_ maps the phrase index to a row for the status label.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SYRANO.Controls;
using SYRANO.Objects;
using TheoryLibrary;
using TheoryLibrary.MTKWrapper;
using static SYRANO.Configuration.Delegates;

namespace SYRANO.Views
{
    /// <summary>
    /// The main window: the project's segments, one row each in playing order, and the commands
    /// that work on them.
    /// </summary>
    internal sealed class MainView : BaseView
    {
        /// <summary>
        /// {0} is the playing row's 1-based position among the current rows and {1} is the current
        /// row count, so the second of five rows gives "Playing segment 2 of 5".
        /// </summary>
        private const string PLAYING = "Playing segment {0} of {1}";

        /// <summary>
        /// Created on the first read of Instance and returned on every later read.
        /// </summary>
        private static MainView instance_ = null;

        /// <summary>
        /// Holds designer components, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The rows whose phrases the player was last given, in queue order.
        /// </summary>
        private SegmentRow[] playing_ = new SegmentRow[0];

        /// <summary>
        /// The constructor is private, so this property is the only way to obtain the form.
        /// </summary>
        public static MainView Instance
        {
            get
            {
                if (instance_ == null)
                    instance_ = new MainView();
                return instance_;
            }
        }

        /// <summary>
        /// InitializeComponent must run first because panelSegments, which AddSegment fills, is
        /// created there; the single empty row means a fresh window always has one segment.
        /// </summary>
        private MainView()
        {
            InitializeComponent();
            this.Text = AppConstants.PROJECT_TITLE;
            InitializeDefaultPool();
            // Plain assignment, not +=, so this handler replaces any callback the player held
            // before.
            MainViewHelper.Instance.Player.PlayingNextPhrase = new PhrasePlayer.PlayDelegate(Player_PlayingNextPhrase);
            AddSegment(new SegmentRow(), -1);
        }

        /// <summary>
        /// Gets the rows in playing order.
        /// </summary>
        internal SegmentRow[] Segments
        {
            // Cast requires every child of the panel to be a SegmentRow; in this class the panel
            // only gains children through AddSegment(SegmentRow, int). Each read builds a new
            // array.
            get { return panelSegments.Controls.Cast<SegmentRow>().ToArray(); }
        }

        /// <summary>
        /// Gets the selected row, or null.
        /// </summary>
        internal SegmentRow SelectedSegment
        {
            // Segment_Click leaves at most one row selected; if several were, the first in playing
            // order wins.
            get { return Segments.FirstOrDefault(s => s.IsSelected); }
        }

        #region Commands

        internal void NewProject()
        {
            // Every existing row is dropped, then one empty row is added so the project is never
            // left without a segment.
            panelSegments.Controls.Clear();
            AddSegment(new SegmentRow(), -1);
        }

        internal void OpenProject(string filePath)
        {
            // A null result returns before anything changes, so the current rows, tempo and
            // instrument stay as they were.
            SegmentController[] controllers = MainViewHelper.Instance.LoadProject(filePath);
            if (controllers == null) return;

            panelSegments.Controls.Clear();
            foreach (SegmentController controller in controllers)
                AddSegment(new SegmentRow(controller), -1);
            // Setting these values raises their ValueChanged handlers, which write the same
            // numbers back to the helper.
            numericTempo.Value = MainViewHelper.Instance.BPM;
            numericProgram.Value = MainViewHelper.Instance.Program;
        }

        internal void SaveProject(string filePath)
        {
            // The controllers go out in the rows' current top-to-bottom order.
            MainViewHelper.Instance.SaveProject(filePath, GetControllers(Segments));
        }

        internal void ExportMIDI(string filePath)
        {
            MainViewHelper.Instance.ExportSegments(filePath, GetControllers(Segments));
        }

        /// <summary>
        /// Adds a row at the end, taking the selected row's settings when one is selected.
        /// </summary>
        internal void AddSegment()
        {
            SegmentRow selected = SelectedSegment;
            // The new row is built from the selected row's controller with both flags false,
            // whereas PasteSegment passes true for both.
            AddSegment(selected != null ? new SegmentRow(selected.Controller, false, false) : new SegmentRow(), -1);
        }

        internal void RemoveSegment()
        {
            SegmentRow selected = SelectedSegment;
            // With nothing selected this does nothing.
            if (selected != null) panelSegments.Controls.Remove(selected);
        }

        internal void PlaySegments(SegmentRow[] rows)
        {
            // playing_ is stored before playback starts so that later phrase callbacks index the
            // same rows that were queued; ShowPlaying(0) then shows the first one immediately.
            playing_ = rows;
            MainViewHelper.Instance.PlaySegments(GetControllers(rows));
            ShowPlaying(0);
        }

        internal void StopPlayback()
        {
            // playing_ is kept, but the status label is cleared.
            MainViewHelper.Instance.StopPlayback();
            labelStatus.Text = string.Empty;
        }

        #endregion Commands

        #region Private Methods

        /// <summary>
        /// On first start there is no pool yet: the default one holds every triad.
        /// </summary>
        private void InitializeDefaultPool()
        {
            // The default pool is built only when none is stored under its name, so a user's edits
            // to it survive later starts.
            if (!PoolManager.Instance.Contains(PoolManager.DEFAULT_POOL_NAME))
            {
                TriadPool pool = new TriadPool();
                foreach (Triad triad in TriadManager.Instance.Triads)
                    pool.Add(triad.Key, triad.Degree);
                pool.Save(PoolManager.DEFAULT_POOL_NAME);
            }
        }

        /// <summary>
        /// Adds a row at the given index, or at the end when the index is negative.
        /// </summary>
        private void AddSegment(SegmentRow row, int index)
        {
            // Each handler captures this row, so events act on the row that raised them.
            row.SegmentClick += new VoidSegmentDelegate(Segment_Click);
            // Copy and cut store the row's controller object itself; the new row is only built
            // later, on paste.
            row.SegmentCopy += delegate { MainViewHelper.Instance.CopiedController = row.Controller; };
            row.SegmentCut += delegate
            {
                MainViewHelper.Instance.CopiedController = row.Controller;
                // The cut row leaves the panel, but its controller stays in CopiedController for a
                // later paste.
                panelSegments.Controls.Remove(row);
            };
            row.SegmentPaste += delegate { PasteSegment(row); };
            // Plays only this row, so playing_ holds just this one row.
            row.PlayRequested += delegate { PlaySegments(new SegmentRow[] { row }); };
            panelSegments.Controls.Add(row);
            // Controls.Add always appends; SetChildIndex then moves the row. Pasting after the row
            // at index 2 appends the new row and moves it to 3, which shifts every later row down
            // by one.
            if (index >= 0) panelSegments.Controls.SetChildIndex(row, index);
        }

        /// <summary>
        /// Inserts a copy of the copied segment, phrase and colour included, after the row.
        /// </summary>
        private void PasteSegment(SegmentRow row)
        {
            // With nothing copied, paste does nothing.
            SegmentController copied = MainViewHelper.Instance.CopiedController;
            if (copied != null)
                AddSegment(new SegmentRow(copied, true, true), panelSegments.Controls.GetChildIndex(row) + 1);
        }

        private static SegmentController[] GetControllers(SegmentRow[] rows)
        {
            // Keeps the order of the rows passed in.
            return rows.Select(r => r.Controller).ToArray();
        }

        private void ShowPlaying(int phrase)
        {
            // Past the end of playing_ the label is emptied. With playing_ holding one row that
            // sits third of five, phrase 0 gives "Playing segment 3 of 5" and phrase 1 clears it.
            // The position comes from IndexOf over the current rows, plus one.
            labelStatus.Text = phrase < playing_.Length ?
                string.Format(PLAYING, Array.IndexOf(Segments, playing_[phrase]) + 1, panelSegments.Controls.Count) :
                string.Empty;
        }

        /// <summary>
        /// Asks for a file, and returns its path or null.
        /// </summary>
        private string AskPath(FileDialog dialog, string filter)
        {
            // The using disposes the dialog passed in, so each caller hands over a new dialog that
            // must not be used again.
            using (dialog)
            {
                dialog.Filter = filter;
                // Any result other than OK, such as Cancel, yields null.
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
            }
        }

        private TriadPool AskPool()
        {
            using (PoolSelectorView selector = new PoolSelectorView())
            {
                selector.ShowDialog(this);
                // SelectedPool is read before the dialog is disposed; callers treat null as no
                // choice.
                return selector.SelectedPool;
            }
        }

        #endregion Private Methods

        #region Event Handlers

        private void Segment_Click(SegmentRow segment)
        {
            foreach (SegmentRow row in Segments)
            {
                // Selects the clicked row and deselects every other one, which keeps at most one
                // row selected.
                if (row == segment) row.SelectSegment();
                else row.DeselectSegment();
            }
        }

        /// <summary>
        /// Called from the player's worker thread when a phrase ends.
        /// </summary>
        private void Player_PlayingNextPhrase(int currentPhrase, int totalPhrases)
        {
            // BeginInvoke throws when the form has no window handle, so callbacks that arrive
            // before the handle exists are dropped. BeginInvoke also returns at once, so the
            // player thread is not held up by the UI.
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(delegate { ShowPlaying(currentPhrase); }));
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            string path = AskPath(new OpenFileDialog(), AppConstants.PROJECT_FILTER);
            if (path != null) OpenProject(path);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string path = AskPath(new SaveFileDialog(), AppConstants.PROJECT_FILTER);
            if (path != null) SaveProject(path);
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            string path = AskPath(new SaveFileDialog(), AppConstants.MIDI_FILTER);
            if (path != null) ExportMIDI(path);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            AddSegment();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            RemoveSegment();
        }

        private void buttonPlay_Click(object sender, EventArgs e)
        {
            PlaySegments(Segments);
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            StopPlayback();
        }

        private void numericTempo_ValueChanged(object sender, EventArgs e)
        {
            // InitializeComponent sets Value before attaching this handler, so the default does
            // not trigger it; later changes go straight to the helper.
            MainViewHelper.Instance.BPM = (int)numericTempo.Value;
        }

        private void numericProgram_ValueChanged(object sender, EventArgs e)
        {
            MainViewHelper.Instance.Program = (int)numericProgram.Value;
        }

        private void menuNewPool_Click(object sender, EventArgs e)
        {
            // Opens the editor modelessly on a new, empty pool.
            new PoolEditor().Show();
        }

        private void menuEditPool_Click(object sender, EventArgs e)
        {
            TriadPool pool = AskPool();
            if (pool != null) new PoolEditor(pool).Show();
        }

        private void menuDeletePool_Click(object sender, EventArgs e)
        {
            TriadPool pool = AskPool();
            // The chosen pool is deleted without further confirmation.
            if (pool != null) pool.Delete();
        }

        private void menuRegister_Click(object sender, EventArgs e)
        {
            // A form shown with ShowDialog is not disposed when it closes, hence the using.
            using (RegistrationView registration = new RegistrationView())
                registration.ShowDialog(this);
        }

        private void MainView_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the helper when the main window closes.
            MainViewHelper.Instance.Dispose();
        }

        #endregion Event Handlers

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPools = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNewPool = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditPool = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDeletePool = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.buttonNew = new System.Windows.Forms.ToolStripButton();
            this.buttonOpen = new System.Windows.Forms.ToolStripButton();
            this.buttonSave = new System.Windows.Forms.ToolStripButton();
            this.buttonExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonAdd = new System.Windows.Forms.ToolStripButton();
            this.buttonRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonPlay = new System.Windows.Forms.ToolStripButton();
            this.buttonStop = new System.Windows.Forms.ToolStripButton();
            this.panelSettings = new System.Windows.Forms.FlowLayoutPanel();
            this.labelTempo = new MyLabel();
            this.numericTempo = new MyNumeric();
            this.labelProgram = new MyLabel();
            this.numericProgram = new MyNumeric();
            this.statusMain = new System.Windows.Forms.StatusStrip();
            this.labelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelSegments = new System.Windows.Forms.FlowLayoutPanel();
            this.menuMain.SuspendLayout();
            this.panelSettings.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.statusMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuPools,
            this.menuHelp});
            this.menuMain.Name = "menuMain";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNew,
            this.menuOpen,
            this.menuSave,
            this.menuExport});
            this.menuFile.Name = "menuFile";
            this.menuFile.Text = "&File";
            // 
            // menuNew
            // 
            this.menuNew.Image = global::SYRANO.Properties.Resources.NewDocumentHS;
            this.menuNew.Name = "menuNew";
            this.menuNew.Text = "&New Project";
            this.menuNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // menuOpen
            // 
            this.menuOpen.Image = global::SYRANO.Properties.Resources.openHS;
            this.menuOpen.Name = "menuOpen";
            this.menuOpen.Text = "&Open Project...";
            this.menuOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // menuSave
            // 
            this.menuSave.Image = global::SYRANO.Properties.Resources.saveHS;
            this.menuSave.Name = "menuSave";
            this.menuSave.Text = "&Save Project...";
            this.menuSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // menuExport
            // 
            this.menuExport.Name = "menuExport";
            this.menuExport.Text = "&Export MIDI...";
            this.menuExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // menuPools
            // 
            this.menuPools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNewPool,
            this.menuEditPool,
            this.menuDeletePool});
            this.menuPools.Name = "menuPools";
            this.menuPools.Text = "&Pools";
            // 
            // menuNewPool
            // 
            this.menuNewPool.Name = "menuNewPool";
            this.menuNewPool.Text = "&New Pool...";
            this.menuNewPool.Click += new System.EventHandler(this.menuNewPool_Click);
            // 
            // menuEditPool
            // 
            this.menuEditPool.Name = "menuEditPool";
            this.menuEditPool.Text = "&Edit Pool...";
            this.menuEditPool.Click += new System.EventHandler(this.menuEditPool_Click);
            // 
            // menuDeletePool
            // 
            this.menuDeletePool.Name = "menuDeletePool";
            this.menuDeletePool.Text = "&Delete Pool...";
            this.menuDeletePool.Click += new System.EventHandler(this.menuDeletePool_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRegister});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Text = "&Help";
            // 
            // menuRegister
            // 
            this.menuRegister.Name = "menuRegister";
            this.menuRegister.Text = "&Register...";
            this.menuRegister.Click += new System.EventHandler(this.menuRegister_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.Image = global::SYRANO.Properties.Resources.NewDocumentHS;
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Text = "New";
            this.buttonNew.ToolTipText = "New project";
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonOpen
            // 
            this.buttonOpen.Image = global::SYRANO.Properties.Resources.openHS;
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Text = "Open";
            this.buttonOpen.ToolTipText = "Open a project";
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Image = global::SYRANO.Properties.Resources.saveHS;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Text = "Save";
            this.buttonSave.ToolTipText = "Save the project";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonExport
            // 
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Text = "Export MIDI";
            this.buttonExport.ToolTipText = "Export all segments as a MIDI file";
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // buttonAdd
            // 
            this.buttonAdd.Image = global::SYRANO.Properties.Resources.AddTableHS;
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Text = "Add";
            this.buttonAdd.ToolTipText = "Add a segment";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Image = global::SYRANO.Properties.Resources.DeleteHS;
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.ToolTipText = "Remove the selected segment";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // buttonPlay
            // 
            this.buttonPlay.Image = global::SYRANO.Properties.Resources.NavForward;
            this.buttonPlay.Name = "buttonPlay";
            this.buttonPlay.Text = "Play All";
            this.buttonPlay.ToolTipText = "Play all segments";
            this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Image = global::SYRANO.Properties.Resources.StopHS;
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Text = "Stop";
            this.buttonStop.ToolTipText = "Stop playing";
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // panelSettings
            // 
            this.panelSettings.AutoSize = true;
            this.panelSettings.Controls.Add(this.labelTempo);
            this.panelSettings.Controls.Add(this.numericTempo);
            this.panelSettings.Controls.Add(this.labelProgram);
            this.panelSettings.Controls.Add(this.numericProgram);
            this.panelSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSettings.Name = "panelSettings";
            // 
            // labelTempo
            // 
            this.labelTempo.Margin = new System.Windows.Forms.Padding(3, 6, 0, 3);
            this.labelTempo.Name = "labelTempo";
            this.labelTempo.Values.Text = "Tempo (BPM):";
            // 
            // numericTempo
            // 
            this.numericTempo.Maximum = Constants.MAX_BPM;
            this.numericTempo.Minimum = Constants.MIN_BPM;
            this.numericTempo.Name = "numericTempo";
            this.numericTempo.Size = new System.Drawing.Size(50, 22);
            this.numericTempo.Value = AppConstants.BPM_DEFAULT;
            this.numericTempo.ValueChanged += new System.EventHandler(this.numericTempo_ValueChanged);
            // 
            // labelProgram
            // 
            this.labelProgram.Margin = new System.Windows.Forms.Padding(12, 6, 0, 3);
            this.labelProgram.Name = "labelProgram";
            this.labelProgram.Values.Text = "Instrument:";
            // 
            // numericProgram
            // 
            this.numericProgram.Maximum = Constants.MAX_PROGRAM;
            this.numericProgram.Minimum = Constants.MIN_PROGRAM;
            this.numericProgram.Name = "numericProgram";
            this.numericProgram.Size = new System.Drawing.Size(50, 22);
            this.numericProgram.Value = AppConstants.PROGRAM_DEFAULT;
            this.numericProgram.ValueChanged += new System.EventHandler(this.numericProgram_ValueChanged);
            // 
            // toolStripMain
            // 
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonNew,
            this.buttonOpen,
            this.buttonSave,
            this.buttonExport,
            this.toolStripSeparator1,
            this.buttonAdd,
            this.buttonRemove,
            this.toolStripSeparator2,
            this.buttonPlay,
            this.buttonStop});
            this.toolStripMain.Name = "toolStripMain";
            // 
            // statusMain
            // 
            this.statusMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelStatus});
            this.statusMain.Name = "statusMain";
            // 
            // labelStatus
            // 
            this.labelStatus.Name = "labelStatus";
            // 
            // panelSegments
            // 
            this.panelSegments.AutoScroll = true;
            this.panelSegments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSegments.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSegments.Name = "panelSegments";
            this.panelSegments.WrapContents = false;
            // 
            // MainView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 600);
            this.Controls.Add(this.panelSegments);
            this.Controls.Add(this.panelSettings);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.menuMain);
            this.Controls.Add(this.statusMain);
            this.MainMenuStrip = this.menuMain;
            this.Name = "MainView";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainView_FormClosed);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.panelSettings.ResumeLayout(false);
            this.panelSettings.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.statusMain.ResumeLayout(false);
            this.statusMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuNew;
        private System.Windows.Forms.ToolStripMenuItem menuOpen;
        private System.Windows.Forms.ToolStripMenuItem menuSave;
        private System.Windows.Forms.ToolStripMenuItem menuExport;
        private System.Windows.Forms.ToolStripMenuItem menuPools;
        private System.Windows.Forms.ToolStripMenuItem menuNewPool;
        private System.Windows.Forms.ToolStripMenuItem menuEditPool;
        private System.Windows.Forms.ToolStripMenuItem menuDeletePool;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuRegister;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton buttonNew;
        private System.Windows.Forms.ToolStripButton buttonOpen;
        private System.Windows.Forms.ToolStripButton buttonSave;
        private System.Windows.Forms.ToolStripButton buttonExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton buttonAdd;
        private System.Windows.Forms.ToolStripButton buttonRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton buttonPlay;
        private System.Windows.Forms.ToolStripButton buttonStop;
        private System.Windows.Forms.FlowLayoutPanel panelSettings;
        private MyLabel labelTempo;
        private MyNumeric numericTempo;
        private MyLabel labelProgram;
        private MyNumeric numericProgram;
        private System.Windows.Forms.StatusStrip statusMain;
        private System.Windows.Forms.ToolStripStatusLabel labelStatus;
        /// <summary>
        /// Holds only SegmentRow children, stacked top-down without wrapping; their child order is
        /// the playing order that Segments reads.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel panelSegments;
    }
}
