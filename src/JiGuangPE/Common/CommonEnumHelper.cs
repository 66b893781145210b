/*
 * Groups the enums for log keywords, point change types and SMS types. Their names are stored as
 * text via ToString, so renaming a member changes what new log rows contain. Their implicit
 * numeric values count up from 0 in declaration order.
 */
namespace JiGuangPE.Common
{
    /// <summary>
    /// 公共枚举（以 ToString() 的文字存入日志）
    /// </summary>
    public class CommonEnumHelper
    {
        /// <summary>系统日志关键字</summary>
        public enum SysLogKeyWord
        {
            /// <summary>
            /// Login is 0, and inserting a new member above another shifts the numeric value of
            /// every later member.
            /// </summary>
            Login,
            保存系统配置,
            删除,
            导入会员,
            清理系统日志_UCTools,
            自动备份软件_UCTools,
            自动升级,
            添加短信公告,
            添加短信公告_非会员,
            AddMemberLevel,
            EditMemberLevel,
            MemberCustomFieldAdd,
            MemberCustomFieldDelete,
            MemberCustomFieldUpdate,
            MemberUpdate,
            Member_Recharge,
            会员余额积分,
            ShopSmsModule,
            ShopSmsTempletEdit,
            会员积分礼品兑换,
            微信SysLog内容_添加礼品,
            微信SysLog内容_修改礼品,
            TMP_TongFan
        }

        /// <summary>积分变动类型</summary>
        public enum PointLogType
        {
            Gift,
            调整积分,
            积分兑换礼品
        }

        /// <summary>短信类型</summary>
        public enum SmsLogType
        {
            通用短信,
            会员短信
        }
    }
}
