/*
 * Loads images and one string from an embedded resource set through static accessors. The
 * Resources property creates a single ResourceManager on first use and keeps it in a static field.
 * Each accessor asks that manager for a key taken from the string table, passing the Culture
 * override. The image accessors cast the returned object to Bitmap. A null Culture leaves the
 * choice of culture to the thread's current UI culture.
 */
using static App.Strings.StringTable;

namespace Configuration
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class AppResources
    {

        /// <summary>
        /// Stays null until the Resources getter first runs, then holds the one manager used by
        /// every accessor.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Passed to every lookup; while it is null, ResourceManager uses the current thread's UI
        /// culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources()
        {
        }

        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager Resources
        {
            get
            {
                // The manager is built only on the first access, and later calls return the cached
                // instance.
                if ((resourceMan == null))
                {
                    // The resource set is found in this class's own assembly under the given base
                    // name.
                    resourceMan = new global::System.Resources.ResourceManager("ZalmeZo.PictureKit1.pub_PictureUtility", typeof(AppResources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   针对使用此强类型资源类的所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                // Changing this affects every later lookup, because no value is cached per
                // culture.
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap GetLogoImage()
        {
            // The key comes from the string table, and the cast expects the stored object to be a
            // Bitmap.
            object obj = Resources.GetObject(GetString119(), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap GetWarningImage()
        {
            object obj = Resources.GetObject(GetString120(), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap GetErrorImage()
        {
            object obj = Resources.GetObject(GetString121(), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        public static string GetWindowTitleSuffix()
        {
            // Unlike the image accessors, this one uses GetString, so the stored value must be a
            // string.
            return Resources.GetString(GetString122(), resourceCulture);
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap GetSuccessImage()
        {
            object obj = Resources.GetObject(GetString123(), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
}
