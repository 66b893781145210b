/*
 * Constant SQL fragments for paging through recharge records. They supply a derived table joining
 * recharges to members and operators, the columns to read from it, the sort key, and a count query
 * whose {0} slot takes a condition built on the 1=1 base.
 */
namespace JiGuangPE.DBUtility
{
    /// <summary>
    /// 通用查询片段
    /// </summary>
    public class StandardSQLStr
    {
        /// <summary>基础条件，其他条件以 and 接在后面</summary>
        public const string Condition = " 1=1 ";

        /// <summary>充值记录计数查询，{0} 为条件</summary>
        public const string Count = "SELECT ID FROM " + JPELimitString.会员充值记录 + " WHERE {0}";
    }

    /// <summary>
    /// 分页查询的列
    /// </summary>
    public class JPESelectString
    {
        /// <summary>
        /// This selects every alias that the JPELimitString derived table defines.
        /// </summary>
        public const string 会员充值记录 = "*";
    }

    /// <summary>
    /// 分页查询的数据来源
    /// </summary>
    public class JPELimitString
    {
        /// <summary>充值记录：卡号、姓名、充值金额、赠送金额、操作员、充值时间、备注</summary>
        public const string 会员充值记录 = "(SELECT r.ID, m.CardID AS vipcardcode, m.Name AS vipname, r.SAmount AS money, r.PAmount AS givemoney, s.MasterName AS operator, r.CreateDate AS rechargedate, r.Remark1 AS remark FROM T_Member_Recharge r LEFT JOIN Member m ON r.MemberID = m.MemberID LEFT JOIN SysMaster s ON r.Originator = s.MasterID) recharge";
    }

    /// <summary>
    /// 分页查询的排序列
    /// </summary>
    public class JPEOrderString
    {
        /// <summary>
        /// The paging sort key must be a column of the derived table, which exposes r.ID under the
        /// name ID.
        /// </summary>
        public const string 会员充值记录alias = "ID";
    }
}
