namespace 꽊 {
    using App.Text;
    
    
    /// <summary>
    ///   클래스에서 지역화된 문자열 등을 찾기 위한 강력한 형식의 리소스입니다.
    /// </summary>
    // 이 클래스는 ResGen 또는 Visual Studio와 같은 도구를 통해 StronglyTypedResourceBuilder<br />
    // 클래스에서 자동으로 생성되었습니다.
    // 멤버를 추가하거나 제거하려면 .ResX 파일을 편집한 다음 /str 옵션을 사용하여 ResGen을<br />
    // 다시 실행하거나 VS 프로젝트를 다시 빌드하십시오.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   이 클래스에서 사용하는 캐시된 ResourceManager 인스턴스를 반환합니다.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager Manager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("꽊.꽊", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   이 강력한 형식의 리소스 클래스를 사용하여 모든 리소스 조회에 대한 현재 스레드의 CurrentUICulture<br />
        ///   속성을 재정의합니다.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap Image01 {
            get {
                object obj = Manager.GetObject(StringTable.껶꼮(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image02 {
            get {
                object obj = Manager.GetObject(StringTable.껶껯(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image03 {
            get {
                object obj = Manager.GetObject(StringTable.껶꽝(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image04 {
            get {
                object obj = Manager.GetObject(StringTable.껶꼜(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ResourceText {
            get {
                return Manager.GetString(StringTable.껶껾(), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Image05 {
            get {
                object obj = Manager.GetObject(StringTable.껶꼙(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image06 {
            get {
                object obj = Manager.GetObject(StringTable.껶꼣(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image07 {
            get {
                object obj = Manager.GetObject(StringTable.껶꼢(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image08 {
            get {
                object obj = Manager.GetObject(StringTable.껶꼤(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image09 {
            get {
                object obj = Manager.GetObject(StringTable.껶껫(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image10 {
            get {
                object obj = Manager.GetObject(StringTable.껶꽢(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image11 {
            get {
                object obj = Manager.GetObject(StringTable.껶꼳(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image12 {
            get {
                object obj = Manager.GetObject(StringTable.껶꼕(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image13 {
            get {
                object obj = Manager.GetObject(StringTable.껶꼔(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image14 {
            get {
                object obj = Manager.GetObject(StringTable.껶꽑(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image15 {
            get {
                object obj = Manager.GetObject(StringTable.껶껼(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image16 {
            get {
                object obj = Manager.GetObject(StringTable.껶껧(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image17 {
            get {
                object obj = Manager.GetObject(StringTable.껶꼊(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image18 {
            get {
                object obj = Manager.GetObject(StringTable.껶꼞(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image19 {
            get {
                object obj = Manager.GetObject(StringTable.껶꽖(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image20 {
            get {
                object obj = Manager.GetObject(StringTable.껶꽈(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image21 {
            get {
                object obj = Manager.GetObject(StringTable.껶꽕(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
