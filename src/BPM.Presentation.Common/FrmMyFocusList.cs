/*
 * Two base forms for the user's follow list. FrmMyFocusList shows the current login's followed
 * objects of the types in FocusTypes in a read-only grid. It reloads on Load, on refresh, after a
 * successful add and after each delete; subclasses override CreateFocusEdit, FrmMyFocusList_ueView
 * and GetDetailFocusData to supply adding, viewing and the display rows. FrmMyFocusConfig lets the
 * user pick a follow type and asks its subclass, through GetMyFocusEntity, for the objects to
 * save.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BPM.DataEntity.Common;
using BPM.UIProcess.Common;
using BPM.XtraControl;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BPM.Presentation.Common
{
    /// <summary>
    /// 我的关注：列出本人关注的对象（FocusTypes 为关注类型，如"21,22"）；新增、查看由子类实现，删除为取消关注
    /// </summary>
    public class FrmMyFocusList : BPMForm
    {
        protected NG.Windows.Forms.NGToolStrip ngToolStrip1 = new NG.Windows.Forms.NGToolStrip();
        protected BPMGridControl bpmGridControl1 = new BPMGridControl();
        protected GridView gridView1 = new GridView();

        public FrmMyFocusList()
        {
            // Each pair is the bound field name and its caption; the loop index also sets the
            // column's display order.
            string[,] columns = { { "datacode", "代码" }, { "dataname", "名称" }, { "focustypename", "类型" } };
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                GridColumn column = new GridColumn { FieldName = columns[i, 0], Caption = columns[i, 1], Width = 200 };
                column.OptionsColumn.AllowEdit = false;
                column.VisibleIndex = i;
                gridView1.Columns.Add(column);
            }
            bpmGridControl1.Dock = DockStyle.Fill;
            bpmGridControl1.MainView = gridView1;
            this.Controls.Add(bpmGridControl1);
            this.Controls.Add(ngToolStrip1);
            // The default CreateFocusEdit returns Cancel, so the add button does nothing until a
            // subclass overrides it.
            this.ueAdd += (sender, e) => { if (CreateFocusEdit() == DialogResult.OK) LoadFocus(); };
            this.ueView += (sender, e) => FrmMyFocusList_ueView(sender, e);
            this.ueDelete += FrmMyFocusList_ueDelete;
            this.ueRefresh += (sender, e) => LoadFocus();
            this.Load += (sender, e) => LoadFocus();
        }

        public string FocusTypes { get; set; }
        public string WhereQueryStr { get; set; } = "";

        protected virtual void CreateToolbar()
        {
            ngToolStrip1.ButtonKey = "#1010101000000111";
            ngToolStrip1.CreateButtonByKey();
        }

        protected virtual void FrmMyFocusList_ueView(object sender, EventArgs e)
        {
        }

        protected virtual DialogResult CreateFocusEdit()
        {
            return DialogResult.Cancel;
        }

        /// <summary>
        /// 由关注记录 epm_myfocus 填显示用的 epm_myfocusbind
        /// </summary>
        protected virtual void GetDetailFocusData(ref MyFocusEntity entity)
        {
        }

        private void LoadFocus()
        {
            MyFocusEntity entity = new MyFocusUIP().GetEntity(BPMAppInfoEntity.LoginID, FocusTypes);
            // The entity is passed by ref, so an override may fill its bind table or replace the
            // entity itself; the grid binds to whatever entity is left.
            GetDetailFocusData(ref entity);
            bpmGridControl1.DataSource = entity.MyFocusDetail.epm_myfocusbind;
        }

        private void FrmMyFocusList_ueDelete(object sender, EventArgs e)
        {
            DataRow row = gridView1.GetDataRow(gridView1.FocusedRowHandle);
            if (row == null)
            {
                Framework.BPM.ShowMessage("请选择一条记录!");
                return;
            }
            // focustypename must hold the name of an EnumFocusType member, because Enum.Parse
            // throws on any other text.
            new MyFocusUIP().Delete(BPMAppInfoEntity.LoginID, row["ccode"].ToString(), (MyFocusEntity.EnumFocusType)Enum.Parse(typeof(MyFocusEntity.EnumFocusType), row["focustypename"].ToString()));
            LoadFocus();
        }
    }

    /// <summary>
    /// 新增关注：选关注类型，由子类选出关注对象，确定时保存
    /// </summary>
    public class FrmMyFocusConfig : FrmOkCancel
    {
        protected BPMXtraComboBoxEdit cmbType = new BPMXtraComboBoxEdit();

        public FrmMyFocusConfig() : base(360, 80)
        {
            Label label = new Label { Text = "关注类型：" };
            label.SetBounds(8, 12, 90, 21);
            cmbType.SetBounds(100, 10, 250, 21);
            cmbType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.Controls.Add(label);
            this.Controls.Add(cmbType);
            btnOk.Click += btnOk_Click;
        }

        /// <summary>
        /// 可选的关注类型，如"21,22"
        /// </summary>
        public string FocusTypes
        {
            set
            {
                cmbType.Properties.Items.Clear();
                // Each comma-separated entry is parsed as an integer and cast to EnumFocusType, so
                // "21,22" adds two types; a non-numeric entry makes int.Parse throw. The first
                // type is then preselected.
                foreach (string type in value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    cmbType.Properties.Items.Add((MyFocusEntity.EnumFocusType)int.Parse(type));
                }
                cmbType.SelectedIndex = 0;
            }
        }

        public string WhereQueryStr { get; set; } = "";

        /// <summary>
        /// 当前的查询条件
        /// </summary>
        public string CurrentQueryStr { get; set; } = "";

        /// <summary>
        /// 选出该类型的关注对象，加到 en（为空时新建）并返回
        /// </summary>
        protected virtual MyFocusEntity GetMyFocusEntity(MyFocusEntity.EnumFocusType type, MyFocusEntity en)
        {
            return en;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The subclass receives null and either builds a new entity or returns null to keep
            // the dialog open. The base GetMyFocusEntity returns that null, so OK does nothing
            // until it is overridden.
            MyFocusEntity entity = GetMyFocusEntity((MyFocusEntity.EnumFocusType)cmbType.SelectedItem, null);
            if (entity == null) return;
            new MyFocusUIP().Save(entity);
            this.DialogResult = DialogResult.OK;
        }
    }
}
