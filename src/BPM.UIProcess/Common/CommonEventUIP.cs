/*
 * Base for UIP classes that announce added, updated and deleted entities. A subclass calls the
 * matching OnBPM method, which raises the event with the UIP as sender and the entity wrapped in
 * EventBPMArgs.
 */
using System;
using BPM.DataEntity.Common;

namespace BPM.UIProcess.Common
{
    /// <summary>
    /// 带增删改通知的UIP基类：窗体 SetBPMShow() 后，保存成功即通知窗体的 BPMShowAdd/BPMShowUpdte/BPMShowDelete
    /// </summary>
    public class CommonEventUIP
    {
        public event EventHandler<EventBPMArgs> BPMAdd;
        public event EventHandler<EventBPMArgs> BPMUpdate;
        public event EventHandler<EventBPMArgs> BPMDelete;

        protected void OnBPMAdd(object entity)
        {
            // With no subscribers the event is null and nothing is raised.
            if (BPMAdd != null) BPMAdd(this, new EventBPMArgs(entity));
        }

        protected void OnBPMUpdate(object entity)
        {
            if (BPMUpdate != null) BPMUpdate(this, new EventBPMArgs(entity));
        }

        protected void OnBPMDelete(object entity)
        {
            if (BPMDelete != null) BPMDelete(this, new EventBPMArgs(entity));
        }
    }
}
