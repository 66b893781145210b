/*
 * Two plain data holders for receipt contents, one for a purchase and one for a top-up. Every
 * value, including money and points, is kept as a preformatted string. The constructor sets each
 * value once, and the properties stay writable afterwards.
 */
namespace JiGuangPE.Common
{
    /// <summary>
    /// 消费小票内容
    /// </summary>
    public class TicketInfoKS
    {
        /// <summary>
        /// The argument order differs from the property order: keepTheChange and realPay come last
        /// here, while RealPay is declared before KeepTheChange. Callers must follow this
        /// signature, not the property list.
        /// </summary>
        public TicketInfoKS(string shopName, string memberName, string memberCard, string payMoney, string getPoint, string masterName, string keepTheChange, string realPay)
        {
            ShopName = shopName;
            MemberName = memberName;
            MemberCard = memberCard;
            PayMoney = payMoney;
            GetPoint = getPoint;
            MasterName = masterName;
            KeepTheChange = keepTheChange;
            RealPay = realPay;
        }

        public string ShopName { get; set; }
        public string MemberName { get; set; }
        public string MemberCard { get; set; }
        public string PayMoney { get; set; }
        public string RealPay { get; set; }
        public string KeepTheChange { get; set; }
        public string GetPoint { get; set; }
        public string MasterName { get; set; }
    }

    /// <summary>
    /// 充值小票内容
    /// </summary>
    public class TicketInfoCZ
    {
        /// <summary>
        /// Here the parameters follow the property order, and all seven values are stored as given,
        /// with no formatting and no null checks.
        /// </summary>
        public TicketInfoCZ(string shopName, string memberName, string memberCard, string rechargeMoney, string getMoney, string getPoint, string masterName)
        {
            ShopName = shopName;
            MemberName = memberName;
            MemberCard = memberCard;
            RechargeMoney = rechargeMoney;
            GetMoney = getMoney;
            GetPoint = getPoint;
            MasterName = masterName;
        }

        public string ShopName { get; set; }
        public string MemberName { get; set; }
        public string MemberCard { get; set; }
        public string RechargeMoney { get; set; }
        public string GetMoney { get; set; }
        public string GetPoint { get; set; }
        public string MasterName { get; set; }
    }
}
