using System.Drawing;

namespace BPM.UIProcess.Common
{
    /// <summary>
    /// 公共操作
    /// </summary>
    public class CommonOperateUIP
    {
        /// <summary>
        /// 模块是否为演示版。授权由授权服务器认定，本机没有授权服务器，所以总是演示版
        /// </summary>
        public bool IsModuleDemo(string moduleCode)
        {
            return true;
        }

        /// <summary>
        /// 按名称取工具栏图像（图像文件不随程序提供，给空白图）
        /// </summary>
        public object GetResObject(string name)
        {
            return new Bitmap(16, 16);
        }
    }

    /// <summary>
    /// 公共帮助数据：FlagName 为 "secuser" 时取用户（logid, u_name）
    /// </summary>
    public class BPMCommonHelp
    {
        public string FlagName { get; set; }

        public System.Data.DataTable GetCommonHelpData()
        {
            return DbHelper.Query("SELECT logid, u_name FROM secuser ORDER BY logid");
        }
    }
}
