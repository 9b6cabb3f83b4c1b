/*
 * Dialog that lists every pool from PoolManager in a read-only grid and lets the user pick one
 * with the button in the first column. The pick is stored in SelectedPool and the form closes;
 * closing any other way leaves SelectedPool null.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing;
using System.Linq;
using SYRANO.Objects;

namespace SYRANO.Views
{
    internal class PoolSelectorView : BaseView
    {
        private System.ComponentModel.IContainer components = null;

        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView grdPools;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.DataGridViewButtonColumn columnButton;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn columnName;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn columnCreated;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn columnModified;

        private TriadPool selectedPool_ = null;

        public PoolSelectorView()
        {
            InitializeComponent();
        }

        public TriadPool SelectedPool
        {
            get { return selectedPool_; }
        }

        /// <summary>
        /// With no pools the binding source gets no data, so the grid shows no rows.
        /// </summary>
        private void PoolSelectorView_Load(object sender, EventArgs e)
        {
            TriadPool[] pools = PoolManager.Instance.GetPools().Values.ToArray();
            if (pools.Length > 0)
            {
                bindingSource1.DataSource = pools;
            }
        }

        private void grdPools_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the button column of a data row count; header clicks have RowIndex
            // -1.
            if (e.ColumnIndex == columnButton.Index && e.RowIndex >= 0)
            {
                selectedPool_ = bindingSource1[e.RowIndex] as TriadPool;
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With auto-generation off, columns bind by DataPropertyName to PoolName, CreatedDate and
        /// ModifiedDate, and the button column has no data, so it shows "..." as its null value.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grdPools = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.columnButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.columnName = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.columnCreated = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.columnModified = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdPools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // grdPools
            // 
            this.grdPools.AllowUserToAddRows = false;
            this.grdPools.AllowUserToDeleteRows = false;
            this.grdPools.AutoGenerateColumns = false;
            this.grdPools.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnButton,
            this.columnName,
            this.columnCreated,
            this.columnModified});
            this.grdPools.DataSource = this.bindingSource1;
            this.grdPools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPools.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.List;
            this.grdPools.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.grdPools.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.List;
            this.grdPools.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.List;
            this.grdPools.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.List;
            this.grdPools.Location = new System.Drawing.Point(0, 0);
            this.grdPools.MultiSelect = false;
            this.grdPools.Name = "grdPools";
            this.grdPools.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.grdPools.ReadOnly = true;
            this.grdPools.RowHeadersVisible = false;
            this.grdPools.ShowRowErrors = false;
            this.grdPools.Size = new System.Drawing.Size(414, 185);
            this.grdPools.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.grdPools.TabIndex = 0;
            this.grdPools.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPools_CellClick);
            // 
            // columnButton
            // 
            this.columnButton.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = "...";
            this.columnButton.DefaultCellStyle = dataGridViewCellStyle2;
            this.columnButton.HeaderText = "";
            this.columnButton.Name = "columnButton";
            this.columnButton.ReadOnly = true;
            this.columnButton.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnButton.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.columnButton.Text = "";
            this.columnButton.Width = 21;
            // 
            // columnName
            // 
            this.columnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnName.DataPropertyName = "PoolName";
            this.columnName.HeaderText = "Pool Name";
            this.columnName.Name = "columnName";
            this.columnName.ReadOnly = true;
            // 
            // columnCreated
            // 
            this.columnCreated.DataPropertyName = "CreatedDate";
            this.columnCreated.HeaderText = "Created";
            this.columnCreated.Name = "columnCreated";
            this.columnCreated.ReadOnly = true;
            this.columnCreated.Width = 117;
            // 
            // columnModified
            // 
            this.columnModified.DataPropertyName = "ModifiedDate";
            this.columnModified.HeaderText = "Modified";
            this.columnModified.Name = "columnModified";
            this.columnModified.ReadOnly = true;
            this.columnModified.Width = 117;
            // 
            // PoolSelectorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 185);
            this.Controls.Add(this.grdPools);
            this.Name = "PoolSelectorView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pools";
            this.Load += new System.EventHandler(this.PoolSelectorView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdPools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
