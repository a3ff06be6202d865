/*
 * Shows the variables referenced by a caller-supplied table and lets the user edit their values.
 * On load it walks VarDT, takes each row's paravalue as a variable code, fetches each distinct
 * code once through VariableUIP, and collects the results in varListDT, which the grid displays.
 * Recalculate hands that table back through ReturnDT and closes; cancel only closes. VarDT must be
 * set before the form loads.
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
    /// Features:变元设置
    /// </summary>
    public partial class FrmVariableSet : BPM.XtraControl.BaseBPMForm
    {
        /// <summary>
        /// 变量表
        /// </summary>
        private DataTable _varDT = new DataTable();
        /// <summary>
        /// Each row needs a paravalue column; it is read only during load.
        /// </summary>
        public DataTable VarDT
        {
            get { return _varDT; }
            set { _varDT = value; }
        }

        /// <summary>
        /// 返回表
        /// </summary>
        private DataTable _returnDT = new DataTable();
        /// <summary>
        /// Replaced only by recalculate; after cancel it keeps its previous value.
        /// </summary>
        public DataTable ReturnDT
        {
            get { return _returnDT; }
            set { _returnDT = value; }
        }

        /// <summary>
        /// Has no columns until the first successful lookup, whose result supplies the schema.
        /// </summary>
        private DataTable varListDT = new DataTable();

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmVariableSet()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Features:页面加载
        /// </summary>
        private void FrmVariableSet_Load(object sender, EventArgs e)
        {
            SetVarDT();
            DataBind();
        }

        /// <summary>
        /// Features:数据绑定
        /// </summary>
        private void DataBind()
        {
            bpmGridControl1.DataSource = varListDT;
        }

        /// <summary>
        /// Features:获取变元列表
        /// </summary>
        private void SetVarDT()
        {
            VariableFilter filter = new VariableFilter();
            DataTable DataSourceDT = new DataTable();
            for (int i = 0; i < VarDT.Rows.Count; i++)
            {
                bool isAdded = false;
                // Skips codes already collected. For example, paravalue rows A, B, A lead to two
                // lookups, A then B.
                for (int j = 0; j < varListDT.Rows.Count; j++)//是否已添加
                {
                    if (VarDT.Rows[i]["paravalue"].ToString() == varListDT.Rows[j]["varcode"].ToString())
                    {
                        isAdded = true;
                    }
                }
                if (isAdded == false)
                {
                    filter.Varcode = VarDT.Rows[i]["paravalue"].ToString();
                    filter.Ocode = BPMAppInfoEntity.OCode;
                    DataSourceDT = new VariableUIP().GetVariableList(filter);
                    if (DataSourceDT.Rows.Count > 0)
                    {
                        // The first hit copies every returned row together with the schema. Later
                        // hits add only row 0, copied by column index, so they assume the same
                        // column layout.
                        if (varListDT.Columns.Count == 0)
                        {
                            varListDT = DataSourceDT.Copy();
                        }
                        else
                        {
                            DataRow dr = varListDT.NewRow();
                            for (int a = 0; a < DataSourceDT.Columns.Count; a++)
                            {
                                dr[a] = DataSourceDT.Rows[0][a];
                            }
                            varListDT.Rows.Add(dr);
                        }

                    }
                }
            }
        }


        private void btn_recalculation_Click(object sender, EventArgs e)
        {
            // The data source is varListDT itself, so ReturnDT now refers to the same table, with
            // the user's edits. DialogResult is not set here.
            _returnDT = (DataTable)bpmGridControl1.DataSource;
            this.Close();
        }

        private void btn_cancle_Click(object sender, EventArgs e)
        {
            // ReturnDT is left as it was.
            this.Close();
        }
    }
}
