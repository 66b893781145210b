/*
 * Holds the logged-in operator's details in static properties for the whole process. Nothing here
 * fills or clears them, so they keep whatever was last assigned.
 */
namespace JiGuangPE.Common
{
    /// <summary>
    /// 当前登录的操作员（登录时赋值）
    /// </summary>
    public static class MasterInfo
    {
        public static string Account { get; set; }
        public static bool IsSuper { get; set; }
        public static int MasterID { get; set; }
        public static string Name { get; set; }
        public static int RoleID { get; set; }
        public static string Sex { get; set; }
        public static int ShopID { get; set; }
        public static string ShopName { get; set; }
        public static string Telephone { get; set; }
        /// <summary>加密后的权限列表（菜单编号，逗号分隔）</summary>
        public static string Authority { get; set; }
    }
}
