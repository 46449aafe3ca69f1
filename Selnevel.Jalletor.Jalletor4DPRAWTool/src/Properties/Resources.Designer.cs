namespace Selnevel.Jalletor.Jalletor4DPRAWTool.Properties
{
    /// <summary>
    ///   厳密に型指定されたリソース クラスなどを検索するためのメソッドが格納されています。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Selnevel.Jalletor.Jalletor4DPRAWTool.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   このリソース クラスを使用して、すべての Resource Lookup および Resource Lookup という同じ現在のスレッドについて、 
        ///   プロパティを調べます CurrentUICulture をオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///    を調べます類似した byte[] に型指定されたローカライズされたリソース。
        /// </summary>
        internal static byte[] CUR_MOVE_IMAGE
        {
            get
            {
                object obj = ResourceManager.GetObject("CUR_MOVE_IMAGE", resourceCulture);
                return ((byte[])(obj));
            }
        }

        /// <summary>
        ///    を調べます類似した byte[] に型指定されたローカライズされたリソース。
        /// </summary>
        internal static byte[] CUR_NAVIGATE_POINT
        {
            get
            {
                object obj = ResourceManager.GetObject("CUR_NAVIGATE_POINT", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
