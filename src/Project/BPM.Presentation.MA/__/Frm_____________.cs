using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPivotGrid;
using BPM.UIProcess.IC;
using BPM.XtraControl;
using BPM.DataEntity.Common;
using NG.Windows.Interface;
using BPM.UIProcess.Common;
using Hr.UIProcess.Common;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPivotGrid.Drawing;
using DevExpress.XtraPivotGrid.Localization;
using DevExpress.XtraPivotGrid.ViewInfo;
using DevExpress.XtraTab;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.ViewInfo;
using NG.Windows.Forms;
using NG.Windows.View;
using DevExpress.XtraCharts;
using BPM.DataEntity.MA;
using BPM.UIProcess.MA;
using BPM.Presentation.IC;
using BPM.UIProcess.BD;


namespace BPM.Presentation.MA
{
    public partial class FrmAnalyseModelEdit : BPMForm
    {
        private System.ComponentModel.IContainer components;
        private NGToolStrip ngToolStrip1;
        private BPMXtraPanelContrl bpmXtraPanelContrl2;
        private BPMXtraTabControl bpmXtraTabControl1;
        private XtraTabPage xtraTabPage1;
        private BPMXtraDateEdit derefreshdate;
        private BPMXtraButtonEdit ebgenus;
        private BPMXtraComboBoxEdit cmbanalysetype;
        private BPMXtraMemoEdit meremark;
        private BPMXtraLabelControl bpmXtraLabelControl9;
        private BPMXtraLabelControl lblgroup;
        private BPMXtraTextBox txtrefreshman;
        private BPMXtraLabelControl bpmXtraLabelControl5;
        private BPMXtraLabelControl bpmXtraLabelControl6;
        private BPMXtraTextBox txtmodelname;
        private BPMXtraLabelControl bpmXtraLabelControl3;
        private BPMXtraLabelControl lblname;
        private BPMXtraTextBox txtmodelcode;
        private BPMXtraLabelControl lblcode;
        private BPMXtraCheckEdit ceanalyse6;
        private BPMXtraCheckEdit ceanalyse5;
        private BPMXtraCheckEdit ceanalyse4;
        private BPMXtraCheckEdit ceanalyse3;
        private BPMXtraCheckEdit ceanalyse2;
        private BPMXtraCheckEdit ceanalyse1;
        private BPMXtraButton btnOneNext;
        private XtraTabPage xtraTabPage2;
        private BPMXtraButton btn_varEdit;
        private BPMXtraButton btn_varselect;
        private BPMXtraButton btn_vardel;
        private BPMGridControl bpmGridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private GridColumn varcode;
        private GridColumn varname;
        private GridColumn varvalue;
        private GridColumn vartype;
        private GridColumn vargenus;
        private BPMXtraButton btn_varadd;
        private BPMXtraButton btnTwoUp;
        private BPMXtraButton btnTwoNext;
        private XtraTabPage xtraTabPage3;
        private BPMXtraButton btn_performanceimport;
        private BPMXtraButton btn_itemSelect;
        private BPMXtraButton btn_itemEdit;
        private BPMXtraButton btn_itemdel;
        private BPMXtraButton btn_itemimport;
        private BPMGridControl bpmGridControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private GridColumn itemcode;
        private GridColumn itemname;
        private GridColumn iscol;
        private GridColumn gridColumn9;
        private GridColumn itemgenus;
        private GridColumn isindication;
        private BPMXtraButton btn_itemadd;
        private BPMXtraButton btnThreeUp;
        private BPMXtraButton btnThreeNext;
        private XtraTabPage xtraTabPage4;
        private BPMXtraButton btnFourUp;
        private BPMXtraButton btnFourNext;
        private XtraTabPage xtraTabPage5;
        private XtraTabPage xtraTabPage6;
        private BPMXtraButton btnSixUp;
        private BPMXtraButton btnSixOK;
        private BMPGroupControl bmpGroupControl11;
        private BPMPictureEdit pechart;
        private BPMRadioGroup rgchart;
        private BMPGroupControl bmpGroupControl10;
        private BPMXtraMemoEdit meanalyse;
        private BMPGroupControl bmpGroupControl2;
        private BPMXtraComboBoxEdit cmbdefaultanalyse;
        private BPMXtraButton btnFiveUp;
        private BPMXtraButton btnFiveNext;
        private BPMGridControl bpmGridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private GridColumn checkbox;
        private RepositoryItemCheckEdit CheckEdit1;
        private GridColumn dimencode;
        private GridColumn dimenname;
        private GridColumn defaultdim;
        private RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private RepositoryItemCheckEdit CheckEdit2;
        private BPMXtraLabelControl bpmXtraLabelControl1;
        private BPMGridControl bpmGridControl5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private GridColumn ccode;
        private GridColumn lineid;
        private GridColumn paracode;
        private GridColumn paradescript;
        private GridColumn paravalue;
        private RepositoryItemButtonEdit paravalueEdit;
        private GridColumn gridColumn1;
        private BPMXtraButton btn_nextmove;
        private BPMXtraButton btn_premove;
        private BMPGroupControl bmpGroupControl1;
        private BPMXtraLabelControl bpmXtraLabelControl2;
        private BPMXtraComboBoxEdit cmbrowitemshow;

        public NavType nTypes;
        public BPM.DataEntity.Common.GroupsEntity.Egrouptype groutype;
        private DataTable varDT;  //页面二的变量
        private DataTable selectVarDT;  //页面二要去掉的变量
        private DataTable selectItemDT;
        private BPM.DataEntity.IC.IndicationItemEntity.epm_performance_paraDataTable paraDT;//绩效指标参数

        private bool _isforecast; //是否预测
        private BPM.DataEntity.MA.AnalyseModelEntity modelEntity;  //添加模型时新建的模型实体
        public GroupsEntity gpEntity;

        private bool _IsIndication; //是否是指标模型
        private DataTable selectDim;

        public FrmAnalyseModelEdit()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
