/*
 * Handles the last step of the analysis-model wizard form: it validates the dimension choices,
 * shows chart images and the text for each analysis type, saves the model, and cleans up when the
 * form closes. The OK handler runs the demo-limit check, a confirmation, validation and DataFill,
 * then inserts or updates the model depending on nTypes. For report groups it also sets the
 * model's full path. On closing without OK, analysis item records are deleted from the server
 * using the item codes in selectItemDT. In Modify mode, closing also checks in the model record.
 * selectItemDT, selectDim, modelEntity and nTypes are shared with the rest of the class.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BPM.Presentation.Common ;
using BPM.DataEntity.Common ;
using BPM.DataEntity.MA ;
using BPM.DataEntity.BD ;
using BPM.UIProcess.MA ;
using BPM.UIProcess.Common ;
using BPM.UIProcess.IC ;
using BPM.XtraControl ;
using BPM.Framework;
using DevExpress.XtraEditors ;
using Hr.UIProcess.Common ;
using DevExpress.XtraGrid.Columns ;

namespace BPM.Presentation.MA
{
	public partial class FrmAnalyseModelEdit : BPMForm
    {
        #region  根据参数代码获取维度(标准值和评分细则)的对象==============GetDimeEntityFromParaCode部分代码开始

        /// <summary>
        /// Looks up the parameter registration by code and the current organization code, then
        /// fetches the dimension whose Ccode is the registration's DimenCcode. If no registration
        /// is found, it returns the freshly constructed DimensionEntity rather than null.
        /// </summary>
        private BPM.DataEntity.BD.DimensionEntity GetDimeEntityFromParaCode(string paracode)
        {
            DimensionFilter dimefilter = new DimensionFilter();
            DimensionEntity diemeentity = new DimensionEntity();
            ParaRegisterFilter paraRegFilter = new ParaRegisterFilter();
            ParaRegisterEntity paraRegEntity = new ParaRegisterEntity();
            paraRegFilter.ParaCode = paracode;
            paraRegFilter.Ocode = BPMAppInfoEntity.OCode ;;
            paraRegEntity = new BPM.UIProcess.MA.GetWebMethodUIP().GetInfoParaRegister(paraRegFilter);
            if (paraRegEntity != null)
            {
                dimefilter.Ccode = paraRegEntity.DimenCcode;
                diemeentity = new BPM.UIProcess.MA.GetWebMethodUIP().GetInfoDimension(dimefilter);
            }
            return diemeentity;
           
        }
        #endregion ================================end

        /// <summary>
        /// Only rows whose isindication reads "决策项目" are used. Each one's itemexpressions is parsed
        /// into a parameter table, which is handed to SetSelectDimTable once per row.
        /// </summary>
        private void GetItemDim()
		{

			for (int i=0;i<selectItemDT.Rows.Count;i++)
			{
				if (selectItemDT.Rows[i]["isindication"].ToString()=="决策项目")
				{
					string expr = selectItemDT.Rows[i]["itemexpressions"].ToString();
					BPM.DataEntity.IC.IndicationItemEntity.epm_performance_paraDataTable ipdt=Expressions.GetExpressionParaList(expr);
					SetSelectDimTable(ipdt);
				}
			}
		}


		#region 决策维度的选择

		/// <summary>
		/// Clears defaultdim on every row except the focused one, so the focused row is the only
		/// one that can still hold the flag. The loop index is compared with the grid row handle,
		/// so this assumes the view lists rows in the table's order.
		/// </summary>
		private void CheckEdit2_Click(object sender, System.EventArgs e)
		{
			try
			{
				for (int i = 0; i < selectDim.Rows.Count;i++)
				{
					if (i != gridView2.FocusedRowHandle)
						selectDim.Rows[i]["defaultdim"] = false;
				}
				// Rebinding the grid makes the cleared flags show.
				bpmGridControl2.DataSource=selectDim;
			}
			catch(Exception ex)
			{
				BPM.Framework.BPM.ShowError(ex.Message);
			}
		}
		#region 判断维度选择
		/// <summary>
		/// An empty dimension table passes without a message. Otherwise at least one row's checkbox
		/// must read "True"; a DBNull value becomes an empty string and counts as unchecked.
		/// </summary>
		private bool IsSelectDimension()
		{
			if (this.selectDim.Rows.Count > 0)
			{
				for (int i=0;i<selectDim.Rows .Count ;i++)
				{
					if (selectDim.Rows [i]["checkbox"].ToString ()=="True")
					{
						return true;
					}
				}
				BPM.Framework.BPM.ShowMessage("您还没有选择用作分析的维度!");
				return false ;
			}
			return true ;
		}

		/// <summary>
		/// A row counts only if it is both the default and checked, so a default flag on an
		/// unchecked row does not satisfy this. An empty table passes.
		/// </summary>
		private bool IsSelectDefDim()
		{
			if (this.selectDim.Rows.Count > 0)
			{
				for (int i=0;i<selectDim.Rows .Count ;i++)
				{
					if(selectDim.Rows [i]["defaultdim"].ToString ()=="True" && selectDim.Rows [i]["checkbox"].ToString ()=="True" )
					{
						return true;
					}
				}
				BPM.Framework.BPM.ShowMessage("您还没有选择默认分析维度!");
				return false ;
			}
			return true ;
		}
		#endregion

		#endregion
		#region 决策模型对比显示图形部分

		/// <summary>
		/// Each index from 0 to 10 loads the image with the same number from GetImageFileName. An
		/// index of -1 (nothing selected) or above 10 leaves the current image unchanged.
		/// </summary>
		private void rgchart_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			AnalyseModelUIP  op=new AnalyseModelUIP ();
            switch (rgchart.SelectedIndex)
            {
                case 0:
                    pechart.Image = op.GetImageFileName(0);
                    break;
                case 1:
                    pechart.Image = op.GetImageFileName(1);
                    break;
                case 2:
                    pechart.Image = op.GetImageFileName(2);
                    break;
                case 3:
                    pechart.Image = op.GetImageFileName(3);
                    break;
                case 4:
                    pechart.Image = op.GetImageFileName(4);
                    break;
                case 5:
                    pechart.Image = op.GetImageFileName(5);
                    break;
                case 6:
                    pechart.Image = op.GetImageFileName(6);
                    break;
                case 7:
                    pechart.Image = op.GetImageFileName(7);
                    break;
                case 8:
                    pechart.Image = op.GetImageFileName(8);
                    break;
                case 9:
                    pechart.Image = op.GetImageFileName(9);
                    break;
                case 10:
                    pechart.Image = op.GetImageFileName(10);
                    break;
            }
		}
		#endregion 决策模型对比显示图形部分
		#region 对比分析类型
		private void cmbdefaultanalyse_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetAnalyse ();		

		}
		/// <summary>
		/// Shows the description that matches the combo text. Any other text leaves the previous
		/// description in place.
		/// </summary>
		private void SetAnalyse()
		{
			switch (this.cmbdefaultanalyse.Text)
			{
				case "绝对数分析":
					this.meanalyse.Text="绝对数分析是将不同时期或不同范围、相同项目的数据同时显示、观察其绝对数值的变化和差异.";
					break;

				case "对比分析":
					this.meanalyse.Text="对比分析是把某一时间的数据与另一时间的数据进行对比。反映它们的实际数和差值和百分比.";
					break;

				case "定基分析":
					this.meanalyse.Text="定基分析是以某一时间的数据作为基数、其他各时间的数据与之相比，显示相对百分比.";
					break;

				case "结构分析":
					this.meanalyse.Text="结构分析是将各项数据与合计数据进行对比、显示相对百分比.";
					break;

				case "环比分析":
					this.meanalyse.Text="环比分析是将选定期间中每两个相邻时间的数据进行比较、显示相对百分比.";
					break;

				case "趋势分析":
					this.meanalyse.Text="趋势分析是以历史数据作为依据、运用不同的计算方法、预测出将来可能发生的趋势项.";
					break;

			}
		}

		#endregion 对比分析类型 

		#region 完成
		private void btnSixOK_Click(object sender, System.EventArgs e)
		{
			try
			{
                //=======演示版中最多可以保存10个决策模型==begin
                bool sys = new BPM.UIProcess.Common.CommonOperateUIP().IsModuleDemo("EPM.MA");
                // The limit applies only when adding in demo mode. With 10 or more models for the
                // organization the save is refused; with 9 it goes ahead and makes the tenth.
                if (sys == true && nTypes == NavType.Add)
                {
                    BPM.DataEntity.MA.AnalyseModelFilter tfilter = new BPM.DataEntity.MA.AnalyseModelFilter();
                    tfilter.Ocode = BPMAppInfoEntity.OCode;
                    DataTable dt = new AnalyseModelUIP().GetTableList(tfilter);
                    if (dt.Rows.Count > 9)
                    {
                        BPM.Framework.BPM.ShowMessage("演示版只能保存10个决策模型!");
                        return;
                    }
                }
                   
                //=========================end
				AnalyseModelEntity entity=new AnalyseModelEntity();
                // If CommonEventUIP is not an AnalyseModelUIP, the cast throws and the catch below
                // shows the error.
                BPM.UIProcess.MA.AnalyseModelUIP modelUiPro = (AnalyseModelUIP)this.CommonEventUIP;
				// In ReadOnly mode confirmation, validation and DataFill are skipped. Neither save
				// branch runs, so the form just closes with OK.
				if(nTypes !=NavType.ReadOnly)
				{
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("确认完成？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					if(dr==DialogResult.Cancel)
					{
						return;
					}
					if(IsExistAnalyseType ()==false)
						return;
					entity=DataFill();
					// An empty item list also clears selectItemDT before the message is shown.
					if(entity.AnalyseModelDetail.epm_analysemodel_item.Rows.Count==0)
					{
						selectItemDT.Rows.Clear ();
                        BPM.Framework.BPM.ShowMessage("请至少选择一个决策项目!");
						return;
					}
					// modelEntity is filled only if it is still null. FormClosing uses it for the
					// check-in and for comparing item lists.
					if(modelEntity==null)
						modelEntity=entity;
				}
				if(nTypes ==NavType.Add)
				{
                    string strpath = "";
                    // When modelgenus is "-1", the path is the literal "-1"; otherwise it is the
                    // group's FullPath. Either way it is applied to the entity only for report
                    // groups.
                    if (modelgenus != "-1")
                    {
                        GroupsFilter grpfilter = new GroupsFilter();
                        grpfilter.Ccode = modelgenus;
                        GroupsEntity grpEntity = new GroupsUIP().GetInfo(grpfilter);
                        strpath = grpEntity.FullPath ;
                    }
                    else
                    {
                        strpath = "-1" ;
                    }
                    if (groutype == BPM.DataEntity.Common.GroupsEntity.Egrouptype.Report)
                    {
                        entity.Fullpath = strpath;
                        entity.Itemfullpath = "";
                    }
					modelUiPro.Insert(entity,null);

				}

				else if (nTypes ==NavType.Modify)
				{
                    // Unlike the add branch, this appends the model's own Ccode to the path. For
                    // example, Ccode "M01" with no group gives "-1.M01".
                    if (entity.Modelgroup != "-1")
                    {
                        GroupsFilter grpfilter = new GroupsFilter();
                        grpfilter.Ccode = entity.Modelgroup;
                        GroupsEntity grpEntity = new GroupsUIP().GetInfo(grpfilter);
                        if (groutype == BPM.DataEntity.Common.GroupsEntity.Egrouptype.Report)
                        {
                            entity.Fullpath = grpEntity.FullPath + entity.Ccode;
                            entity.Itemfullpath = "";
                        }
                    }
                    else if (groutype == BPM.DataEntity.Common.GroupsEntity.Egrouptype.Report)
                    {
                        entity.Fullpath = "-1." + entity.Ccode;
                        entity.Itemfullpath = "";
                    }
					modelUiPro.Update(entity,null);
				}
				// DialogResult must be OK before Close, because FormClosing skips the item cleanup
				// only when it sees OK.
				this.DialogResult=DialogResult.OK;
				this.Close();
			}
			catch(Exception ex)
			{
				BPM.Framework.BPM.ShowError(ex.Message);
			}
		}
		#endregion 
		#region 退出
		/// <summary>
		/// Any result other than OK makes FormClosing run its cleanup. For a modal form, setting
		/// this also closes it.
		/// </summary>
		private void FrmAddModel_ueExit(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
		#endregion
		#region 关闭事件
		private void FrmAddModel_FormClosing(object sender, System.Windows.Forms .FormClosingEventArgs e)
		{
			try
			{

				// Only the Modify case does any work: it checks in the epm_analysemodel record
				// when Ccode is non-empty. The Add and ReadOnly cases just leave closing allowed.
				if(modelEntity!=null)
				{
					string modelccode=modelEntity.Ccode;
					switch(nTypes)	
					{
						case NavType.Add :
							e.Cancel=false;

							break;

						case NavType.Modify:

							if(modelccode!="")
							new i6WinformPubUIP().CheckIn("epm_analysemodel" ,modelccode);
							break;

						case NavType.ReadOnly :
							e.Cancel=false ;
							break;
					}
			
				}

				//新增模型//退出按钮清空 所新增自定义项目
				if(nTypes==NavType.Add  && this.DialogResult !=DialogResult.OK && selectItemDT!=null)
				{
					// Each row whose itemgenus is Self_define is looked up by item code and
					// organization. Its item record is deleted if found.
					for (int i=0;i<selectItemDT.Rows .Count ;i++)
					{
						if(selectItemDT.Rows[i]["itemgenus"].ToString()==BPM.DataEntity.MA.AnalyseItemEntity.Eitemgenus.Self_define.ToString ())
						{
							AnalyseItemFilter filter=new AnalyseItemFilter ();
							filter.ItemCode= selectItemDT.Rows [i]["itemcode"].ToString ();
							filter.Ocode = BPMAppInfoEntity.OCode;
							AnalyseItemEntity aentity=new BPM.UIProcess.MA.AnalyseItemUIP().GetInfo (filter);
							if(aentity!=null)
							new BPM.UIProcess.MA.AnalyseItemUIP().Delete(aentity.Ccode);
						}
					}
				}
				if(nTypes==NavType.Modify && this.DialogResult !=DialogResult.OK && selectItemDT !=null)
				{
						// For each selected item, j counts the stored model items that do not
						// match until a match stops the scan. For example, with rowCount 3, a
						// match at index 1 stops with j=1 and the item is kept. With no match, j
						// reaches 3 and the item record is deleted, whatever its itemgenus.
						int rowCount=this.modelEntity .AnalyseModelDetail .epm_analysemodel_item .Count ;
						for (int i=0;i<selectItemDT .Rows .Count ;i++)
						{
							int j=0;
							//遍历存在的模型中的项目
							for (int m=0;m<rowCount;m++)
							{
								DataRow row=this.modelEntity .AnalyseModelDetail .epm_analysemodel_item.Rows [m];
								if (selectItemDT.Rows [i]["itemcode"].ToString ()==row ["itemcode"].ToString ())
								{
									break;
								}
								j++;
							}
							if (j==rowCount)
							{
								if(selectItemDT!=null)
								{
									BPM.DataEntity.MA.AnalyseItemFilter filter=new AnalyseItemFilter ();
									filter.ItemCode= selectItemDT.Rows [i]["itemcode"].ToString ();
									filter.Ocode = BPMAppInfoEntity.OCode;
									AnalyseItemEntity aentity=new BPM.UIProcess.MA.AnalyseItemUIP().GetInfo (filter);
                                    if (aentity != null)
                                    {
                                        new BPM.UIProcess.MA.AnalyseItemUIP().Delete(aentity.Ccode);
                                    }

								}
							}
						}
				}

			}
			catch(Exception ex)
			{
				// An exception here is shown, and the close still goes ahead.
				BPM.Framework.BPM.ShowError(ex.Message);
			}
		}
		#endregion 
    }
}
