/*
 * Lookup dialog for the members of one dimension. On Load, paracode is resolved through its
 * registration to a dimension, and that dimension's member table fills the grid. OK or a
 * double-click stores the selected member's value from the dimension's code column in dataValue
 * and closes with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BPM.DataEntity.BD;
using BPM.DataEntity.Common;
using BPM.UIProcess.MA;

namespace BPM.Presentation.Common
{
    /// <summary>
    /// 维度成员帮助：列出参数代码注册的维度的成员，确定（或双击）时返回选中成员的代码
    /// </summary>
    public class FrmDimensionDataCommonHelp : FrmOkCancel
    {
        private readonly DataGridView gridMember = new DataGridView();

        public FrmDimensionDataCommonHelp() : base(420, 320)
        {
            this.Text = "维度成员";
            gridMember.Dock = DockStyle.Fill;
            gridMember.ReadOnly = true;
            gridMember.AllowUserToAddRows = false;
            gridMember.RowHeadersVisible = false;
            gridMember.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridMember.MultiSelect = false;
            gridMember.DoubleClick += btnOk_Click;
            this.Controls.Add(gridMember);
            // Bringing the grid to the front makes WinForms dock it last, so Fill takes only the
            // space above the bottom button panel.
            gridMember.BringToFront();
            btnOk.Click += btnOk_Click;
            this.Load += FrmDimensionDataCommonHelp_Load;
        }

        /// <summary>
        /// 参数代码
        /// </summary>
        public string paracode { get; set; }

        /// <summary>
        /// 选中成员的代码
        /// </summary>
        public object dataValue { get; private set; }

        private DimensionEntity dimension;

        private void FrmDimensionDataCommonHelp_Load(object sender, EventArgs e)
        {
            GetWebMethodUIP uip = new GetWebMethodUIP();
            ParaRegisterEntity register = uip.GetInfoParaRegister(new ParaRegisterFilter { ParaCode = paracode, Ocode = BPMAppInfoEntity.OCode });
            dimension = register == null ? null : uip.GetInfoDimension(new DimensionFilter { Ccode = register.DimenCcode });
            // If the parameter is not registered or its dimension is missing, the grid stays
            // unbound and dimension stays null. The grid then has no current row, so btnOk_Click
            // returns before it touches dimension.
            if (dimension == null) return;
            this.Text = dimension.DimenName;
            gridMember.DataSource = uip.CreateDimensionTable(dimension);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (gridMember.CurrentRow == null) return;
            DataRow member = ((DataRowView)gridMember.CurrentRow.DataBoundItem).Row;
            foreach (DataRow detail in dimension.DimensionDetail.epm_dimension_detail.Rows)
            {
                // The detail row with charactertype 1 names the member column used as the code. If
                // several rows match, the last one wins; if none does, dataValue keeps its earlier
                // value.
                if (Convert.ToInt32(detail["charactertype"]) == 1) dataValue = member[detail["charactercode"].ToString()];
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
