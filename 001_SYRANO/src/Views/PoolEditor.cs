/*
 * Lets the user build or change a TriadPool through a scale picker and seven degree check boxes,
 * keeping the pool in pool_ and changing it whenever a box is toggled. Picking a key reloads the
 * boxes from the pool with their change events muted, and every load or toggle re-bolds the
 * picker's keys from the pool. Nothing is stored until Save, or until the user agrees to save
 * while closing a changed pool; a save that fails keeps the window open.
 */
using System;
using System.Windows.Forms;
using SYRANO.Controls;
using SYRANO.Objects;
using TheoryLibrary;

namespace SYRANO.Views
{
    /// <summary>
    /// Edits the triads of a chord pool: the scale picker chooses a key, and a check box for
    /// each of the key's seven triads adds it to the pool or removes it.
    /// </summary>
    internal sealed class PoolEditor : BaseView
    {
        private const string NAME_REQUIRED = "Please specify a pool name.";
        private const string SAVE_CHANGES = "Save the changes to this pool?";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Changed in memory as boxes are toggled; it is only stored by SavePool.
        /// </summary>
        private TriadPool pool_ = null;
        /// <summary>
        /// Array index equals the degree value: checkTriad1 is degree 0 and checkTriad7 is degree
        /// 6.
        /// </summary>
        private MyCheckBox[] checkTriads_ = null;
        /// <summary>
        /// True while LoadTriads sets Checked, so that checkTriad_CheckedChanged does not write
        /// those changes back into the pool.
        /// </summary>
        private bool suppressEvents_ = false;

        /// <summary>
        /// Edits a new pool.
        /// </summary>
        public PoolEditor()
            : this(new TriadPool())
        {
        }

        /// <summary>
        /// Edits the given pool.
        /// </summary>
        public PoolEditor(TriadPool pool)
        {
            InitializeComponent();
            // Built after InitializeComponent, because the check boxes are created there.
            checkTriads_ = new MyCheckBox[] { checkTriad1, checkTriad2, checkTriad3, checkTriad4,
                                              checkTriad5, checkTriad6, checkTriad7 };
            pool_ = pool;
            textName.Text = pool_.PoolName;
            // Delete is offered only for a pool that already exists.
            buttonDelete.Enabled = pool_.Exists;
            LoadTriads(scalePicker.Value);
        }

        /// <summary>
        /// Shows the key's triads, checked where the pool holds them or an equivalent.
        /// </summary>
        private void LoadTriads(Enums.Keys key)
        {
            suppressEvents_ = true;
            // Degrees run from 0 to 6, cast to Enums.Degree, one for each box.
            for (int degree = 0; degree < checkTriads_.Length; degree++)
            {
                checkTriads_[degree].Text = TriadManager.Instance.GetTriad(key, (Enums.Degree)degree).TriadName;
                checkTriads_[degree].Checked = pool_.ContainsEquivalent(key, (Enums.Degree)degree);
            }
            // Events are unmuted before BoldKeys runs, so later user clicks reach the pool again.
            suppressEvents_ = false;
            BoldKeys();
        }

        /// <summary>
        /// Bolds every key of the picker that the pool draws triads from.
        /// </summary>
        private void BoldKeys()
        {
            // Every key value is visited, so keys the pool no longer uses lose their bold.
            foreach (Enums.Keys key in Enum.GetValues(typeof(Enums.Keys)))
                scalePicker.SetBoldedKey(key, pool_.ContainsEquivalentKey(key));
        }

