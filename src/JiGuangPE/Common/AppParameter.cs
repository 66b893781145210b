/*
 * Holds system settings in static properties shared by the whole process, plus the fixed program
 * name. The setters do no checking, so readers see the last assigned value. A property read before
 * any assignment returns null or 0.
 */
namespace JiGuangPE.Common
{
    /// <summary>
    /// 系统参数（登录时从数据库读取）
    /// </summary>
    public static class AppParameter
    {
        /// <summary>短信接口密钥（加密）</summary>
        public static string CustomKey { get; set; }
        public static short EnableConsumePwd { get; set; }
        public static short EnableClearSysLog { get; set; }
        /// <summary>清理多少天以前的系统日志</summary>
        public static short ClearBefore { get; set; }
        public static short EnableAutoBackup { get; set; }
        public static string BackupPath { get; set; }
        public static short EnableAutoUpgrade { get; set; }
        /// <summary>UpgradeBySpendMoney 或 UpgradeByPoint</summary>
        public static string UpgradeBy { get; set; }
        /// <summary>每充值一元赠送的积分</summary>
        public static decimal RechargeGetPoint { get; set; }
        public static string TicketHeader { get; set; }
        public static string TicketFooter { get; set; }
    }

    /// <summary>
    /// 程序信息
    /// </summary>
    public static class AppInfo
    {
        public static string SystemName
        {
            // Always returns the same literal.
            get { return "会员管理系统"; }
        }
    }
}
