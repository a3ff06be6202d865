/*
 * Runs the multi-page wizard that creates, edits or views an analyse model, and manages the
 * model's variable and analyse-item lists. Controlstatus sets up one enabled tab page and the
 * mode-dependent locks; each Next and Up handler then disables the current page and enables the
 * next one. The route after the item page depends on _IsIndication and the item column captions
 * depend on _isforecast. The variable and item lists live in selectVarDT and selectItemDT, which
 * the grids bind to and the add, select, edit, import and delete handlers change in place. The
 * item rows carry a lineid that is kept in step through CurLineid and InsertChangeLineId.
 */
namespace BPM.Presentation.MA
{
    public partial class FrmAnalyseModelEdit : BPM.XtraControl.BPMForm
    {
        private void SetEmpty()
        {
            // Only add and edit modes stamp today's date into the refresh-date box; view mode
            // keeps whatever date was loaded.
            if (nTypes != Hr.UIProcess.Common.NavType.View)
            {
                derefreshdate.Text = System.DateTime.Now.ToShortDateString();
            }
        }
        private void InitVarTable()
        {
            // The table is built only when it is still null, so a table already filled for edit or
            // view mode is kept and not replaced by an empty one.
            if (selectVarDT == null)
            {
                selectVarDT = new System.Data.DataTable();
                // All five columns use the default string type, so the enum values assigned later
                // are held in string columns.
                selectVarDT.Columns.Add("varcode");
                selectVarDT.Columns.Add("varname");
                selectVarDT.Columns.Add("varvalue");
                selectVarDT.Columns.Add("vartype");
                selectVarDT.Columns.Add("vargenus");
            }
        }

        private void InitItemTable()
        {
            // As with the variable table, each table here is created only once, which keeps rows
            // already loaded for an existing model.
            if (selectItemDT == null)
            {
                selectItemDT = new System.Data.DataTable();
                // lineid is the only typed column in the item table, so its values are held as
                // integers rather than text.
                selectItemDT.Columns.Add("lineid", typeof(int));
                selectItemDT.Columns.Add("itemcode");
                selectItemDT.Columns.Add("itemname");
                selectItemDT.Columns.Add("iscol");
                selectItemDT.Columns.Add("itemexpressions");
                selectItemDT.Columns.Add("isindication");
                selectItemDT.Columns.Add("itemgenus");
            }

            if (selectDim == null)
            {
                selectDim = new System.Data.DataTable();
                selectDim.Columns.Add("checkbox");
                // The data type is changed right after Add, which DataTable allows because the new
                // table holds no rows yet; the checkbox and defaultdim columns therefore hold
                // booleans.
                selectDim.Columns["checkbox"].DataType = System.Type.GetType("System.Boolean");
                selectDim.Columns.Add("dimencode");
                selectDim.Columns.Add("dimenname");
                selectDim.Columns.Add("defaultdim");
                selectDim.Columns["defaultdim"].DataType = System.Type.GetType("System.Boolean");
            }
        }