        /// <summary>
        /// Saves the pool under the name given; an empty name is refused.
        /// </summary>
        private bool SavePool()
        {
            // A name of only spaces passes this check.
            if (string.IsNullOrEmpty(textName.Text))
            {
                MessageBox.Show(NAME_REQUIRED, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The result of Save is returned so that closing can stay open when saving fails.
            return pool_.Save(textName.Text);
        }

        private void scalePicker_ValueChanged(Enums.Keys key)
        {
            LoadTriads(key);
        }

        private void checkTriad_CheckedChanged(object sender, EventArgs e)
        {
            if (suppressEvents_) return;

            // The sender's position in checkTriads_ gives the degree: checkTriad3 is at index 2,
            // so it is degree 2 of the picker's current key.
            Enums.Degree degree = (Enums.Degree)Array.IndexOf(checkTriads_, sender);
            if ((sender as MyCheckBox).Checked)
                pool_.Add(scalePicker.Value, degree);
            else
                pool_.Remove(scalePicker.Value, degree);
            // A toggle can add or remove a key's last triad, so every key's bold state is
            // recomputed.
            BoldKeys();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            SavePool();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            pool_.Delete();
            // Closing raises FormClosing, which still checks for unsaved changes.
            this.Close();
        }

        private void PoolEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (pool_.HasChanges)
            {
                DialogResult result = MessageBox.Show(SAVE_CHANGES, string.Empty,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Cancel keeps the window open, as does Yes when the save fails (for example with
                // an empty name); No closes without saving.
                if (result == DialogResult.Cancel || (result == DialogResult.Yes && !SavePool()))
                    e.Cancel = true;
            }
        }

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
            this.scalePicker = new ScalePickerHost();
            this.checkTriad1 = new MyCheckBox();
            this.checkTriad2 = new MyCheckBox();
            this.checkTriad3 = new MyCheckBox();
            this.checkTriad4 = new MyCheckBox();
            this.checkTriad5 = new MyCheckBox();
            this.checkTriad6 = new MyCheckBox();
            this.checkTriad7 = new MyCheckBox();
            this.labelName = new MyLabel();
            this.textName = new MyText();
            this.buttonSave = new MyButton();
            this.buttonDelete = new MyButton();
            this.SuspendLayout();
            // 
            // scalePicker
            // 
            this.scalePicker.Location = new System.Drawing.Point(12, 12);
            this.scalePicker.Name = "scalePicker";
            this.scalePicker.Size = new System.Drawing.Size(300, 300);
            this.scalePicker.TabIndex = 0;
            this.scalePicker.ValueChanged += new SYRANO.Configuration.Delegates.VoidKeyDelegate(this.scalePicker_ValueChanged);
            // 
            // checkTriad1
            // 
            this.checkTriad1.Location = new System.Drawing.Point(330, 12);
            this.checkTriad1.Name = "checkTriad1";
            this.checkTriad1.Size = new System.Drawing.Size(180, 24);
            this.checkTriad1.TabIndex = 1;
            this.checkTriad1.CheckedChanged += new System.EventHandler(this.checkTriad_CheckedChanged);
            // 
            // checkTriad2
            // 
            this.checkTriad2.Location = new System.Drawing.Point(330, 42);
            this.checkTriad2.Name = "checkTriad2";
            this.checkTriad2.Size = new System.Drawing.Size(180, 24);
            this.checkTriad2.TabIndex = 2;
            this.checkTriad2.CheckedChanged += new System.EventHandler(this.checkTriad_CheckedChanged);
            // 
            // checkTriad3
            // 
            this.checkTriad3.Location = new System.Drawing.Point(330, 72);
            this.checkTriad3.Name = "checkTriad3";
            this.checkTriad3.Size = new System.Drawing.Size(180, 24);
            this.checkTriad3.TabIndex = 3;
            this.checkTriad3.CheckedChanged += new System.EventHandler(this.checkTriad_CheckedChanged);
            // 
            // checkTriad4
            // 
            this.checkTriad4.Location = new System.Drawing.Point(330, 102);
            this.checkTriad4.Name = "checkTriad4";
            this.checkTriad4.Size = new System.Drawing.Size(180, 24);
            this.checkTriad4.TabIndex = 4;
            this.checkTriad4.CheckedChanged += new System.EventHandler(this.checkTriad_CheckedChanged);
            // 
            // checkTriad5
            // 
            this.checkTriad5.Location = new System.Drawing.Point(330, 132);
            this.checkTriad5.Name = "checkTriad5";
            this.checkTriad5.Size = new System.Drawing.Size(180, 24);
            this.checkTriad5.TabIndex = 5;
            this.checkTriad5.CheckedChanged += new System.EventHandler(this.checkTriad_CheckedChanged);
            // 
            // checkTriad6
            // 
            this.checkTriad6.Location = new System.Drawing.Point(330, 162);
            this.checkTriad6.Name = "checkTriad6";
            this.checkTriad6.Size = new System.Drawing.Size(180, 24);
            this.checkTriad6.TabIndex = 6;
            this.checkTriad6.CheckedChanged += new System.EventHandler(this.checkTriad_CheckedChanged);
            // 
            // checkTriad7
            // 
            this.checkTriad7.Location = new System.Drawing.Point(330, 192);
            this.checkTriad7.Name = "checkTriad7";
            this.checkTriad7.Size = new System.Drawing.Size(180, 24);
            this.checkTriad7.TabIndex = 7;
            this.checkTriad7.CheckedChanged += new System.EventHandler(this.checkTriad_CheckedChanged);
            // 
            // labelName
            // 
            this.labelName.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.labelName.Location = new System.Drawing.Point(12, 326);
            this.labelName.Name = "labelName";
            this.labelName.TabIndex = 8;
            this.labelName.Values.Text = "Pool Name:";
            // 
            // textName
            // 
            this.textName.Location = new System.Drawing.Point(100, 323);
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(212, 22);
            this.textName.TabIndex = 9;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(330, 321);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(85, 25);
            this.buttonSave.TabIndex = 10;
            this.buttonSave.Values.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(425, 321);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(85, 25);
            this.buttonDelete.TabIndex = 11;
            this.buttonDelete.Values.Text = "Delete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // PoolEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 360);
            this.Controls.Add(this.scalePicker);
            this.Controls.Add(this.checkTriad1);
            this.Controls.Add(this.checkTriad2);
            this.Controls.Add(this.checkTriad3);
            this.Controls.Add(this.checkTriad4);
            this.Controls.Add(this.checkTriad5);
            this.Controls.Add(this.checkTriad6);
            this.Controls.Add(this.checkTriad7);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonDelete);
            this.MaximizeBox = false;
            this.Name = "PoolEditor";
            this.Text = "Pool Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PoolEditor_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// The only WPF-backed control on this form, reached through its WinForms host.
        /// </summary>
        private ScalePickerHost scalePicker;
        private MyCheckBox checkTriad1;
        private MyCheckBox checkTriad2;
        private MyCheckBox checkTriad3;
        private MyCheckBox checkTriad4;
        private MyCheckBox checkTriad5;
        private MyCheckBox checkTriad6;
        private MyCheckBox checkTriad7;
        private MyLabel labelName;
        private MyText textName;
        private MyButton buttonSave;
        private MyButton buttonDelete;
    }
}
