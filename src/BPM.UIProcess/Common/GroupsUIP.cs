/*
 * Builds a TreeView of one organization's groups of one type from epm_groups, and maps rows to
 * GroupsEntity objects. CreateTree reads the rows sorted by full path and keeps a dictionary from
 * full path to tree node, so each row can find the node of its parent. GetInfo fetches one group
 * by ccode. Both methods share the Select column list and ToEntity.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BPM.DataEntity.Common;

namespace BPM.UIProcess.Common
{
    /// <summary>
    /// 分组
    /// </summary>
    public class GroupsUIP
    {
        /// <summary>
        /// 生成分组树：根节点（Tag 为空）下按全路径逐级挂本机构该类型的分组，节点 Tag 为其 GroupsEntity
        /// </summary>
        public void CreateTree(TreeView tv, GroupsEntity.Egrouptype type, string typeName, string ocode)
        {
            tv.Nodes.Clear();
            TreeNode root = tv.Nodes.Add(typeName, "全部");
            Dictionary<string, TreeNode> nodes = new Dictionary<string, TreeNode>();
            // Sorting by fullpath puts a prefix such as "A/" before "A/B/", so a parent's node is
            // already in the dictionary when its children are read.
            DataTable dt = DbHelper.Query(Select + " WHERE grouptype=@p0 AND ocode=@p1 ORDER BY fullpath", (int)type, ocode);
            foreach (DataRow row in dt.Rows)
            {
                GroupsEntity entity = ToEntity(row);
                // The parent path is the full path up to the slash before the last segment: "A/B/"
                // trims to "A/B", the last slash is at index 1, giving "A/". When no such node was
                // added, as for the empty prefix of a top-level "A/", the node falls back to the
                // root.
                string parent = entity.FullPath.Substring(0, entity.FullPath.TrimEnd('/').LastIndexOf('/') + 1);
                TreeNode node = (nodes.ContainsKey(parent) ? nodes[parent] : root).Nodes.Add(entity.Ccode, entity.Groupname);
                node.Tag = entity;
                // This registers the node under its own path so that later rows can attach to it.
                // A duplicate path replaces the earlier entry.
                nodes[entity.FullPath] = node;
            }
        }

        private const string Select = "SELECT ccode, ocode, grouptype, groupcode, groupname, fullpath FROM epm_groups";

        public GroupsEntity GetInfo(GroupsFilter filter)
        {
            DataTable dt = DbHelper.Query(Select + " WHERE ccode=@p0", filter.Ccode);
            // Returns null when no group has that ccode; otherwise only the first row is mapped.
            return dt.Rows.Count == 0 ? null : ToEntity(dt.Rows[0]);
        }

        private static GroupsEntity ToEntity(DataRow row)
        {
            GroupsEntity entity = new GroupsEntity();
            entity.Ccode = row["ccode"].ToString();
            entity.Ocode = row["ocode"].ToString();
            // grouptype is stored as an integer and cast back to the enum; a NULL here makes
            // Convert.ToInt32 throw.
            entity.Grouptype = (GroupsEntity.Egrouptype)System.Convert.ToInt32(row["grouptype"]);
            entity.Groupcode = row["groupcode"].ToString();
            entity.Groupname = row["groupname"].ToString();
            entity.FullPath = row["fullpath"].ToString();
            return entity;
        }
    }
}