        /// <summary>
        /// Returns true when the analyse type picked in cmbanalysetype has the Yt attribute; the
        /// type is looked up through lists, keyed by the combo's selected index, and scoped to
        /// OCode, so the lookup goes back to AnalyseTypeUIP on every call.
        /// </summary>
        private bool Isforecast()
        {
            // This first entity is replaced by the GetInfo result before it is read.
            BPM.DataEntity.MA.AnalyseTypeEntity entity = new BPM.DataEntity.MA.AnalyseTypeEntity();
            BPM.DataEntity.MA.AnalyseTypeFilter filter = new BPM.DataEntity.MA.AnalyseTypeFilter();
            filter.Typecode = lists.GetKey(cmbanalysetype.SelectedIndex).ToString();
            filter.Ocode = OCode;
            entity = new BPM.UIProcess.MA.AnalyseTypeUIP().GetInfo(filter);
            if (entity.Attribute == BPM.DataEntity.MA.AnalyseTypeEntity.Eattribute.Yt)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Leaves the first page after checks run in a fixed order: CheckInfo, then a
        /// duplicate-code check in add mode only, then IsExistAnalyseType; any failure returns
        /// while page one is still enabled.
        /// </summary>
        private void btnOneNext_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (CheckInfo())
                {
                    if (nTypes == Hr.UIProcess.Common.NavType.Add)
                    {
                        // In add mode the trimmed model code must be new for this OCode; on a
                        // duplicate the code box gets focus so the user can change it.
                        if (new BPM.UIProcess.MA.AnalyseModelUIP().CheckCode(txtmodelcode.Text.Trim(), OCode) == false)
                        {
                            BPM.Framework.BPM.ShowMessage("录入的模型代码重复!请重新输入!");
                            txtmodelcode.Focus();
                            return;
                        }
                    }
                    if (IsExistAnalyseType() == false)
                    {
                        return;
                    }
                    // Both branches bind the same two fields; only the caption of the fifth item
                    // column differs, so the forecast and normal captions describe the same
                    // itemexpressions data.
                    if (this.Isforecast())
                    {
                        _isforecast = true;
                        gridView4.Columns[3].Caption = "行列属性";
                        gridView4.Columns[4].Caption = "实际函数";
                        gridView4.Columns[3].FieldName = "iscol";
                        gridView4.Columns[4].FieldName = "itemexpressions";
                    }
                    else
                    {
                        _isforecast = false;
                        gridView4.Columns[3].Caption = "行列属性";
                        gridView4.Columns[4].Caption = "项目公式";
                        gridView4.Columns[3].FieldName = "iscol";
                        gridView4.Columns[4].FieldName = "itemexpressions";
                    }
                    // The second tab page is hidden by Controlstatus, so Next on page one goes
                    // straight to the item page.
                    xtraTabPage1.PageEnabled = false;
                    xtraTabPage3.PageEnabled = true;

                    // In add mode the tables are only created here, and the grids are bound when
                    // the first row is added; in other modes the loaded tables are bound so the
                    // user sees the model's existing variables and items.
                    if (nTypes == Hr.UIProcess.Common.NavType.Add)
                    {
                        this.InitItemTable();
                        this.InitVarTable();
                    }
                    else
                    {
                        bpmGridControl1.DataSource = selectVarDT;
                        bpmGridControl4.DataSource = selectItemDT;
                    }
                    SetAnalyseMethod();
                }
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Goes back from the hidden second page only when CheckInfo passes.
        /// </summary>
        private void btnTwoUp_Click(object sender, System.EventArgs e)
        {
            if (CheckInfo())
            {
                xtraTabPage1.PageEnabled = true;
                xtraTabPage2.PageEnabled = false;
            }
        }

        /// <summary>
        /// Moves from the hidden second page to the item page.
        /// </summary>
        private void btnTwoNext_Click(object sender, System.EventArgs e)
        {
            xtraTabPage2.PageEnabled = false;
            xtraTabPage3.PageEnabled = true;
        }

        /// <summary>
        /// Returns to page one and skips the hidden second page.
        /// </summary>
        private void btnThreeUp_Click(object sender, System.EventArgs e)
        {
            xtraTabPage1.PageEnabled = true;
            xtraTabPage3.PageEnabled = false;
        }

        /// <summary>
        /// When an indication has been imported, the next page is the parameter page, which
        /// InitParaGrid fills. Otherwise the parameter page is skipped and the dimension page is
        /// loaded through SelectDimension.
        /// </summary>
        private void btnThreeNext_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (CheckInfo())
                {
                    if (_IsIndication)
                    {
                        xtraTabPage3.PageEnabled = false;
                        xtraTabPage4.PageEnabled = true;
                        InitParaGrid();
                    }
                    else
                    {
                        xtraTabPage3.PageEnabled = false;
                        xtraTabPage5.PageEnabled = true;
                        SelectDimension();
                    }
                }

            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Goes back from the parameter page to the item page.
        /// </summary>
        private void btnFourUp_Click(object sender, System.EventArgs e)
        {
            xtraTabPage4.PageEnabled = false;
            xtraTabPage3.PageEnabled = true;
        }

        /// <summary>
        /// Moves from the parameter page to the dimension page. SelectDimension reloads the
        /// dimension choices on each visit, in the same way as the route that skips the parameter
        /// page.
        /// </summary>
        private void btnFourNext_Click(object sender, System.EventArgs e)
        {
            try
            {
                xtraTabPage4.PageEnabled = false;
                xtraTabPage5.PageEnabled = true;
                SelectDimension();
            }

            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }


        }

