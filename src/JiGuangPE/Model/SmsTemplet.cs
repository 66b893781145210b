/*
 * Data holder for one SMS template row, pairing a lookup key and a display name with the message
 * text.
 */
namespace JiGuangPE.Model
{
    /// <summary>
    /// 短信模板（表 SmsTemplet）
    /// </summary>
    public class SmsTemplet
    {
        public int Id { get; set; }
        /// <summary>0 系统模板，1 自定义模板</summary>
        public short TempletType { get; set; }
        public string TempletKey { get; set; }
        public string TempletName { get; set; }
        public string TempletContent { get; set; }
        public string CreateTime { get; set; }
    }
}
