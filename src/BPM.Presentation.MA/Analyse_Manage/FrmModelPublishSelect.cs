/*
 * Shows a dialog listing analysis models for the logged-in user and returns the chosen model's
 * ccode. On load it builds a three-column table (ccode, modelcode, modelname), fills it from
 * AnalyseModelUIP according to ModelType, and binds it to the grid. Searching filters that table
 * in memory by model name. Confirming by double-click or OK first re-checks the row with a share
 * lookup, and only then sets ModelCcode and DialogResult.OK. ModelType and NotInCcode are read
 * during Load, so callers must set them before the form is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BPM.Framework;
using BPM.DataEntity.MA;
using BPM.UIProcess.MA;
using BPM.DataEntity.Common;

namespace BPM.Presentation.MA
{
    /// <summary>
    /// Features:模型选择
    /// </summary>
    public partial class FrmModelPublishSelect : BPM.XtraControl.BPMForm
    {

        /// <summary>
        /// 类型（我的模型20，群组模型21）
        /// </summary>
        private int _modeltype = 20;
        /// <summary>
        /// Only 20 and 21 load any rows in DataBind; any other value binds an empty table.
        /// CheckDataIsExist treats every value other than 20 as a group model.
        /// </summary>
        public int ModelType
        {
            get { return _modeltype; }
            set { _modeltype = value; }
        }

        /// <summary>
        /// ccode
        /// </summary>
        private string _modelccode = string.Empty;
        /// <summary>
        /// Set to the chosen row's ccode only when the dialog closes with OK; cancel leaves the
        /// caller's value as it was.
        /// </summary>
        public string ModelCcode
        {
            get { return _modelccode; }
            set { _modelccode = value; }
        }
        private string _notInCcode = string.Empty;
        /// <summary>
        /// When non-empty, passed as is to the filter's WhereQueryStr. It is read only in DataBind,
        /// so a change after load applies on the next rebind.
        /// </summary>
        public string NotInCcode
        {
            get { return _notInCcode; }
            set { _notInCcode = value; }
        }

        /// <summary>
        /// Holds the full unfiltered list. Search builds filtered copies from it, and the grid is
        /// rebound to them, so this table itself must stay complete.
        /// </summary>
        private DataTable BindDT = new DataTable();

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmModelPublishSelect()
        {
            InitializeComponent();
        }

        private void FrmModelPublishSelect_Load(object sender, EventArgs e)
        {
            // CreateTempTable must run before DataBind, which writes these column names. It must
            // also run only once, because adding an existing column name to a DataTable throws
            // DuplicateNameException.
            CreateTempTable();
            DataBind();
        }

        private void CreateTempTable()//创建Datable
        {
            BindDT.Columns.Add("ccode");
            BindDT.Columns.Add("modelcode");
            BindDT.Columns.Add("modelname");
        }
        /// <summary>
        /// 数据绑定
        /// </summary>
        private void DataBind()
        {
            try
            {
                DataTable ResultDT = new DataTable();
                AnalyseModelFilter filterMode = new AnalyseModelFilter();
                DataRow item = null;
                // Clearing first keeps repeated calls, such as a search with an empty box, from
                // duplicating rows.
                if (BindDT.Rows.Count > 0)
                {
                    BindDT.Rows.Clear();
                }
                if (NotInCcode != string.Empty && NotInCcode != "")
                {
                    filterMode.WhereQueryStr = NotInCcode;
                }
                filterMode.Refreshman = BPMAppInfoEntity.LoginID;
                // Type 20 maps to filter ModelType 1 and type 21 to 2. Group rows take their
                // display name from the itemmodelname column instead of modelname.
                if (ModelType == 20)
                {
                    filterMode.ModelType = 1;
                    ResultDT = new AnalyseModelUIP().GetTableList(filterMode);
                    for (int i = 0; i < ResultDT.Rows.Count; i++)
                    {
                        item = BindDT.NewRow();
                        item["ccode"] = ResultDT.Rows[i]["ccode"].ToString();
                        item["modelcode"] = ResultDT.Rows[i]["modelcode"].ToString();
                        item["modelname"] = ResultDT.Rows[i]["modelname"].ToString();
                        BindDT.Rows.Add(item);
                    }
                }
                else if (ModelType == 21)//群组
                {
                    filterMode.ModelType = 2;
                    ResultDT = new AnalyseModelUIP().GetTableList(filterMode);
                    for (int i = 0; i < ResultDT.Rows.Count; i++)
                    {
                        item = BindDT.NewRow();
                        item["ccode"] = ResultDT.Rows[i]["ccode"].ToString();
                        item["modelcode"] = ResultDT.Rows[i]["modelcode"].ToString();
                        item["modelname"] = ResultDT.Rows[i]["itemmodelname"].ToString();
                        BindDT.Rows.Add(item);
                    }
                }
                bpmGridControl1.DataSource = BindDT;
            }
            catch (Exception ex)
            {
                // The failure is shown as a message instead of propagating, and BindDT keeps
                // whatever rows were added before it.
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// Features:验证是否存在
        /// </summary>
        private bool CheckDataIsExist(string ccode, int modeltype)
        {
            // Returns true when the lookup finds no rows, which callers treat as the record no
            // longer existing; returns false when at least one row matches.
            DataTable ResultDT = new DataTable();
            // Type 20 queries AnalyseModelUIP; any other value queries GroupModelUIP. Both filter
            // by ccode, login ID and OCode.
            if (modeltype == 20)//我的模型
            {
                AnalyseModelFilter filterMode = new AnalyseModelFilter();
                filterMode.Relactioncode = ccode;
                filterMode.Refreshman = BPMAppInfoEntity.LoginID;
                filterMode.Ocode = BPMAppInfoEntity.OCode;
                ResultDT = new AnalyseModelUIP().GetListByShare(filterMode);
            }
            else//群组
            {
                GroupModelFilter filter = new GroupModelFilter();
                filter.Relactioncode = ccode;
                filter.Logid = BPMAppInfoEntity.LoginID;
                filter.Ocode = BPMAppInfoEntity.OCode;
                ResultDT = new GroupModelUIP().GetListByShare(filter);
            }
            if (ResultDT.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 双击记录处理事件
        /// </summary>
        private void bpmGridControl1_DoubleClick(object sender, EventArgs e)
        {
            if (this.gridView1.SelectedRowsCount < 1)
            {
                return;
            }
            // Takes the focused row, not the selection; the guard above only ensures something is
            // selected.
            DataRow dr = this.gridView1.GetDataRow(gridView1.FocusedRowHandle);
            // A true result keeps the dialog open so the user can pick another row.
            if (CheckDataIsExist(dr["ccode"].ToString(), ModelType))
            {
                BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                return;
            }
            ModelCcode = dr["ccode"].ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (this.gridView1.SelectedRowsCount < 1)
            {
                return;
            }
            // Same steps as the double-click handler: re-check the row, then return its ccode with
            // OK.
            DataRow dr = this.gridView1.GetDataRow(gridView1.FocusedRowHandle);
            if (CheckDataIsExist(dr["ccode"].ToString(), ModelType))
            {
                BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                return;
            }
            ModelCcode = dr["ccode"].ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // ModelCcode is not touched, so the caller's value survives a cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 搜索
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Filters only when rows are loaded and the box has text. Otherwise DataBind reloads
            // from the service, which also restores the full list after the box is cleared.
            if (BindDT.Rows.Count > 0 && txtCode.Text.Trim() != "")
            {
                // Single quotes are doubled for the filter expression, e.g. ab'c becomes ab''c
                // inside like '%ab''c%'.
                DataRow[] drs = BindDT.Select("modelname like'%" + txtCode.Text.Trim().Replace("'", "''") + "%'");
                // Clone copies structure only, so no match binds an empty grid. Values are copied
                // by position 0 to 2, matching the column order set in CreateTempTable.
                DataTable dt = BindDT.Clone();
                if (drs.Length > 0)
                {
                    //清空表不了结构
                    dt.Rows.Clear();
                    for (int i = 0; i < drs.Length; i++)
                    {
                        DataRow dr = dt.NewRow();
                        dr[0] = drs[i][0];
                        dr[1] = drs[i][1];
                        dr[2] = drs[i][2];
                        dt.Rows.Add(dr);
                    }
                }
                // Only the grid is switched to the copy; BindDT is unchanged, so the next search
                // filters the full list again.
                bpmGridControl1.DataSource = dt;
            }
            else
            {
                DataBind();
            }
        }
    }
}