        /// <summary>
        /// Steps back along the same route used going forward: to the parameter page only when an
        /// indication was imported, otherwise to the item page.
        /// </summary>
        private void btnFiveUp_Click(object sender, System.EventArgs e)
        {
            if (_IsIndication)
            {
                xtraTabPage5.PageEnabled = false;
                xtraTabPage4.PageEnabled = true;
            }
            else
            {
                xtraTabPage5.PageEnabled = false;
                xtraTabPage3.PageEnabled = true;
            }
        }

        /// <summary>
        /// The last page opens only when both checks pass: first at least one dimension is
        /// selected, then a default dimension is set.
        /// </summary>
        private void btnFiveNext_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (IsSelectDimension())
                {
                    if (IsSelectDefDim())
                    {
                        xtraTabPage5.PageEnabled = false;
                        xtraTabPage6.PageEnabled = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Goes back from the last page to the dimension page.
        /// </summary>
        private void btnSixUp_Click(object sender, System.EventArgs e)
        {
            xtraTabPage5.PageEnabled = true;
            xtraTabPage6.PageEnabled = false;
        }

        /// <summary>
        /// In add and edit modes the required labels are marked and the analyse text box is
        /// read-only; in view mode every input, grid and list button is disabled. In every mode
        /// only the first page is enabled, the second page is hidden, and the refresh date and
        /// refresher boxes stay locked.
        /// </summary>
        private void Controlstatus()
        {
            if (nTypes != Hr.UIProcess.Common.NavType.View)
            {
                lblcode.IsMust = true;
                lblname.IsMust = true;
                lblgroup.IsMust = true;

                meanalyse.Properties.ReadOnly = true;
            }
            else
            {
                txtmodelcode.Enabled = false;
                txtmodelname.Enabled = false;
                txtrefreshman.Enabled = false;
                ebgenus.Enabled = false;
                cmbanalysetype.Enabled = false;
                cmbdefaultanalyse.Enabled = false;
                cmbrowitemshow.Enabled = false;
                meremark.Enabled = false;
                meanalyse.Enabled = false;
                bpmGridControl1.Enabled = false;
                bpmGridControl4.Enabled = false;
                bpmGridControl5.Enabled = false;
                bpmGridControl2.Enabled = false;
                btn_itemadd.Enabled = false;
                btn_itemdel.Enabled = false;
                btn_itemEdit.Enabled = false;
                btn_itemimport.Enabled = false;
                btn_itemSelect.Enabled = false;
                btn_varadd.Enabled = false;
                btn_vardel.Enabled = false;
                btn_varEdit.Enabled = false;
                btn_varselect.Enabled = false;
                rgchart.Enabled = false;
                btn_performanceimport.Enabled = false;
                btn_premove.Enabled = false;
                btn_nextmove.Enabled = false;
                ceanalyse1.Enabled = false;
                ceanalyse2.Enabled = false;
                ceanalyse3.Enabled = false;
                ceanalyse4.Enabled = false;
                ceanalyse5.Enabled = false;
                ceanalyse6.Enabled = false;
            }
            derefreshdate.Enabled = false;
            xtraTabPage1.PageEnabled = true;
            xtraTabPage2.PageVisible = false;
            xtraTabPage3.PageEnabled = false;
            xtraTabPage4.PageEnabled = false;
            xtraTabPage5.PageEnabled = false;
            xtraTabPage6.PageEnabled = false;
            txtrefreshman.Enabled = false;
            // In edit mode the model code is also locked, so an existing model keeps the code it
            // was saved with.
            if (nTypes == Hr.UIProcess.Common.NavType.Edit)
            {
                txtmodelcode.Enabled = false;
            }
        }

        private void ebmodelshare_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void ebgenus_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // Opens the group picker for the groutype group type. The box shows the chosen
                // group's name, while modelgenus keeps its Ccode.
                BPM.Presentation.Common.GroupSelect GroupSelect = new BPM.Presentation.Common.GroupSelect();
                GroupSelect.GroupType = groutype;
                if (GroupSelect.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    BPM.DataEntity.Common.GroupsEntity entity = GroupSelect.GroupsEntity;
                    if (entity == null)
                    {
                        // When OK returns no group, this throw sends the error message to the
                        // catch below.
                        throw new System.Exception("请选择一个模型组，再操作!");
                    }
                    ebgenus.Text = entity.Groupname;
                    modelgenus = entity.Ccode;
                }
                GroupSelect.Close();
                GroupSelect.Dispose();
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// A forecast type forces the first analyse option on and locks all six options. Any other
        /// type unlocks all six and checks options two to six, leaving the first option's checked
        /// state as it was.
        /// </summary>
        private void cmbanalysetype_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (Isforecast())
            {
                ceanalyse1.Checked = true;
                ceanalyse1.Enabled = false;
                ceanalyse2.Checked = false;
                ceanalyse2.Enabled = false;
                ceanalyse3.Checked = false;
                ceanalyse3.Enabled = false;
                ceanalyse4.Checked = false;
                ceanalyse4.Enabled = false;
                ceanalyse5.Checked = false;
                ceanalyse5.Enabled = false;
                ceanalyse6.Checked = false;
                ceanalyse6.Enabled = false;
            }
            else
            {
                ceanalyse1.Enabled =true;
                ceanalyse2.Enabled = true;
                ceanalyse3.Enabled = true;
                ceanalyse4.Enabled = true;
                ceanalyse5.Enabled = true;
                ceanalyse6.Enabled = true;
                ceanalyse2.Checked = true;
                ceanalyse3.Checked = true;
                ceanalyse4.Checked = true;
                ceanalyse5.Checked = true;
                ceanalyse6.Checked = true;
            }
        }

        /// <summary>
        /// Loads the variables matched by filter into varDT and binds the variable grid to them;
        /// note this binds the grid to a list other than selectVarDT.
        /// </summary>
        private void VarDataBind(BPM.DataEntity.MA.VariableFilter filter)
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();

                dt = new BPM.UIProcess.MA.VariableUIP().GetVariableList(filter);

                bpmGridControl1.DataSource = dt;
                varDT = dt;
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Creates a variable in the edit dialog and then appends it to selectVarDT. The dialog
        /// opens in add mode with GenusNum 1 and the current OCode.
        /// </summary>
        private void btn_varadd_Click(object sender, System.EventArgs e)
        {
            try
            {
                FrmVariableEdit FrmVariableEdit = new FrmVariableEdit();
                FrmVariableEdit.nType = Hr.UIProcess.Common.NavType.Add;
                FrmVariableEdit.GenusNum = 1;
                FrmVariableEdit.OCode = this.OCode;
                FrmVariableEdit.ch1.Visible = false;

                if (FrmVariableEdit.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    // The saved variable is read back by the code typed in the dialog, and only
                    // the first matching row is used.
                    BPM.DataEntity.MA.VariableFilter filter = new BPM.DataEntity.MA.VariableFilter();
                    filter.Varcode = FrmVariableEdit.txtvarcode.Text;
                    System.Data.DataTable varTab = new BPM.UIProcess.MA.VariableUIP().GetVariableList(filter);
                    System.Data.DataRow dr = selectVarDT.NewRow();
                    dr["varcode"] = varTab.Rows[0]["varcode"].ToString();
                    dr["varname"] = varTab.Rows[0]["varname"].ToString();
                    dr["varvalue"] = varTab.Rows[0]["varvalue"].ToString();
                    // vartype and vargenus come back as integers and are cast to their enum types
                    // before being stored in the row.
                    dr["vartype"] = (BPM.DataEntity.MA.VariableEntity.Evartype)int.Parse(varTab.Rows[0]["vartype"].ToString());
                    dr["vargenus"] = (BPM.DataEntity.MA.VariableEntity.Evargenus)int.Parse(varTab.Rows[0]["vargenus"].ToString());
                    selectVarDT.Rows.Add(dr);
                    bpmGridControl1.DataSource = selectVarDT;
                }
                FrmVariableEdit.Close();
                FrmVariableEdit.Dispose();
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// The edit button is enabled only in row-select mode, when the grid has rows and the
        /// focused row's vargenus text is the Chinese label for private. Any other genus turns the
        /// button off.
        /// </summary>
        private void bpmGridControl1_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (gridView1.OptionsSelection.MultiSelectMode == DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect)
                {
                    if (gridView1.RowCount > 0)
                    {
                        System.Data.DataRow row = gridView1.GetDataRow(gridView1.FocusedRowHandle);

                        string jibie = row["vargenus"].ToString();

                        if (jibie == "私有")
                        {
                            btn_varEdit.Enabled = true;
                        }
                        else
                        {
                            btn_varEdit.Enabled = false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Appends each variable code chosen in the picker to selectVarDT, reading its details
        /// through VariableUIP.GetInfo. Codes already in the list are skipped and counted; for
        /// example, picking A, B and C while B is present adds two rows and reports one existing
        /// variable.
        /// </summary>
        private void btn_varselect_Click(object sender, System.EventArgs e)
        {
            try
            {
                FrmSelectVar selectvarlist = new FrmSelectVar();
                selectvarlist.OCode = OCode;
                if (selectvarlist.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    System.Collections.ArrayList varArr = selectvarlist.varcodes;
                    // One filter object is reused and its Varcode is reset before each lookup.
                    BPM.DataEntity.MA.VariableFilter filter = new BPM.DataEntity.MA.VariableFilter();
                    BPM.DataEntity.MA.VariableEntity varEntity = new BPM.DataEntity.MA.VariableEntity();
                    System.Data.DataRow row = null;
                    int j = 0;
                    foreach (string str in varArr)
                    {
                        if (CheckVarCode(str))
                        {
                            filter.Varcode = str;
                            varEntity = new BPM.UIProcess.MA.VariableUIP().GetInfo(filter);
                            row = selectVarDT.NewRow();
                            row["varcode"] = varEntity.Varcode;
                            row["varname"] = varEntity.Varname;
                            row["varvalue"] = varEntity.Varvalue;
                            row["vartype"] = varEntity.Vartype;
                            row["vargenus"] = varEntity.Vargenus;
                            selectVarDT.Rows.Add(row);
                        }
                        else
                        {
                            j++;
                        }
                    }
                    if (j > 0)
                    {
                        BPM.Framework.BPM.ShowMessage("有" + j + "个变元已经存在!");
                    }
                    bpmGridControl1.DataSource = selectVarDT;
                }

                selectvarlist.Close();
                selectvarlist.Dispose();

            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Returns true when varcode is not yet in selectVarDT, including when the table is still
        /// null. It returns false on a match, and also on any exception, after showing the error,
        /// so that code is treated as already present.
        /// </summary>
        private bool CheckVarCode(string varcode)
        {
            try
            {
                if (selectVarDT != null)
                {
                    for (int i = 0; i < selectVarDT.Rows.Count; i++)
                    {
                        if (varcode == selectVarDT.Rows[i]["varcode"].ToString())
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Opens the focused variable in the edit dialog, then writes the saved values back into
        /// the same data row of gridView1. The edit button is turned off afterwards until a private
        /// row is clicked again.
        /// </summary>
        private void btn_varEdit_Click(object sender, System.EventArgs e)
        {
            try
            {
                FrmVariableEdit FrmVariableEdit = new FrmVariableEdit();
                FrmVariableEdit.nType = Hr.UIProcess.Common.NavType.Edit;
                FrmVariableEdit.GenusNum = 1;
                FrmVariableEdit.ch1.Visible = false;

                // The row is taken from the focused handle, which bpmGridControl1_Click has
                // already checked before enabling this button.
                System.Data.DataRow row = gridView1.GetDataRow(gridView1.FocusedRowHandle);
                FrmVariableEdit.txtvarcode.Text = row["varcode"].ToString();

                if (FrmVariableEdit.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    BPM.DataEntity.MA.VariableFilter filter = new BPM.DataEntity.MA.VariableFilter();
                    filter.Varcode = FrmVariableEdit.txtvarcode.Text;
                    BPM.DataEntity.MA.VariableEntity entity = new BPM.UIProcess.MA.VariableUIP().GetInfo(filter);

                    // The focused handle is read again after the dialog closes and is used for
                    // every column written back.
                    int j = gridView1.FocusedRowHandle;
                    gridView1.GetDataRow(j)["varcode"] = entity.Varcode;
                    gridView1.GetDataRow(j)["varname"] = entity.Varname;
                    gridView1.GetDataRow(j)["varvalue"] = entity.Varvalue;
                    gridView1.GetDataRow(j)["vartype"] = entity.Vartype;
                    gridView1.GetDataRow(j)["vargenus"] = entity.Vargenus;
                    bpmGridControl1.DataSource = selectVarDT;
                    btn_varEdit.Enabled = false;
                }
                FrmVariableEdit.Close();
                FrmVariableEdit.Dispose();
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the selected variables after an OK/Cancel prompt whose default button is Cancel.
        /// Rows are removed only in row-select mode.
        /// </summary>
        private void btn_vardel_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (gridView1.SelectedRowsCount < 1)
                {
                    BPM.Framework.BPM.ShowMessage("请选择一条记录!");
                    return;
                }
                System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("确认删除所选变元？", "警告", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2);
                if (dr == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
                if (gridView1.OptionsSelection.MultiSelectMode == DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect)
                {
                    // Selected handles are walked from last to first, so each deletion shifts only
                    // rows that have already been handled; for example, deleting handles 1 and 3
                    // in forward order would leave handle 3 pointing at a different row.
                    foreach (int i in System.Linq.Enumerable.Reverse(gridView1.GetSelectedRows()))
                    {
                        System.Data.DataRow row = gridView1.GetDataRow(i);
                        string varcode = row["varcode"].ToString();

                        string jibie = row["vargenus"].ToString();


                        // A private variable with a code is deleted from storage through its Ccode
                        // before its grid row is removed. Other variables are only removed from
                        // this model's list.
                        if (jibie == "私有")
                        {
                            if (varcode != "")
                            {
                                BPM.DataEntity.MA.VariableFilter filter = new BPM.DataEntity.MA.VariableFilter();
                                filter.Varcode = varcode;
                                BPM.DataEntity.MA.VariableEntity entity = new BPM.UIProcess.MA.VariableUIP().GetInfo(filter);

                                new BPM.UIProcess.MA.VariableUIP().Delete(entity.Ccode);
                                gridView1.DeleteRow(i);
                            }
                            btn_varEdit.Enabled = false;
                        }
                        else
                        {
                            gridView1.DeleteRow(i);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Copies each item's code and expression, in selectItemDT row order, into a two-column
        /// table and passes it by reference to ReplaceAnalyseItem. The string that call returns is
        /// the result; on any exception the error is shown and an empty string is returned.
        /// </summary>
        private string replaceItem()
        {
            try
            {


                System.Data.DataTable tempExp = new System.Data.DataTable();
                tempExp.Columns.Add("item");
                tempExp.Columns.Add("itemexp");

                for (int i = 0; i < selectItemDT.Rows.Count; i++)
                {
                    System.Data.DataRow newRow = tempExp.NewRow();
                    newRow[0] = selectItemDT.Rows[i]["itemcode"].ToString();
                    newRow[1] = selectItemDT.Rows[i]["itemexpressions"].ToString();
                    tempExp.Rows.Add(newRow);
                }

                string resultstr = new BPM.UIProcess.MA.ModelAnalyseConditionUIP().ReplaceAnalyseItem(ref tempExp);

                return resultstr;
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
                return "";
            }

        }

        /// <summary>
        /// Creates an analyse item in the edit dialog and inserts it into selectItemDT. The
        /// dialog's analysemode is 1 for a forecast type and 0 otherwise, and _Itemgenus 1 is
        /// passed in.
        /// </summary>
        private void btn_itemadd_Click(object sender, System.EventArgs e)
        {
            try
            {
                FrmAnalyseItemEdit FrmAnalyseItemEdit = new FrmAnalyseItemEdit();
                FrmAnalyseItemEdit.nType = Hr.UIProcess.Common.NavType.Add;
                FrmAnalyseItemEdit.itemccode = "";
                if (_isforecast)
                {
                    FrmAnalyseItemEdit.analysemode = 1;
                }
                else
                {
                    FrmAnalyseItemEdit.analysemode = 0;
                }
                FrmAnalyseItemEdit._Itemgenus = 1;
                FrmAnalyseItemEdit.OCode = this.OCode;
                FrmAnalyseItemEdit.ch1.Visible = false;
                if (FrmAnalyseItemEdit.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    BPM.DataEntity.MA.AnalyseItemFilter filter = new BPM.DataEntity.MA.AnalyseItemFilter();
                    filter.ItemCode = FrmAnalyseItemEdit.txtitemcode.Text;
                    // The saved item is read back by the code typed in the dialog, and only the
                    // first matching row is used.
                    System.Data.DataTable itemTab = new BPM.UIProcess.MA.AnalyseItemUIP().GetTableList(filter);
                    System.Data.DataRow dr = selectItemDT.NewRow();
                    int lineid = -1;


                    // With no focused row the item takes CurLineid as its lineid; otherwise it
                    // takes the line after the focused row, so focused handle 2 gives lineid 3.
                    if (gridView4.FocusedRowHandle < 0)
                    {
                        lineid = CurLineid;
                    }
                    else
                    {
                        lineid = gridView4.FocusedRowHandle + 1;
                    }

                    // InsertChangeLineId runs before the new row is added, so it works only on the
                    // rows that already exist.
                    InsertChangeLineId(lineid);

                    dr["lineid"] = lineid;
                    dr["itemcode"] = itemTab.Rows[0]["itemcode"].ToString();
                    dr["itemname"] = itemTab.Rows[0]["itemname"].ToString();
                    dr["iscol"] = (BPM.DataEntity.MA.AnalyseItemEntity.EIsCol)int.Parse(itemTab.Rows[0]["iscol"].ToString());
                    // A forecast model fills the expression column from the item's factfunction,
                    // and any other model from itemexpressions, in line with the column captions
                    // set when leaving page one.
                    if (_isforecast)
                    {
                        dr["itemexpressions"] = itemTab.Rows[0]["factfunction"].ToString();
                    }
                    else
                    {
                        dr["itemexpressions"] = itemTab.Rows[0]["itemexpressions"].ToString();
                    }
                    dr["isindication"] = BPM.DataEntity.MA.AnalyseModelEntity.Eisindication.No;
                    dr["itemgenus"] = BPM.DataEntity.MA.AnalyseItemEntity.Eitemgenus.Sy;
                    selectItemDT.Rows.Add(dr);
                    // CurLineid advances on every insert, wherever the row lands, so an insert
                    // with no focused row always gets the next line after the last one counted.
                    CurLineid++;
                    bpmGridControl4.DataSource = selectItemDT;
                    // Moves the grid focus one row up after rebinding.
                    gridView4.FocusedRowHandle = gridView4.FocusedRowHandle - 1;
                    btn_itemEdit.Enabled = true;
                }
                FrmAnalyseItemEdit.Dispose();
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Adds the indicator picked in the selector as an item row whose genus is Ic and whose
        /// iscol is Row. The row takes its lineid by the same focused-row rule as btn_itemadd.
        /// </summary>
        private void btn_itemimport_Click(object sender, System.EventArgs e)
        {
            try
            {
                BPM.Presentation.IC.IndicationSelect indicationSelect = new BPM.Presentation.IC.IndicationSelect();
                if (indicationSelect.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    BPM.DataEntity.IC.IndicationEntity indication = indicationSelect.IndicationEntity;
                    string measureCode = indication.MeasureCode;
                    // A false result from CheckItemCode is treated as the indicator already being
                    // in the list; the selector is disposed and nothing is added.
                    if (!CheckItemCode(measureCode, BPM.DataEntity.MA.AnalyseModelEntity.Eisindication.Yes.ToString()))
                    {
                        BPM.Framework.BPM.ShowMessage("该基础指标已经存在!");
                        indicationSelect.Dispose();
                        return;
                    }

                    System.Data.DataRow dr = selectItemDT.NewRow();
                    int lineid = -1;


                    if (gridView4.FocusedRowHandle < 0)
                    {
                        lineid = CurLineid;
                    }
                    else
                    {
                        lineid = gridView4.FocusedRowHandle + 1;
                    }

                    InsertChangeLineId(lineid);

                    dr["lineid"] = lineid;
                    dr["itemcode"] = indication.MeasureCode;
                    dr["itemname"] = indication.MeasureName;
                    dr["iscol"] = BPM.DataEntity.MA.AnalyseItemEntity.EIsCol.Row;
                    // Column index 4 of the item table is itemexpressions, so the indicator's
                    // calculation formula fills the expression column.
                    dr[4] = indication.Calcformula;
                    dr["isindication"] = BPM.DataEntity.MA.AnalyseModelEntity.Eisindication.Yes;
                    dr["itemgenus"] = BPM.DataEntity.MA.AnalyseItemEntity.Eitemgenus.Ic;
                    selectItemDT.Rows.Add(dr);
                    CurLineid++;
                    bpmGridControl4.DataSource = selectItemDT;
                    gridView4.FocusedRowHandle = gridView4.FocusedRowHandle - 1;

                    // Setting _IsIndication routes the wizard through the parameter page on later
                    // Next and Up steps.
                    _IsIndication = true;
                    // The first imported indicator supplies paraDT directly; later indicators pass
                    // their parameter table to SetParaTableNewValue instead of replacing paraDT.
                    if (paraDT == null)
                    {
                        paraDT = indication.IndicationItemEntity.epm_performance_para;
                    }
                    else
                    {
                        this.SetParaTableNewValue(indication.IndicationItemEntity.epm_performance_para);
                    }
                }
                indicationSelect.Dispose();
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }
    }
}
