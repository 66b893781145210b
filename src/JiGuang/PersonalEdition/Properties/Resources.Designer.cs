namespace JiGuang.PersonalEdition.Properties {
    
    
    /// <summary>
    ///   强类型资源类，用于查找本地化的字符串等。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("JiGuang.PersonalEdition.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        private static global::System.Drawing.Bitmap Get(string name) {
            return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject(name)));
        }
        
        internal static global::System.Drawing.Bitmap 登录1 { get { return Get("登录1"); } }
        
        internal static global::System.Drawing.Bitmap 登录2 { get { return Get("登录2"); } }
        
        internal static global::System.Drawing.Bitmap 登陆框 { get { return Get("登陆框"); } }
        
        internal static global::System.Drawing.Bitmap 登陆框1 { get { return Get("登陆框1"); } }
        
        internal static global::System.Drawing.Bitmap 退出1 { get { return Get("退出1"); } }
        
        internal static global::System.Drawing.Bitmap _2 { get { return Get("_2"); } }
        
        internal static global::System.Drawing.Bitmap _4 { get { return Get("_4"); } }
    }
}
