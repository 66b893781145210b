/*
 * Data holder for one Member row. Most status and reference columns are shorts, and the money and
 * point amounts are decimals.
 */
namespace JiGuangPE.Model
{
    /// <summary>
    /// 会员（表 Member，ID 即 MemberID）
    /// </summary>
    public class Member
    {
        public int ID { get; set; }
        public string CardID { get; set; }
        public string Name { get; set; }
        public string Sex { get; set; }
        /// <summary>
        /// Birth and PastTime are plain strings, so their format is whatever the stored column
        /// holds.
        /// </summary>
        public string Birth { get; set; }
        public string Mobile { get; set; }
        public string Address { get; set; }
        public short LevelID { get; set; }
        public short State { get; set; }
        public string IsForEver { get; set; }
        public string PastTime { get; set; }
        public short IsDel { get; set; }
        public short MasterID { get; set; }
        public short ShopID { get; set; }
        public short StaffID { get; set; }
        public short RefererID { get; set; }
        public decimal Money { get; set; }
        /// <summary>
        /// Point is the only nullable amount, so the current points can be absent while the totals
        /// always hold a number.
        /// </summary>
        public decimal? Point { get; set; }
        public decimal TotalMoney { get; set; }
        public decimal TotalPoint { get; set; }
        public string Password { get; set; }
        public string Photo { get; set; }
    }
}
