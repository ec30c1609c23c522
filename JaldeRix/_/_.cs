/*
 * Gives typed access to images embedded in the assembly's resources. One ResourceManager is
 * created on first use and shared by every accessor. Each Bitmap or SvgImage method looks up one
 * fixed resource key under the culture held in Culture and casts the stored object to its image
 * type.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

namespace 꽊 {
    
    
    /// <summary>
    /// Strongly typed resource accessor whose members are all static; the internal constructor is
    /// never needed to read resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class 껴 {
        
        /// <summary>
        /// Cached manager, null until ResourceManager is first read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every lookup; while null, the ResourceManager uses the current UI
        /// culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal 껴() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Creates the manager lazily and reuses it on every later call.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource's name and namespace, or
                    // lookups fail at run time.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("꽊.껴", typeof(껴).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // Setting this changes the culture used by all later image lookups, not just one.
            set {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap Bitmap1() {
            // A missing key yields null, which the cast passes through; a stored object of another
            // type makes the cast throw.
            object obj = ResourceManager.GetObject("꽜꼺", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap Bitmap2() {
            object obj = ResourceManager.GetObject("꽜꼭", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap Bitmap3() {
            object obj = ResourceManager.GetObject("꽜꽌", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap Bitmap4() {
            object obj = ResourceManager.GetObject("꽜꼗", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap Bitmap5() {
            object obj = ResourceManager.GetObject("꽜꼅", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        /// Same lookup as the bitmap accessors, but the stored object is a DevExpress vector image.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage SvgImage1() {
            object obj = ResourceManager.GetObject("꽜꽗", resourceCulture);
            return ((DevExpress.Utils.Svg.SvgImage)(obj));
        }
        
        internal static DevExpress.Utils.Svg.SvgImage SvgImage2() {
            object obj = ResourceManager.GetObject("꽜껻", resourceCulture);
            return ((DevExpress.Utils.Svg.SvgImage)(obj));
        }
        
        internal static global::System.Drawing.Bitmap Bitmap6() {
            object obj = ResourceManager.GetObject("꽜껵", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static DevExpress.Utils.Svg.SvgImage SvgImage3() {
            object obj = ResourceManager.GetObject("꽜꼈", resourceCulture);
            return ((DevExpress.Utils.Svg.SvgImage)(obj));
        }
    }
}
