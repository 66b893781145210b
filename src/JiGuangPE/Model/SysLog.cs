/*
 * Data holder for one log entry; MasterID and ShopID are nullable, so either can be left without a
 * value.
 */
namespace JiGuangPE.Model
{
    /// <summary>
    /// 系统日志（表 SysLog）
    /// </summary>
    public class SysLog
    {
        public int ID { get; set; }
        public int? MasterID { get; set; }
        public string KeyWord { get; set; }
        public string Content { get; set; }
        public int? ShopID { get; set; }
        public string CreateTime { get; set; }
    }
}
