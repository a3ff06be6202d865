/*
 * Gives every operation one of five numeric values, so synonyms compare equal: Add, New, Append,
 * OfNew and AddNew are all 1.
 */
namespace Hr.UIProcess.Common
{
    /// <summary>
    /// 窗体操作类型：同一种操作的不同名称取同一个值
    /// </summary>
    public enum NavType
    {
        Add = 1,
        New = Add,
        Append = Add,
        OfNew = Add,
        AddNew = Add,

        Update = 2,
        Edit = Update,
        Modify = Update,
        OfModify = Update,

        Browse = 3,
        Review = Browse,
        View = Browse,
        ViewRecord = Browse,
        OfBrowse = Browse,
        /// <summary>
        /// None, Find and ReadOnly share Browse's value 3, so a None value cannot be told apart
        /// from Browse.
        /// </summary>
        None = Browse,
        ReadOnly = Browse,
        Find = Browse,
        RowView = Browse,

        Delete = 4,
        Del = Delete,

        Authorize = 5
    }
}
