/*
 * Dialog for editing a formula as text. The function list holds fixed call templates, and Load
 * fills the parameter list with variable and item references of the current organisation.
 * Double-clicking an entry in either list inserts its call text at the caret of the formula box.
 * The caller sets Expression and OPCode before showing the dialog and reads Expression after it
 * closes with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BPM.DataEntity.Common;
using BPM.DataEntity.MA;
using BPM.UIProcess.MA;

namespace BPM.Presentation.Common
{
    /// <summary>
    /// 公式定义：编辑公式，双击函数或参数插入到光标处，确定时返回公式
    /// </summary>
    public class ExpressionsDefine : FrmOkCancel
    {
        /// <summary>
        /// 公式所属：状态项目（模型私有项目）或非状态项目
        /// </summary>
        public enum MModuleType
        {
            状态项目,
            非状态项目
        }

        /// <summary>
        /// Call templates. None contains a double space, so Insert puts each one in whole.
        /// </summary>
        private static readonly string[] Functions = { "GetValue(\"\",\"\",\"\")", "GetVar(\"\")", "GetItem(\"\")", "GetCurModItem()" };

        private readonly TextBox txtExpression = new TextBox();
        private readonly ListBox lstFunction = new ListBox();
        private readonly ListBox lstPara = new ListBox();

        public ExpressionsDefine() : base(520, 360)
        {
            this.Text = "公式定义";
            txtExpression.Multiline = true;
            txtExpression.SetBounds(8, 8, 504, 120);
            lstFunction.SetBounds(8, 136, 200, 180);
            lstFunction.Items.AddRange(Functions);
            lstFunction.DoubleClick += (sender, e) => Insert(lstFunction.SelectedItem);
            lstPara.SetBounds(216, 136, 296, 180);
            lstPara.DoubleClick += (sender, e) => Insert(lstPara.SelectedItem);
            // Giving the OK button a DialogResult closes the dialog with OK without needing a
            // click handler.
            btnOk.DialogResult = DialogResult.OK;
            this.Controls.AddRange(new Control[] { txtExpression, lstFunction, lstPara });
            this.Load += ExpressionsDefine_Load;
        }

        public MModuleType ModuleType { get; set; }

        /// <summary>
        /// 正在编辑的项目代码（修改时）
        /// </summary>
        public string OPCode { get; set; }

        public string Expression
        {
            get { return txtExpression.Text; }
            set { txtExpression.Text = value; }
        }

        /// <summary>
        /// 可用的参数：本机构的变元与决策项目（不含正在编辑的项目）
        /// </summary>
        private void ExpressionsDefine_Load(object sender, EventArgs e)
        {
            foreach (DataRow row in new VariableUIP().GetVariableList(new VariableFilter { Ocode = BPMAppInfoEntity.OCode }).Rows)
            {
                // Each entry is the call text, then two spaces, then the display name; Insert
                // relies on that two-space separator.
                lstPara.Items.Add("GetVar(\"" + row["varcode"] + "\")  " + row["varname"]);
            }
            foreach (DataRow row in new AnalyseItemUIP().GetTableList(new AnalyseItemFilter { Ocode = BPMAppInfoEntity.OCode }).Rows)
            {
                if (row["itemcode"].ToString() != OPCode) lstPara.Items.Add("GetItem(\"" + row["itemcode"] + "\")  " + row["itemname"]);
            }
        }

        private void Insert(object item)
        {
            if (item == null) return;
            // Keeps only the part before the first double space: an entry GetVar("A1")  Sales
            // inserts GetVar("A1"). Assigning SelectedText replaces any selected text, or inserts
            // at the caret when nothing is selected.
            string text = item.ToString().Split(new[] { "  " }, StringSplitOptions.None)[0];
            txtExpression.SelectedText = text;
        }
    }
}
