/*
 * Describes an item model built on a base model, and the filter for querying item models. The
 * filter's Source is a ModelSource struct rather than a nullable int, so an unset Source reads as
 * 0 instead of null.
 */
namespace BPM.DataEntity.MA
{
    /// <summary>
    /// 项目模型：以基础模型 Modelccode 在项目组下建立
    /// </summary>
    public class GroupModelEntity
    {
        public string Ccode { get; set; } = "";
        public string Modelccode { get; set; } = "";
        public string ItemModelName { get; set; } = "";
        public string Groupccode { get; set; } = "";
    }

    /// <summary>
    /// 项目模型查询条件：未赋值的字段不作条件；Itemfullpath 按前缀匹配，"-1"为全部
    /// </summary>
    public class GroupModelFilter
    {
        /// <summary>
        /// 模型来源
        /// </summary>
        public enum EnumModelSource
        {
            /// <summary>
            /// Equals 21, so assigning it to Source gives the same stored value as assigning the
            /// int 21.
            /// </summary>
            包袱不共享和权限允许的 = 21
        }

        public string Ccode { get; set; }
        public string Ocode { get; set; }
        public string Logid { get; set; }
        public string Relactioncode { get; set; }
        public string ItemModelName { get; set; }
        public string Itemfullpath { get; set; }
        public string WhereQueryStr { get; set; }
        public string MyFoucsWhereStr { get; set; }
        public ModelSource Source { get; set; }

        /// <summary>
        /// 共享来源：可取 int（20 基础模型、21 项目模型）或 EnumModelSource
        /// </summary>
        public struct ModelSource
        {
            /// <summary>
            /// Values come only from the implicit conversions or default(ModelSource), and no range
            /// is checked, so any int passes through unchanged; for example, after Source = 20,
            /// (int)Source is 20.
            /// </summary>
            private readonly int value;

            private ModelSource(int value)
            {
                this.value = value;
            }

            public static implicit operator ModelSource(int value)
            {
                return new ModelSource(value);
            }

            public static implicit operator ModelSource(EnumModelSource value)
            {
                return new ModelSource((int)value);
            }

            public static implicit operator int(ModelSource source)
            {
                return source.value;
            }
        }
    }
}
