/*
 * Holds the analysis-model edit form's shared state as instance fields: navigation and group
 * selectors, DataTables for variables, selected items, dimensions and performance parameters, the
 * model entity, a group entity and two flags.
 */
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
        /// <summary>
        /// Public, so code outside the form can set it before the form uses it.
        /// </summary>
        public NavType nTypes;
        public BPM.DataEntity.Common.GroupsEntity.Egrouptype groutype;
        private DataTable varDT;  //页面二的变量
        private DataTable selectVarDT;  //页面二要去掉的变量
        /// <summary>
        /// Untyped DataTable whose schema is not fixed here; it is null until assigned.
        /// </summary>
        private DataTable selectItemDT;
        private BPM.DataEntity.IC.IndicationItemEntity.epm_performance_paraDataTable paraDT;//绩效指标参数

        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        private bool _isforecast; //是否预测
        private BPM.DataEntity.MA.AnalyseModelEntity modelEntity;  //添加模型时新建的模型实体
        public GroupsEntity gpEntity;

        private bool _IsIndication; //是否是指标模型
        /// <summary>
        /// Null until assigned, like the other reference-type fields here.
        /// </summary>
        private DataTable selectDim;
    }
}
