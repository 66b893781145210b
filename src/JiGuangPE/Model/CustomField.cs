namespace JiGuangPE.Model
{
    /// <summary>
    /// 会员自定义字段（表 CustomField）
    /// </summary>
    public class CustomField
    {
        public int ID { get; set; }
        /// <summary>显示名称</summary>
        public string FieldName { get; set; }
        /// <summary>会员表中的列名 Field{n}</summary>
        public string Field { get; set; }
        /// <summary>STRING、DATETIME 或 LIST</summary>
        public string FieldType { get; set; }
        /// <summary>0 为必须输入</summary>
        public short IsNull { get; set; }
        /// <summary>下拉选项，以 | 分隔</summary>
        public string Remark { get; set; }
        /// <summary>0 会员字段，1 商品字段</summary>
        public int Type { get; set; }
        public int OrderID { get; set; }
    }
}
