/*
 * Values-only record for one membership level. The thresholds, the earning rate and the discount
 * are decimals, so fractional amounts are kept exactly.
 */
namespace JiGuangPE.Model
{
    /// <summary>
    /// 会员等级（表 MemberLevel，ID 即 Tid）
    /// </summary>
    public class MemberLevel
    {
        public int ID { get; set; }
        public string LevelName { get; set; }
        /// <summary>升到此级所需累计积分</summary>
        public decimal LevelPoint { get; set; }
        /// <summary>升到此级所需累计消费金额</summary>
        public decimal LevelMoney { get; set; }
        /// <summary>每消费一元所得积分</summary>
        public decimal GetPoint { get; set; }
        /// <summary>折扣（0~1）</summary>
        public decimal Discount { get; set; }
        public int AllowAuto { get; set; }
        public int IsSystem { get; set; }
        public string CreateTime { get; set; }
    }
}
