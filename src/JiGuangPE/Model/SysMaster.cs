/*
 * Data holder for one operator or merchant row: login credentials, company details, and shop, role
 * and permission references.
 */
namespace JiGuangPE.Model
{
    /// <summary>
    /// 操作员/商家（表 SysMaster，ID 即 MasterID，Name 即 MasterName）
    /// </summary>
    public class SysMaster
    {
        public int ID { get; set; }
        public string Account { get; set; }
        /// <summary>
        /// Form_MasterAddEdit stores here the output of DEncrypt.MD5.md5_upper, not the typed text.
        /// </summary>
        public string Password { get; set; }
        public string Name { get; set; }
        public string CompName { get; set; }
        public string Abbreviate { get; set; }
        public string WebSite { get; set; }
        public string EMAIL { get; set; }
        public int ShopID { get; set; }
        public int IsSuper { get; set; }
        public int RoleID { get; set; }
        public string Sex { get; set; }
        public string Mobile { get; set; }
        public string Authority { get; set; }
        public string CreateTime { get; set; }
    }
}
