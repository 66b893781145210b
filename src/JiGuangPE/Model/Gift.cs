/*
 * Data holder mirroring one row of the Gift table; it carries values only and has no behaviour.
 */
namespace JiGuangPE.Model
{
    /// <summary>
    /// 礼品（表 Gift）
    /// </summary>
    public class Gift
    {
        public int ID { get; set; }
        public string GiftName { get; set; }
        public string GiftCode { get; set; }
        /// <summary>兑换所需积分</summary>
        public decimal Point { get; set; }
        /// <summary>库存</summary>
        public short Number { get; set; }
        /// <summary>
        /// The creation time is kept as text, so no date parsing happens here.
        /// </summary>
        public string CreateTime { get; set; }
        public int ShopID { get; set; }
        public string Photo { get; set; }
        public int IsDel { get; set; }
    }
}
