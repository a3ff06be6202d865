/*
 * Exposes the organisation code, login ID and user name as static fields read once from
 * appSettings when the class is first used; a missing key yields "".
 */
using System.Configuration;

namespace BPM.DataEntity.Common
{
    /// <summary>
    /// 客户端登录信息：由宿主程序登录后给出，这里取自程序配置
    /// </summary>
    public static class BPMAppInfoEntity
    {
        public static string OCode = ConfigurationManager.AppSettings["OCode"] ?? "";
        public static string LoginID = ConfigurationManager.AppSettings["LoginID"] ?? "";
        public static string UserName = ConfigurationManager.AppSettings["UserName"] ?? "";
    }
}
