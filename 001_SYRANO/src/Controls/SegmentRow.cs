/*
 * Shows one segment's settings (pool, beats, note durations, octave range, first and last triad,
 * polyphony, transpose and color) as a row of controls and keeps them in step with a
 * SegmentController. On Load the row fills the pool list from the PoolManager singleton, copies
 * the controller's values into the controls, and then enables or disables them. Edits are written
 * back in the Validated handlers, and most of them raise SegmentChanged; the controller's
 * UIRefreshRequired event copies values back the other way. The shared suppressEvents_ flag is
 * raised while the pool and triad lists are rebuilt in code, so handlers that check it stay quiet.
 * Clicks and keys are passed up as events, and the listener answers through SelectSegment and
 * DeselectSegment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static SYRANO.Configuration.Delegates;
using SYRANO.Objects;
using SYRANO.Views;

namespace SYRANO.Controls
{
	public sealed partial class SegmentRow : UserControl
	{
        #region Private Fields

        /// <summary>
        /// Set only by SelectSegment and DeselectSegment. EnableControls combines it with
        /// controller_.Locked to decide what can be edited and which buttons are shown.
        /// </summary>
        private bool isSelected_ = false;
        /// <summary>
        /// Every constructor assigns this and subscribes to its UIRefreshRequired event. Nothing in
        /// the class reassigns it afterwards.
        /// </summary>
        private SegmentController controller_ = null;
        /// <summary>
        /// True while the combo contents are being changed from code. The handlers for transpose,
        /// polyphony, pool and triads check it before raising SegmentChanged or opening the pool
        /// editor. The beats, octave and duration handlers do not check it.
        /// </summary>
        private bool suppressEvents_ = false;
        /// <summary>
        /// Ordered from shortest to longest. UpdateApplicableDurations walks forward from the start
        /// to build each list up to a cap, and FindClosestDuration walks backward to step down to
        /// the next shorter value, so both rely on this order.
        /// </summary>
        private string[] durations_ = new string[] { sixteenth_, eighth_, quarter_, half_, whole_ };
        
        #endregion Private Fields

		#region Public Events

        /// <summary>
		/// Fires when the segment is clicked.
		/// </summary>
		internal event VoidSegmentDelegate SegmentClick;

		/// <summary>
		/// Fires when the segment has changed.
		/// </summary>
		internal event VoidEmptyDelegate SegmentChanged;
        
        /// <summary>
        /// Fires to notify the listener to copy this segment.
        /// </summary>
        internal event VoidEmptyDelegate SegmentCopy;

        /// <summary>
        /// Fires to notify the listener to cut this segment.
        /// </summary>
        internal event VoidEmptyDelegate SegmentCut;

        /// <summary>
        /// Fires to notify the listener to paste a segment with this segment's settings.
        /// </summary>
        internal event VoidEmptyDelegate SegmentPaste;

        /// <summary>
        /// Fires to notify the listener to play this segment.
        /// </summary>
        internal event VoidEmptyDelegate PlayRequested;

        #endregion Public Events

		#region Public Constructors
        
        /// <summary>
        /// Creates a SegmentRow containing a single SegmentController.
        /// </summary>
        public SegmentRow()
        {
            InitializeComponent();
            // tableLayoutMain auto-sizes and the detail table starts hidden, so the row's height
            // is the height of the main row only.
            this.Height = tableLayoutMain.Height;
            controller_ = new SegmentController();
            controller_.UIRefreshRequired += new VoidEmptyDelegate(controller_UIRefreshRequired);
            // PoolManager is a singleton, so every row subscribes and reloads its pool list when
            // any pool is updated.
            PoolManager.Instance.PoolUpdated += new VoidStringDelegate(PoolManager_PoolUpdated);
        }

        /// <summary>
        /// Creates a SegmentRow to hold a SegmentController.
        /// </summary>
        public SegmentRow(SegmentController controller)
        {
            InitializeComponent();
            this.Height = tableLayoutMain.Height;
            // The row uses the caller's controller instance, so the caller and the row share the
            // same settings object.
            controller_ = controller;
            controller_.UIRefreshRequired += new VoidEmptyDelegate(controller_UIRefreshRequired);
            PoolManager.Instance.PoolUpdated += new VoidStringDelegate(PoolManager_PoolUpdated);
        }

        /// <summary>
        /// Creates a SegmentRow with a SegmentController using only transferable settings from the given controller.
        /// </summary>
        public SegmentRow(SegmentController template, bool usePhrase, bool useColor)
        {
            InitializeComponent();
            this.Height = tableLayoutMain.Height;
            // A new controller is built from the template. The usePhrase and useColor flags are
            // passed through, and the new controller decides what carries over.
            controller_ = new SegmentController(template, usePhrase, useColor);
            controller_.UIRefreshRequired += new VoidEmptyDelegate(controller_UIRefreshRequired);
            PoolManager.Instance.PoolUpdated +=new VoidStringDelegate(PoolManager_PoolUpdated);
        }

        #endregion Public Constructors

		#region Public Methods

        /// <summary>
        /// Selects this segment.
        /// </summary>
        public void SelectSegment()
        {
            // The flag must be set before EnableControls, because EnableControls reads it.
            isSelected_ = true;
            EnableControls();
            // textKeyListener, hidden behind tableLayoutMain, takes focus so Ctrl+C/X/V reach this row.
            textKeyListener.Focus();
            textKeyListener.Select();
            textKeyListener.ScrollToCaret();
        }

        /// <summary>
        /// Deselects this segment.
        /// </summary>
        public void DeselectSegment()
        {
            // ToggleDetails only flips visibility, so it is called only when the details are
            // showing. This collapses the row back to one line before it loses selection.
            if (tableLayoutDetail.Visible) ToggleDetails();
            isSelected_ = false;
            EnableControls();
        }

        #endregion Public Methods

		#region Public Properties
        
        /// <summary>
        /// Gets the SegmentController held by the row.
        /// </summary>
		public SegmentController Controller
		{
            get { return controller_; }
		}

        /// <summary>
        /// Returns true if the segment is selected; otherwise false.
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected_; }
        }

        #endregion Public Properties

        #region Form Event Handlers

        private void SegmentRow_Load(object sender, EventArgs e)
        {
            // Pool names and triads must be loaded first, because InitializeParameters can only
            // select items that are already in the lists. EnableControls runs last; isSelected_ is
            // still false at that point, so a new row starts with its editors disabled.
            LoadPoolNames();
            InitializeParameters();
            EnableControls();
        }

        /// <summary>
        /// Wired to both the row and textKeyListener. Only Ctrl+C, Ctrl+X and Ctrl+V do anything,
        /// and each one just raises the matching event so the listener does the actual copy, cut or
        /// paste.
        /// </summary>
        private void SegmentRow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)//ctrl = on
            {
                if (e.KeyCode == Keys.C)//copy was pressed
                {
                    if (SegmentCopy != null) SegmentCopy();
                }
                else if (e.KeyCode == Keys.X)//cut was pressed
                {
                    if (SegmentCut != null) SegmentCut();
                }
                else if (e.KeyCode == Keys.V)//paste was pressed
                {
                    if (SegmentPaste != null) SegmentPaste();
                }
            }
        }

        private void tableLayoutMain_MouseClick(object sender, MouseEventArgs e)
        {
            // A click on an empty area of the main table counts as a click on the segment.
            RaiseSelectionEvent();
        }

        private void buttonDetails_Click(object sender, EventArgs e)
        {
            // Selection is raised before the toggle, so the listener can select this row while its
            // details open.
            RaiseSelectionEvent();
            ToggleDetails();
        }

        private void numericBeats_ValueChanged(object sender, EventArgs e)
        {
            // Runs on every value change, including when InitializeParameters sets the value, but
            // the beat count itself is saved only in numericBeats_Validated.
            UpdateApplicableDurations();
        }

        private void numericBeats_Validated(object sender, EventArgs e)
        {
            // Saves the beats and raises SegmentChanged every time, without checking whether the
            // value changed or whether suppressEvents_ is set.
            controller_.SetBeats(numericBeats.Value);
            if (SegmentChanged != null) SegmentChanged();
        }

        private void numericTranspose_Validated(object sender, EventArgs e)
        {
            controller_.SetTranspose(numericTranspose.Value);
            if (!suppressEvents_)
            {
                if (SegmentChanged != null) SegmentChanged();
            }
        }

        /// <summary>
        /// Only raises SegmentChanged. The polyphony value is saved to the controller in
        /// groupPolyphony_Validated.
        /// </summary>
        private void numericPolyphony_Validated(object sender, EventArgs e)
        {
            if (!suppressEvents_)
            {
                if (SegmentChanged != null) SegmentChanged();
            }
        }

        private void comboPool_SelectedValueChanged(object sender, EventArgs e)
        {
            //if a new pool is requested, launch a pool editor
            if (!suppressEvents_)
            {
                // NEWPOOL is always the last list entry. Choosing it clears the selection with
                // events suppressed, so this handler does not run its own logic again, and then
                // opens a modeless PoolEditor; any pool created there comes back through
                // PoolManager_PoolUpdated.
                if (comboPool.Text == NEWPOOL)
                {
                    suppressEvents_ = true;
                    comboPool.SelectedItem = null;
                    suppressEvents_ = false;
                    PoolEditor pe = new PoolEditor();
                    pe.Show();
                }
            }
        }

        /// <summary>
        /// Cancelling keeps focus in the combo until a real pool is chosen. This is why
        /// comboPool_Validated can call SelectedItem.ToString() without a null check.
        /// </summary>
        private void comboPool_Validating(object sender, CancelEventArgs e)
        {
            //ensure that a valid pool has been selected
            if (comboPool.SelectedItem == null) e.Cancel = true;
        }

        private void comboPool_Validated(object sender, EventArgs e)
        {
            //if a valid selection has been made which has changed
            if (comboPool.SelectedItem.ToString() != controller_.PoolName)
            {
                // Triads belong to a pool, so the first and last triad lists are reloaded for the
                // newly chosen pool.
                controller_.SetPoolName(comboPool.SelectedItem.ToString());
                LoadPoolTriads();
                if (!suppressEvents_)
                {
                    if (SegmentChanged != null) SegmentChanged();
                }
            }
        }

        private void numericOctaveMin_ValueChanged(object sender, EventArgs e)
        {
            //if min > max, increase max to match min
            FixInvalidOctaves(true);
        }

        private void numericOctaveMax_ValueChanged(object sender, EventArgs e)
        {
            //if max < min, descrease min to match max
            FixInvalidOctaves(false);
        }

        /// <summary>
        /// Example: min is raised to 3 while max is 2. With correctMax true, max becomes 3. That
        /// change fires max's ValueChanged, which calls this method again, but min is no longer
        /// greater than max, so nothing more happens.
        /// </summary>
        private void FixInvalidOctaves(bool correctMax)
        {
            //if min > max, correct according to the correctMax flag
            if (numericOctaveMin.Value > numericOctaveMax.Value)
            {
                if (correctMax) numericOctaveMax.Value = numericOctaveMin.Value;
                else numericOctaveMin.Value = numericOctaveMax.Value;
            }
        }

        /// <summary>
        /// Octaves are saved only when focus leaves the octave group, and only if either value
        /// differs from the controller.
        /// </summary>
        private void groupOctave_Validated(object sender, EventArgs e)
        {
            //save if changed
            if (numericOctaveMin.Value != controller_.MinOctave ||
                numericOctaveMax.Value != controller_.MaxOctave)
            {
                controller_.SetOctaves(numericOctaveMin.Value, numericOctaveMax.Value);
                if (SegmentChanged != null) SegmentChanged();
            }
        }

        private void comboMinDuration_SelectionChangeCommitted(object sender, EventArgs e)
        {
            FixInvalidDurations(true);
        }

        private void comboMaxDuration_SelectionChangeCommitted(object sender, EventArgs e)
        {
            FixInvalidDurations(false);
        }

        /// <summary>
        /// Each combo's text is mapped to a Duration enum value and the two values are compared.
        /// Copying SelectedIndex across is sound because the min list is always a prefix of the max
        /// list (see UpdateApplicableDurations), so the same index names the same duration in both
        /// lists.
        /// </summary>
        private void FixInvalidDurations(bool correctMax)
        {
            //if min > max, correct according to the correctMax flag
            TheoryLibrary.Enums.Duration min = (TheoryLibrary.Enums.Duration)TheoryLibrary.Enums.GetEnumKey(typeof(TheoryLibrary.Enums.Duration), comboMinDuration.Text);
            TheoryLibrary.Enums.Duration max = (TheoryLibrary.Enums.Duration)TheoryLibrary.Enums.GetEnumKey(typeof(TheoryLibrary.Enums.Duration), comboMaxDuration.Text);
            if (min > max)
            {
                if (correctMax) comboMaxDuration.SelectedIndex = comboMinDuration.SelectedIndex;
                else comboMinDuration.SelectedIndex = comboMaxDuration.SelectedIndex;
            }
        }

        private void groupDuration_Validated(object sender, EventArgs e)
        {
            //save if changed
            if (comboMinDuration.Text != controller_.MinDuration ||
                comboMaxDuration.Text != controller_.MaxDuration)
            {
                // Durations are stored as their display strings, so the comparison above is a
                // string comparison against the controller.
                controller_.SetDurations(comboMinDuration.Text, comboMaxDuration.Text);
                if (SegmentChanged != null) SegmentChanged();
            }
        }

        /// <summary>
        /// The triad combos are editable with autocomplete. Any typed text that does not match an
        /// item is cleared when focus leaves, so no stray text remains that is not a selected item.
        /// </summary>
        private void ComboTriad_Leave(object sender, EventArgs e)
        {
            //if there is no valid selection, reset the text
            if ((sender as MyCombo).SelectedItem == null) (sender as MyCombo).Text = string.Empty;
        }

        private void groupPeripheralTriads_Validated(object sender, EventArgs e)
        {
            // Convert.ToString returns an empty string for a null selection, so "no triad" is
            // stored as an empty string rather than null.
            string first = Convert.ToString(comboFirstTriad.SelectedItem);
            string last = Convert.ToString(comboLastTriad.SelectedItem);
            //save if changed
            if (first != controller_.FirstTriad || last != controller_.LastTriad)
            {
                controller_.SetTriadFirstAndLast(first, last);
                if (!suppressEvents_)
                {
                    if (SegmentChanged != null) SegmentChanged();
                }
            }
        }

        private void radioSpecificPolyphony_CheckedChanged(object sender, EventArgs e)
        {
            // The count box is editable only when "Specific" is chosen; "Auto" leaves the count to
            // the controller's random polyphony setting.
            numericPolyphony.Enabled = radioSpecificPolyphony.Checked;
        }

        private void groupPolyphony_Validated(object sender, EventArgs e)
        {
            // Saves both the count and the random flag each time the group validates, without
            // checking whether either one changed.
            controller_.SetPolyphony(numericPolyphony.Value, radioRandomPolyphony.Checked);
            if (!suppressEvents_)
            {
                if (SegmentChanged != null) SegmentChanged();
            }
        }

        private void kryptonColorButton1_MouseUp(object sender, MouseEventArgs e)
        {
            RaiseSelectionEvent();
        }

        /// <summary>
        /// Both Copy menu items share this handler and raise the same event as Ctrl+C, so the
        /// listener is not told whether rhythm or notes were chosen.
        /// </summary>
        private void copyItem_Click(object sender, EventArgs e)
        {
            if (SegmentCopy != null) SegmentCopy();
        }

        private void pasteNotesItem_Click(object sender, EventArgs e)
        {
            // Raises the same event as Ctrl+V.
            if (SegmentPaste != null) SegmentPaste();
        }

        private void pasteRhythmItem_Click(object sender, EventArgs e)
        {
            // Applies the controller held in MainViewHelper directly to this row's controller. No
            // SegmentChanged event is raised here.
            if (MainViewHelper.Instance.CopiedController != null)
                controller_.InitializePhrase(MainViewHelper.Instance.CopiedController);
        }

        private void imageButtonPlay_MouseUp(object sender, MouseEventArgs e)
        {
            if (PlayRequested != null) PlayRequested();
        }

        private void imageButtonRandomize_MouseUp(object sender, MouseEventArgs e)
        {
            // Unlocking the rhythm before regenerating lets both rhythm and notes change.
            controller_.SetRhythmLocked(false);
            controller_.InitializePhrase(false);
        }

        private void imageButtonRandomizeNotes_MouseUp(object sender, MouseEventArgs e)
        {
            // Locking the rhythm first matches the button's tooltip, "Randomize notes only
            // (preserve rhythm)".
            controller_.SetRhythmLocked(true);
            controller_.InitializePhrase(false);
        }

        private void imageButtonLock_MouseUp(object sender, MouseEventArgs e)
        {
            // The lock button is never disabled, so a locked row can still be unlocked;
            // EnableControls then re-applies the enabled state of the editors.
            controller_.Locked = !controller_.Locked;
            EnableControls();
        }

        #endregion Form Event Handlers

        #region Private Methods

        private void kryptonColorButton1_SelectedColorChanged(object sender, ComponentFactory.Krypton.Toolkit.ColorEventArgs e)
        {
            // An empty color (no choice) resets the row to the default segment color. The
            // background always takes the controller's stored color.
            if (!e.Color.IsEmpty)
            {
                controller_.Color = e.Color;
            }
            else
            {
                controller_.Color = AppConstants.COLOR_SEGMENT_DEFAULT;
            }
            this.BackColor = controller_.Color;
        }

        /// <summary>
        /// Rebuilds the pool list with NEWPOOL as the last entry, so the list is never empty. If
        /// the controller has no pool and pools exist, the first pool is selected. If its pool is
        /// still listed, that pool is selected. Otherwise nothing is selected, for example after
        /// the controller's pool was removed.
        /// </summary>
        private void LoadPoolNames()
        {
            suppressEvents_ = true;
            comboPool.Items.Clear();
            comboPool.Text = string.Empty;
            
            //if there are any pools, load their names
            if (PoolManager.Instance.Count > 0)
            {
                comboPool.Items.AddRange(PoolManager.Instance.GetPoolNames());
            }
            comboPool.Items.Add(NEWPOOL);

            //select the first pool if none selected
            if (string.IsNullOrEmpty(controller_.PoolName) && PoolManager.Instance.Count > 0) comboPool.SelectedItem = PoolManager.Instance.GetPoolNames()[0];
            else if (!string.IsNullOrEmpty(controller_.PoolName) && comboPool.Items.Contains(controller_.PoolName)) comboPool.SelectedItem = controller_.PoolName;
            
            //if an item was selected, save it and update the triads
            if (comboPool.SelectedItem != null)
            {
                // The selected name is written back to the controller before LoadPoolTriads, which
                // reads controller_.PoolName.
                controller_.SetPoolName(comboPool.SelectedItem.ToString());
                LoadPoolTriads();
            }
            suppressEvents_ = false;
        }

        /// <summary>
        /// Keeps the previous first and last triads by name. Example: if "X" was first and the new
        /// pool also has "X", it is selected again; otherwise the combo is left empty.
        /// </summary>
        private void LoadPoolTriads()
        {
            suppressEvents_ = true;
            string firstSelectedItem = string.Empty;
            if (comboFirstTriad.SelectedItem != null) firstSelectedItem = comboFirstTriad.SelectedItem.ToString();
            string lastSelectedItem = string.Empty;
            if (comboLastTriad.SelectedItem != null) lastSelectedItem = comboLastTriad.SelectedItem.ToString();
            comboFirstTriad.Items.Clear();
            comboLastTriad.Items.Clear();
            comboFirstTriad.Text = string.Empty;
            comboLastTriad.Text = string.Empty;

            //if there are any pools, load triads from the current pool
            if (PoolManager.Instance.Count > 0)
            {
                // Uses controller_.PoolName, so both callers set the pool name before calling this
                // method.
                string[] triadNames = PoolManager.Instance.GetPoolTriads(controller_.PoolName);

                //if there are any triads, load their names
                if (triadNames.Length > 0)
                {
                    comboFirstTriad.Items.AddRange(triadNames);
                    comboLastTriad.Items.AddRange(triadNames);
                }
            }

            //if a first and/or last was previously selected, restore it now if possible
            if (!string.IsNullOrEmpty(firstSelectedItem) && comboFirstTriad.Items.Contains(firstSelectedItem)) comboFirstTriad.SelectedItem = firstSelectedItem;
            if (!string.IsNullOrEmpty(lastSelectedItem) && comboLastTriad.Items.Contains(lastSelectedItem)) comboLastTriad.SelectedItem = lastSelectedItem;
            suppressEvents_ = false;
        }

        /// <summary>
        /// Items missing from the loaded lists are cleared rather than selected. Setting numeric
        /// values here fires their ValueChanged handlers. Example: the controls hold octaves 2 and
        /// 3, and the controller holds 5 and 6. Setting min to 5 first pushes max to 5, and then
        /// max is set to 6.
        /// </summary>
        private void InitializeParameters()
        {
            //set the controls to match the settings in the controller
            if (comboPool.Items.Contains(controller_.PoolName))
            {
                comboPool.SelectedItem = controller_.PoolName;
            }
            else
            {
                comboPool.SelectedItem = null;
                comboPool.Text = string.Empty;
            }
            
            if (comboFirstTriad.Items.Contains(controller_.FirstTriad))
            {
                comboFirstTriad.SelectedItem = controller_.FirstTriad;
            }
            else
            {
                comboFirstTriad.SelectedItem = null;
                comboFirstTriad.Text = string.Empty;
            }
            
            if (comboLastTriad.Items.Contains(controller_.LastTriad))
            {
                comboLastTriad.SelectedItem = controller_.LastTriad;
            }
            else
            {
                comboLastTriad.SelectedItem = null;
                comboLastTriad.Text = string.Empty;
            }

            comboMinDuration.SelectedItem = controller_.MinDuration;
            comboMaxDuration.SelectedItem = controller_.MaxDuration;
            // Setting beats rebuilds the duration lists. FindClosestDuration then keeps the
            // durations just selected, or steps them down if they no longer fit.
            numericBeats.Value = (decimal)controller_.Beats;

            numericOctaveMin.Value = controller_.MinOctave;
            numericOctaveMax.Value = controller_.MaxOctave;
            numericTranspose.Value = controller_.Transpose;

            radioRandomPolyphony.Checked = controller_.RandomPolyphony;
            // Setting one radio button to false does not check the other one, so both buttons are
            // set explicitly to keep exactly one checked.
            radioSpecificPolyphony.Checked = !radioRandomPolyphony.Checked;
            numericPolyphony.Value = controller_.Polyphony;
            numericPolyphony.Enabled = radioSpecificPolyphony.Checked;

            this.BackColor = controller_.Color;
        }

        //refresh the controls when the controller's settings have been modified
        private void controller_UIRefreshRequired()
        {
            // Re-copies the controller's values into the controls. It does not reload pool names
            // or triads, so values missing from the current lists are shown as empty.
            InitializeParameters();
        }

        //update the display based on pool modifications
		private void PoolManager_PoolUpdated(string poolName)
		{
			// Every row reloads its pool names, but only a row whose pool matches the updated pool
			// asks its controller to refresh from it.
			LoadPoolNames();
            if (controller_.PoolName == poolName)
            {
                controller_.RefreshPool();
            }
		}
        
        private void UpdateApplicableDurations()
        {
            //determine the max duration from the beats; the controller will take care of the minimum
            int beats = (int)numericBeats.Value;
            // For fewer than 4 beats the remainder is the beat count itself; otherwise it is beats
            // modulo 4. Example: 2 gives 2, 8 gives 0, 6 gives 2.
            int remainder = beats < 4 ? beats : beats % 4;
            string maxRhythm;
            if (remainder == 0) maxRhythm = whole_;
            else if (remainder == 2) maxRhythm = half_;
            else maxRhythm = quarter_;
            string recommendedMaxDuration;
            // Traced: 3 beats caps min at 1/4 and max at 1/2; 6 beats caps min at 1/2 and max at
            // 1; 4 beats caps both at 1. The max cap is never shorter than the min cap.
            if (beats >= 4) recommendedMaxDuration = whole_;
            else if (remainder >= 2) recommendedMaxDuration = half_;
            else recommendedMaxDuration = quarter_;

            //currently-selected durations --- we want to preserve these if we can
            string existingMinDuration = comboMinDuration.Text;
            comboMinDuration.Items.Clear();
            for (int count = 0; count < durations_.Length; count++)
            {
                comboMinDuration.Items.Add(durations_[count]);
                if (durations_[count] == maxRhythm) break;
            }

            string existingMaxDuration = comboMaxDuration.Text;
            comboMaxDuration.Items.Clear();
            for (int count = 0; count < durations_.Length; count++)
            {
                comboMaxDuration.Items.Add(durations_[count]);
                if (durations_[count] == recommendedMaxDuration) break;
            }

            //restore the selected items if possible
            comboMinDuration.SelectedItem = FindClosestDuration(existingMinDuration, comboMinDuration.Items);
            comboMaxDuration.SelectedItem = FindClosestDuration(existingMaxDuration, comboMaxDuration.Items);
        }

        /// <summary>
        /// Walks durations_ from longest to shortest. Once it reaches searchValue, it moves down
        /// step by step until a value in searchItems is found. Example: searching for "1" in a list
        /// ending at 1/4 returns "1/4". If searchValue is not one of durations_, the result is
        /// string.Empty.
        /// </summary>
        private string FindClosestDuration(string searchValue, ComboBox.ObjectCollection searchItems)
        {
            string closestValue = string.Empty;
            bool found = false;
            for (int count = durations_.Length - 1; count >= 0; count--)
            {
                if (!found) found = durations_[count] == searchValue;
                if (found)
                {
                    if (searchItems.Contains(searchValue))
                    {
                        closestValue = searchValue;
                        break;
                    }
                    else searchValue = durations_[count];
                }
            }
            return closestValue;
        }

        private void EnableControls()
        {
            // Editors are usable only when the row is selected and not locked. The play, randomize
            // and lock buttons are shown whenever the row is selected, and play and lock are never
            // disabled.
            bool enable = !controller_.Locked && isSelected_;
            numericBeats.Enabled = enable;
            
            comboPool.Enabled = enable;
            groupOctave.Enabled = enable;
            groupPeripheralTriads.Enabled = enable;
            groupDuration.Enabled = enable;
            groupPolyphony.Enabled = enable;
            numericTranspose.Enabled = enable;
            
            imageButtonRandomize.Enabled = enable;
            imageButtonRandomizeNotes.Enabled = enable;
            imageButtonPlay.Visible = isSelected_;
            imageButtonRandomize.Visible = isSelected_;
            imageButtonRandomizeNotes.Visible = isSelected_;
            imageButtonLock.Visible = isSelected_;
        }
        
        private void ToggleDetails()
        {
            tableLayoutDetail.Visible = !tableLayoutDetail.Visible;
            // tableLayoutMain auto-sizes, so after the toggle its height includes or leaves out
            // the detail row, and the row's height follows it.
            this.Height = tableLayoutMain.Height;
        }

        //notify the listener that this segement was clicked
        private void RaiseSelectionEvent()
        {
            // Passes this row so the listener knows which segment was clicked.
            if (SegmentClick != null) SegmentClick(this);
        }

        #endregion Private Methods
	}
}
