/*
 * Base form for business windows. Toolbar actions are exposed as events stored in the form's
 * Events list under their names, so a toolbar can fire them by name through RaiseUserEvent.
 * ExcuteLongWork wraps a synchronous piece of work with a wait cursor and a caption message.
 * SetBPMShow connects the shared CommonEventUIP's add, update and delete events to virtual hooks
 * that derived forms override. CheckControl walks all child controls to enforce required input.
 */
using System;
using System.Windows.Forms;
using BPM.DataEntity.Common;
using BPM.UIProcess.Common;

namespace BPM.XtraControl
{
    /// <summary>
    /// 业务窗体基类：工具栏事件 ue*，增删改通知 BPMShow*，必录检查
    /// </summary>
    public class BPMForm : Form
    {
        #region 工具栏事件
        public event EventHandler ueAdd { add { AddUserEvent("ueAdd", value); } remove { RemoveUserEvent("ueAdd", value); } }
        public event EventHandler ueEdit { add { AddUserEvent("ueEdit", value); } remove { RemoveUserEvent("ueEdit", value); } }
        public event EventHandler ueDelete { add { AddUserEvent("ueDelete", value); } remove { RemoveUserEvent("ueDelete", value); } }
        public event EventHandler ueSave { add { AddUserEvent("ueSave", value); } remove { RemoveUserEvent("ueSave", value); } }
        public event EventHandler ueView { add { AddUserEvent("ueView", value); } remove { RemoveUserEvent("ueView", value); } }
        public event EventHandler ueQuery { add { AddUserEvent("ueQuery", value); } remove { RemoveUserEvent("ueQuery", value); } }
        public event EventHandler ueCopy { add { AddUserEvent("ueCopy", value); } remove { RemoveUserEvent("ueCopy", value); } }
        public event EventHandler ueSetup { add { AddUserEvent("ueSetup", value); } remove { RemoveUserEvent("ueSetup", value); } }
        public event EventHandler ueCreate { add { AddUserEvent("ueCreate", value); } remove { RemoveUserEvent("ueCreate", value); } }
        public event EventHandler ueAssign { add { AddUserEvent("ueAssign", value); } remove { RemoveUserEvent("ueAssign", value); } }
        public event EventHandler ueRefresh { add { AddUserEvent("ueRefresh", value); } remove { RemoveUserEvent("ueRefresh", value); } }
        public event EventHandler ueExit { add { AddUserEvent("ueExit", value); } remove { RemoveUserEvent("ueExit", value); } }

        private void AddUserEvent(string name, EventHandler handler)
        {
            // EventHandlerList matches keys by reference, so names are interned to make equal
            // strings the same key; a name built at run time would otherwise miss handlers added
            // under the literal.
            Events.AddHandler(string.Intern(name), handler);
        }

        private void RemoveUserEvent(string name, EventHandler handler)
        {
            Events.RemoveHandler(string.Intern(name), handler);
        }

        /// <summary>
        /// 触发名为 name 的工具栏事件（ueAdd、ueExit ...）；窗体没有处理退出时关闭窗体
        /// </summary>
        public void RaiseUserEvent(string name)
        {
            // Handlers added under one name were combined into a single delegate, so all of them
            // run in the order they were added. With no handler, only ueExit does anything, and it
            // closes the form; other names are ignored.
            EventHandler handler = Events[string.Intern(name)] as EventHandler;
            if (handler != null) handler(this, EventArgs.Empty);
            else if (name == "ueExit") Close();
        }
        #endregion

        #region 长时间操作
        public delegate void ExcuteLongWorkHandler();

        /// <summary>
        /// 长时间操作的内容
        /// </summary>
        public event ExcuteLongWorkHandler OnExcuteLongWork;

        /// <summary>
        /// 显示等待光标和提示，在界面线程上执行 OnExcuteLongWork
        /// </summary>
        public void ExcuteLongWork(string message)
        {
            // Caption and cursor are saved so the finally block can restore them even when the
            // work throws.
            string text = this.Text;
            Cursor cursor = this.Cursor;
            this.Text = message;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The work runs on the calling thread and blocks it, so window messages are not
                // processed until it returns unless the work itself processes them.
                if (OnExcuteLongWork != null) OnExcuteLongWork();
            }
            finally
            {
                this.Text = text;
                this.Cursor = cursor;
            }
        }
        #endregion

        /// <summary>
        /// 窗体权限：按钮名 → 是否允许，未设置的按钮不受限
        /// </summary>
        public System.Collections.Hashtable FormRights { get; } = new System.Collections.Hashtable();

        #region 增删改通知
        /// <summary>
        /// 本窗体与其编辑窗体共用的UIP
        /// </summary>
        public CommonEventUIP CommonEventUIP { get; set; }

        /// <summary>
        /// CommonEventUIP 保存成功后通知本窗体的 BPMShowAdd/BPMShowUpdte/BPMShowDelete
        /// </summary>
        protected void SetBPMShow()
        {
            // CommonEventUIP must be assigned before this call. Calling it twice subscribes twice,
            // and each notification then reaches the hooks twice.
            CommonEventUIP.BPMAdd += BPMShowAdd;
            CommonEventUIP.BPMUpdate += BPMShowUpdte;
            CommonEventUIP.BPMDelete += BPMShowDelete;
        }

        /// <summary>
        /// The three hooks are empty by default; a derived form overrides them to refresh its
        /// display after a change made through the shared CommonEventUIP.
        /// </summary>
        protected virtual void BPMShowAdd(object sender, EventBPMArgs e)
        {
        }

        protected virtual void BPMShowUpdte(object sender, EventBPMArgs e)
        {
        }

        protected virtual void BPMShowDelete(object sender, EventBPMArgs e)
        {
        }
        #endregion

        /// <summary>
        /// 必录检查：IsCheck 的输入控件为空时提示并返回 false
        /// </summary>
        protected bool CheckControl()
        {
            return CheckControl(this);
        }

        /// <summary>
        /// The walk is depth-first in Controls order, and each control is tested before its
        /// children. The first required control whose trimmed Text is empty gets the warning and
        /// the focus, and the walk ends with false, so text made only of spaces counts as empty.
        /// </summary>
        private bool CheckControl(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                ICheckControl check = control as ICheckControl;
                if (check != null && check.IsCheck && control.Text.Trim() == "")
                {
                    Framework.BPM.ShowWarning(check.MessageTitle + "不能为空!");
                    control.Focus();
                    return false;
                }
                // A false from any nested container stops the walk at once, so only one warning is
                // shown.
                if (!CheckControl(control)) return false;
            }
            return true;
        }
    }
}
