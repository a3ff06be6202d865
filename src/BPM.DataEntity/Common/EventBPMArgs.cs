/*
 * Event arguments wrapping one entity typed only as object, so a handler must cast BPMBaseEntity
 * to use its members.
 */
using System;

namespace BPM.DataEntity.Common
{
    /// <summary>
    /// 增删改通知的参数：BPMBaseEntity 为被保存的实体
    /// </summary>
    public class EventBPMArgs : EventArgs
    {
        public EventBPMArgs(object entity)
        {
            BPMBaseEntity = entity;
        }

        public object BPMBaseEntity { get; set; }
    }
}
