namespace JiGuangPE.Model
{
    /// <summary>
    /// 门店（表 Shop）
    /// </summary>
    public class Shop
    {
        public int ID { get; set; }
        public string ShopName { get; set; }
    }
}
