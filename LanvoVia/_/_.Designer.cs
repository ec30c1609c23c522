namespace 꽊 {
    using System;
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class 꽒 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal 꽒() {
        }
        
        /// <summary>
        ///   返回此类使用的已缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(꽒.resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("꽊.꽒", typeof(꽒).Assembly);
                    꽒.resourceMan = temp;
                }
                return 꽒.resourceMan;
            }
        }
        
        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return 꽒.resourceCulture;
            }
            set {
                꽒.resourceCulture = value;
            }
        }

        /// <summary>
        ///   查找 System.Object 类型的本地化资源。
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage 꽜 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.껪꼟(), 꽒.resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Object 类型的本地化资源。
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage 꼵 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.껪꼪(), 꽒.resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Object 类型的本地化资源。
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage bem {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩꽊(), 꽒.resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Object 类型的本地化资源。
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage 꼏 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩껶(), 꽒.resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 꽡 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩꽜(), 꽒.resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 껴 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩꼵(), 꽒.resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 꽣 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩꽒(), 꽒.resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 껹 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩꼏(), 꽒.resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Object 类型的本地化资源。
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage 껪 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩꽡(), 꽒.resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Object 类型的本地化资源。
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage 꼩 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩껴(), 꽒.resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Object 类型的本地化资源。
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage 껭 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩꽣(), 꽒.resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 꼲 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩껹(), 꽒.resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Object 类型的本地化资源。
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage 꼿 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩껪(), 꽒.resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] 껬 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩꼩(), 꽒.resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Object 类型的本地化资源。
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage 꼄 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩껭(), 꽒.resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] 꼦 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩꼲(), 꽒.resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Object 类型的本地化资源。
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage 꼀 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩꼿(), 꽒.resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] 꼚 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩껬(), 꽒.resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Object 类型的本地化资源。
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage 꽋 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩꼄(), 꽒.resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] 꼥 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩꼦(), 꽒.resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Object 类型的本地化资源。
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage 꼖 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩꼀(), 꽒.resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] 꼂 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩꼚(), 꽒.resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Object 类型的本地化资源。
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage 꼱 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩꽋(), 꽒.resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Object 类型的本地化资源。
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage 꽓 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩꼥(), 꽒.resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] 꼃 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩꼖(), 꽒.resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 꽠 {
            get {
                object obj = 꽒.ResourceManager.GetObject(a.bs.꼩꼂(), 꽒.resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
