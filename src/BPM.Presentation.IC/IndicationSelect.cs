/*
 * Selection dialogs for indicators. FrmIndicatorSelect holds the grid, the OK and double-click
 * handling and the column setup. Each subclass loads its own table on Load through Bind, and turns
 * the chosen row into its entity in Choose, which runs just before the dialog closes with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BPM.DataEntity.Common;
using BPM.DataEntity.IC;
using BPM.UIProcess.IC;

namespace BPM.Presentation.IC
{
    /// <summary>
    /// 指标选择：列出指标，确定（或双击）时取选中的一行
    /// </summary>
    public class FrmIndicatorSelect : Common.FrmOkCancel
    {
        protected readonly DataGridView gridIndicator = new DataGridView();

        public FrmIndicatorSelect() : base(520, 360)
        {
            gridIndicator.Dock = DockStyle.Fill;
            gridIndicator.ReadOnly = true;
            gridIndicator.AllowUserToAddRows = false;
            gridIndicator.RowHeadersVisible = false;
            gridIndicator.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridIndicator.MultiSelect = false;
            gridIndicator.DoubleClick += btnOk_Click;
            btnOk.Click += btnOk_Click;
            this.Controls.Add(gridIndicator);
            gridIndicator.BringToFront();
        }

        /// <summary>
        /// 显示指标表，columns 依次为列名与标题
        /// </summary>
        protected void Bind(DataTable dt, params string[] columns)
        {
            // Assigning the table generates one column per field, which the loop below then hides
            // or titles.
            gridIndicator.DataSource = dt;
            foreach (DataGridViewColumn column in gridIndicator.Columns)
            {
                // columns is read as name/title pairs: "measurecode" at index 0 gets the title at
                // index 1. A field that is not in the array is hidden.
                int i = Array.IndexOf(columns, column.DataPropertyName);
                column.Visible = i >= 0;
                if (i >= 0) column.HeaderText = columns[i + 1];
            }
        }

        /// <summary>
        /// 取选中的指标行
        /// </summary>
        protected virtual void Choose(DataRow row)
        {
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With no current row, the user gets a message and the dialog stays open.
            if (gridIndicator.CurrentRow == null)
            {
                Framework.BPM.ShowMessage("请选择一个指标!");
                return;
            }
            // Choose runs before DialogResult is set, so the subclass's entity property is filled
            // by the time ShowDialog returns.
            Choose(((DataRowView)gridIndicator.CurrentRow.DataBoundItem).Row);
            this.DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// 基础指标选择
    /// </summary>
    public class IndicationSelect : FrmIndicatorSelect
    {
        public IndicationSelect()
        {
            this.Text = "基础指标选择";
            this.Load += (sender, e) => Bind(new IndicationUIP().GetTableList(BPMAppInfoEntity.OCode), "measurecode", "指标代码", "measurename", "指标名称", "remark", "备注");
        }

        public IndicationEntity IndicationEntity { get; private set; }

        protected override void Choose(DataRow row)
        {
            // The property stays null if the dialog is cancelled.
            IndicationEntity = IndicationUIP.ToEntity(row);
        }
    }

    /// <summary>
    /// 绩效指标选择
    /// </summary>
    public class PerformanceSelect : FrmIndicatorSelect
    {
        public PerformanceSelect()
        {
            this.Text = "绩效指标选择";
            this.Load += (sender, e) => Bind(new PerformanceUIP().GetTableList(BPMAppInfoEntity.OCode), "performancecode", "指标代码", "performancename", "指标名称", "remark", "备注");
        }

        public PerformanceEntity PerformanceEntity { get; private set; }

        protected override void Choose(DataRow row)
        {
            PerformanceEntity = PerformanceUIP.ToEntity(row);
        }
    }
}
