/*
 * Opens a manager by name as a modal dialog and passes values both ways through the caller's
 * ShowExtraManagerInfo. The caller puts AdditionalInfo["groupType"] in before the call, and
 * ShowManager writes "cancel" and "GroupsEntity" back into that same dictionary.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BPM.DataEntity.Common;
using BPM.Presentation.Common;

namespace NG.Windows.Interface
{
}

namespace NG.ViewControl.Base
{
}

namespace NG.Windows.Frame
{
    public enum UIStateType
    {
        Browse
    }

    public enum ManagerEventType
    {
        BusinessExecuted
    }

    /// <summary>
    /// 打开管理器时传入、传回的信息
    /// </summary>
    public class ShowExtraManagerInfo
    {
        public ShowExtraManagerInfo(UIStateType state)
        {
            State = state;
            // The dictionary starts empty, so ShowManager throws KeyNotFoundException unless the
            // caller has added "groupType".
            AdditionalInfo = new Dictionary<string, object>();
        }

        public UIStateType State { get; private set; }
        public Dictionary<string, object> AdditionalInfo { get; private set; }
    }

    public class ManagerEventSubscribeInfo<T>
    {
        public ManagerEventSubscribeInfo(string name, ManagerEventType eventType)
        {
        }
    }

    /// <summary>
    /// 无界面容器：管理器以模态窗口打开
    /// </summary>
    public class NoneUIContainerService
    {
    }

    /// <summary>
    /// 按名称打开管理器
    /// </summary>
    public static class InteractingServiceGenericHelp
    {
        /// <summary>
        /// "GroupSelectManager"：按 AdditionalInfo["groupType"] 选择分组，传回 "cancel" 与 "GroupsEntity"
        /// </summary>
        public static void ShowManager(string managerName, ShowExtraManagerInfo info, ManagerEventSubscribeInfo<ShowExtraManagerInfo> subscribe, NoneUIContainerService container)
        {
            // Any other name returns at once and leaves info untouched.
            if (managerName != "GroupSelectManager") return;
            using (GroupSelect frm = new GroupSelect())
            {
                // The stored value must be a boxed GroupsEntity.Egrouptype, or the cast throws
                // InvalidCastException.
                frm.GroupType = (GroupsEntity.Egrouptype)info.AdditionalInfo["groupType"];
                // Any result other than OK, such as closing the window, counts as cancel.
                bool cancel = frm.ShowDialog(Form.ActiveForm) != DialogResult.OK;
                info.AdditionalInfo["cancel"] = cancel;
                // The entity is read before the using block disposes the form, and it is stored as
                // null on cancel.
                info.AdditionalInfo["GroupsEntity"] = cancel ? null : frm.GroupsEntity;
            }
        }
    }
}
