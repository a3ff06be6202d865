/*
 * Lets the user pick an analysis model or an item model for the "my focus" list and turns the
 * choice into focus rows. GetMyFocusEntity, called with the focus type, opens the matching
 * selection dialog filtered by the current query string. On OK, SetMyFocusDetail appends one
 * epm_myfocus row and one epm_myfocusbind row to the entity, filling in names and codes from model
 * lookups. The type written into those rows comes from cmbType, so the combo must hold an
 * EnumFocusType value when a selection is confirmed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using NG.Windows.Forms;

using BPM.DataEntity.MA;
using BPM.UIProcess.MA;
using BPM.UIProcess.IC;
using BPM.DataEntity.IC;
using BPM.UIProcess.Common;
using BPM.DataEntity.Common;
using BPM.Framework;

using i6.PBS.Interfaces;

using Microsoft.Office.Interop.Word;

using BPM.Presentation.Common;
using BPM.Presentation.IC;

namespace BPM.Presentation.MA
{
    public class FrmMyFoucsEditMA : FrmMyFocusConfig
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Organisation code, copied from BPMAppInfoEntity once in the constructor and passed to
        /// each selection dialog.
        /// </summary>
        string OCode = string.Empty;
        /// <summary>
        /// Code of the most recently confirmed model; it is overwritten on each OK and left as is
        /// on cancel.
        /// </summary>
        string modelccode = string.Empty;
        public FrmMyFoucsEditMA()
        {
            OCode = BPMAppInfoEntity.OCode;
            InitializeComponent();
            this.Text = "我的分析模型-新增";
        }
        protected override MyFocusEntity GetMyFocusEntity(MyFocusEntity.EnumFocusType type, MyFocusEntity en)
        {
            if (type == MyFocusEntity.EnumFocusType.我的分析模型)
            {
                FrmSelectModel frm = new FrmSelectModel();
                frm.OCode = OCode;
                // A non-empty CurrentQueryStr takes precedence, and only an empty one falls back
                // to the form's WhereQueryStr; the item-model branch below applies the same rule.
                if (CurrentQueryStr != "")
                {
                    frm.WhereQueryStr = CurrentQueryStr;
                }
                else
                {
                    frm.WhereQueryStr = this.WhereQueryStr;
                }
                DialogResult result = frm.ShowDialog();
                frm.Dispose();
                if (result == DialogResult.OK)
                {
                    modelccode = frm.modelccode;
                    return SetMyFocusDetail(modelccode, en);

                }
                // Cancel returns en untouched, which is null if the caller passed null.
                return en;

            }
            else if (type == MyFocusEntity.EnumFocusType.我的分项分析模型)
            {
                FrmSelectItemModel frm = new FrmSelectItemModel();
                frm.OCode = OCode;
                if (CurrentQueryStr != "")
                {
                    frm.WhereQueryStr = CurrentQueryStr;
                }
                else
                {
                    frm.WhereQueryStr = this.WhereQueryStr;
                }
                DialogResult result = frm.ShowDialog();
                frm.Dispose();
                if (result == DialogResult.OK)
                {
                    modelccode = frm.modelccode;
                    return SetMyFocusDetail(modelccode, en);
                }
                return en;
            }
            else
            {
                // Focus types other than the two model types open no dialog and return en as
                // given.
                return en;
            }
        }

        /// <summary>
        /// Builds on en when one is given, otherwise on a new entity with an empty MyFocusDetail.
        /// It appends rows rather than replacing them, so two calls on one entity give two row
        /// pairs.
        /// </summary>
        private MyFocusEntity SetMyFocusDetail(string modelccode,MyFocusEntity en)
        {
            MyFocusEntity entity=null;
            if(en==null)
            {
                entity = new MyFocusEntity();
                entity.MyFocusDetail = new MyFocusDetail();
            }
            else
            {
                entity = en;
            }

            MyFocusDetail.epm_myfocusRow myRow = entity.MyFocusDetail.epm_myfocus.Newepm_myfocusRow();
            // The type comes from cmbType, not from the type passed to GetMyFocusEntity; the cast
            // throws if SelectedItem is not an EnumFocusType.
            myRow.focustype = (int)(MyFocusEntity.EnumFocusType)cmbType.SelectedItem;
            myRow.relationccode = modelccode;
           
            myRow.logid = BPMAppInfoEntity.LoginID;
            entity.MyFocusDetail.epm_myfocus.Addepm_myfocusRow(myRow);

            MyFocusDetail.epm_myfocusbindRow myBindRow = entity.MyFocusDetail.epm_myfocusbind.Newepm_myfocusbindRow();
            AnalyseModelFilter filter = new AnalyseModelFilter();
            AnalyseModelEntity anEntity = new AnalyseModelEntity();
            // Every type other than 我的分析模型 takes the group-model path, which needs the group
            // model's Modelccode to reach its parent analysis model.
            if (myRow.focustype==(int)MyFocusEntity.EnumFocusType.我的分析模型)
            {
                filter.Ccode = modelccode;
                anEntity = new AnalyseModelUIP().GetInfo(filter);
                myBindRow.dataname = anEntity.ModelName ;
            }
            else
            {
                GroupModelFilter filter1 = new GroupModelFilter();
                filter1.Ccode = modelccode;
                GroupModelEntity entity1 = new GroupModelUIP().GetInfo(filter1);

                // For an item model, dataname holds the item model's name, while datacode below
                // still comes from the parent analysis model.
                myBindRow.dataname = entity1.ItemModelName;
                filter.Ccode = entity1.Modelccode;
                anEntity = new AnalyseModelUIP().GetInfo(filter);
            }
            myBindRow.datacode = anEntity.ModelCode;
            myBindRow.focustypename = ((MyFocusEntity.EnumFocusType)cmbType.SelectedItem).ToString();
            // ccode keeps the selected code itself, which for an item model differs from the
            // analysis model code stored in datacode.
            myBindRow.ccode = modelccode;

            myBindRow.logid = BPMAppInfoEntity.LoginID;
            entity.MyFocusDetail.epm_myfocusbind.Addepm_myfocusbindRow(myBindRow);
            return entity;
        }


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMyFoucsEditMA));
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbType
            // 
            this.cmbType.Properties.LookAndFeel.SkinName = "Lilian";
            this.cmbType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // FrmMyFoucsMA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(691, 465);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMyFoucsMA";
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

       
    }
}
