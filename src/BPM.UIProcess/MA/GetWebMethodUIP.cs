/*
 * Reads dimension definitions and parameter registrations from the database. GetInfoDimension
 * loads one dimension header together with its attribute rows. CreateDimensionTable takes such an
 * entity and lays its members out as a table with one column per attribute, so the entity must be
 * loaded with its detail rows first. GetInfoParaRegister returns just the dimension code
 * registered for a parameter.
 */
using System.Data;
using BPM.DataEntity.BD;
using BPM.UIProcess.Common;

namespace BPM.UIProcess.MA
{
    /// <summary>
    /// 基础数据：维度与参数注册
    /// </summary>
    public class GetWebMethodUIP
    {
        public DimensionEntity GetInfoDimension(DimensionFilter filter)
        {
            System.Collections.Generic.List<object> args = new System.Collections.Generic.List<object>();
            // Only the first matching row is used, so when the filter matches several dimensions
            // the database's row order decides which one is returned.
            DataTable dt = DbHelper.Query("SELECT ccode, dimencode, dimenname, source FROM epm_dimension WHERE 1=1" + DbHelper.And(args, "ccode", filter.Ccode)
                + DbHelper.And(args, "dimencode", filter.Dimencode) + DbHelper.And(args, "ocode", filter.Ocode), args.ToArray());
            if (dt.Rows.Count == 0) return null;
            DimensionEntity entity = new DimensionEntity { Ccode = dt.Rows[0]["ccode"].ToString(), Dimencode = dt.Rows[0]["dimencode"].ToString(), DimenName = dt.Rows[0]["dimenname"].ToString() };
            entity.Source = (DimensionEntity.ESource)System.Convert.ToInt32(dt.Rows[0]["source"]);
            DataTable details = entity.DimensionDetail.epm_dimension_detail;
            foreach (DataRow row in DbHelper.Query("SELECT * FROM epm_dimension_detail WHERE dimenccode=@p0 ORDER BY lineid", entity.Ccode).Rows)
            {
                DataRow detail = details.NewRow();
                // Each column of the entity's detail table is filled from the same-named column of
                // the query result and converted to that column's type; a column absent from
                // epm_dimension_detail makes the row indexer throw.
                foreach (DataColumn column in details.Columns) detail[column.ColumnName] = System.Convert.ChangeType(row[column.ColumnName], column.DataType);
                details.Rows.Add(detail);
            }
            return entity;
        }

        /// <summary>
        /// 维度成员表：每个属性列一列（按 lineid），加行号 bpmlineid；上传的维度行号在后，其余在前
        /// </summary>
        public DataTable CreateDimensionTable(DimensionEntity dimension)
        {
            DataTable members = new DataTable();
            // The row-number column goes first for dimensions that were not uploaded and after all
            // attribute columns for uploaded ones: attributes A, B give bpmlineid, A, B or A, B,
            // bpmlineid.
            if (dimension.Source != DimensionEntity.ESource.UpLoad) members.Columns.Add("bpmlineid", typeof(int));
            // Attribute columns get the default string type; two detail rows with the same
            // charactercode would make Columns.Add throw.
            foreach (DataRow detail in dimension.DimensionDetail.epm_dimension_detail.Rows) members.Columns.Add(detail["charactercode"].ToString());
            if (dimension.Source == DimensionEntity.ESource.UpLoad) members.Columns.Add("bpmlineid", typeof(int));
            foreach (DataRow row in DbHelper.Query("SELECT bpmlineid, code, name FROM epm_dimension_data WHERE dimenccode=@p0 ORDER BY bpmlineid", dimension.Ccode).Rows)
            {
                DataRow member = members.NewRow();
                member["bpmlineid"] = System.Convert.ToInt32(row["bpmlineid"]);
                foreach (DataRow detail in dimension.DimensionDetail.epm_dimension_detail.Rows)
                {
                    // charactertype 1 takes the member's code and any other type takes its name,
                    // so a member with code 01 and name North puts 01 under a type-1 attribute and
                    // North under a type-2 one.
                    member[detail["charactercode"].ToString()] = row[System.Convert.ToInt32(detail["charactertype"]) == 1 ? "code" : "name"];
                }
                members.Rows.Add(member);
            }
            return members;
        }

        public ParaRegisterEntity GetInfoParaRegister(ParaRegisterFilter filter)
        {
            object dimen = DbHelper.Scalar("SELECT dimenccode FROM epm_pararegister WHERE paracode=@p0 AND ocode=@p1", filter.ParaCode, filter.Ocode);
            // A null scalar means no registration matched, and the method then returns null
            // instead of an entity.
            return dimen == null ? null : new ParaRegisterEntity { ParaCode = filter.ParaCode, DimenCcode = dimen.ToString() };
        }
    }
}
