/*
 * Filter dialog that collects a model code, model name and analysis type, which the caller reads
 * back through the public properties after the dialog closes. On load it removes the inherited
 * toolbar, sets the title from WindowType and fills the type combo from a sorted list fetched for
 * the current OCode. Combo item 0 is a blank entry meaning no type, so combo index i matches list
 * index i - 1. OK copies the inputs into the properties; Cancel closes and leaves them as they
 * were.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BPM.DataEntity.Common;
using BPM.DataEntity.MA;
using BPM.Framework;
using BPM.UIProcess.MA;

namespace BPM.Presentation.MA
{
    public partial class FrmModelQuery : XtraControl.BaseBPMForm
    {
        public FrmModelQuery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These stay empty if the dialog is cancelled before OK is ever pressed.
        /// </summary>
        private string _modelcode = string.Empty;
        private string _modelname = string.Empty;
        private string _analysetype = string.Empty;

        private int _windowtype;
        /// <summary>
        /// Keys are what OK returns as AnalyseType; values are the texts shown in the combo.
        /// </summary>
        private SortedList lists = new SortedList();
         

        public int WindowType
        {
            get { return this._windowtype; }
            set { this._windowtype = value; }
        }
        public string ModelCode
        {
            get { return _modelcode; }
            set { _modelcode = value; }
        }

        public string ModelName
        {
            get { return _modelname; }
            set { _modelname = value; }
        }

        public string AnalyseType
        {
            get { return _analysetype; }
            set { _analysetype = value; }
        }        
 
        private void FrmModelQuery_Load(object sender, EventArgs e)
        {
            this.ngXtraToolBar1.Dispose();
            // WindowType must be set before the form is shown; values other than 0, 1 or 2 leave
            // the title unchanged.
            this.SetWindowText(_windowtype);
            this.PageInit();
        }

        private void SetWindowText(int type)
        {
            switch (type)
            {
                case 0:
                    this.Text = "决策模型查询";
                    break;
                case 1:
                    this.Text = "基础模型分析查询";
                    break;
                case 2:
                    this.Text = "项目模型分析查询";
                    break;
            }
        }

        private void PageInit()
        {
            try
            {
                SetCmb();
                SetEmpty(); 
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void SetCmb()
        {
            try
            {
                this.cmbanalysetype.Properties.Items.Add("");
                AnalyseModelFilter analyseModel = new AnalyseModelFilter();
                analyseModel.Ocode = BPMAppInfoEntity.OCode;
                lists = new AnalyseModelUIP().GetAnalyseTypeNameList(analyseModel);
                for (int i = 0; i < lists.Count; i++)
                {
                    // Inserting at i + 1 keeps the blank entry first and the combo in list order,
                    // so list index 0 becomes combo index 1.
                    this.cmbanalysetype.Properties.Items.Insert(i + 1, lists.GetByIndex(i).ToString());
                }
                this.cmbanalysetype.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void SetEmpty()
        {
            this.txtmodelcode.Text = "";
            this.txtmodelname.Text = "";
            this.cmbanalysetype.SelectedIndex = 0;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            this.ModelCode = this.txtmodelcode.Text;
            this.ModelName = this.txtmodelname.Text;
            if (this.cmbanalysetype.SelectedIndex != 0)
            {
                // Combo index 2, for example, returns the key at list index 1.
                this.AnalyseType = lists.GetKey(cmbanalysetype.SelectedIndex - 1).ToString();
            }
            else
            {
                this.AnalyseType = "";
            } 
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {          
            this.Close();
        }        
    }
}
