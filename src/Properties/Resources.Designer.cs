namespace scissorsPractice.Properties {
    
    
    /// <summary>
    ///   一個強型別的資源類別，用來尋找當地語系化的字串等等。
    /// </summary>
    // 這個類別是兒 StronglyTypedResourceBuilder
    // 類別透過類似 ResGen 或 Visual Studio 的工具自動產生。
    // 若要加入或移除成員，請編輯您的 .ResX 檔，然後重執行 ResGen
    // (利用 /str 選項)，或重建您的 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   傳回此類別使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("scissorsPractice.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   對於使用這個強類型資源類別的所有資源查閱，
        ///   覆寫目前執行緒的 CurrentUICulture 屬性。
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
        
        /// <summary>
        ///   查詢類似 (位元組陣列) 的 System.Drawing.Bitmap 型別 (Bitmap)。
        /// </summary>
        internal static System.Drawing.Bitmap correct {
            get {
                object obj = ResourceManager.GetObject("correct", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (位元組陣列) 的 System.Drawing.Bitmap 型別 (Bitmap)。
        /// </summary>
        internal static System.Drawing.Bitmap cross {
            get {
                object obj = ResourceManager.GetObject("cross", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (圖示) 的 System.Drawing.Bitmap 型別 (Bitmap)。
        /// </summary>
        internal static System.Drawing.Bitmap emvlogo_banner_with_slogan {
            get {
                object obj = ResourceManager.GetObject("emvlogo_banner_with_slogan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (圖示) 的 System.Drawing.Bitmap 型別 (Bitmap)。
        /// </summary>
        internal static System.Drawing.Bitmap emvlogo_banner_with_sloganCN {
            get {
                object obj = ResourceManager.GetObject("emvlogo_banner_with_sloganCN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (圖示) 的 System.Drawing.Icon 型別 (Icon)。
        /// </summary>
        internal static System.Drawing.Icon icon {
            get {
                object obj = ResourceManager.GetObject("icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (位元組陣列) 的 System.Drawing.Bitmap 型別 (Bitmap)。
        /// </summary>
        internal static System.Drawing.Bitmap lightGreen {
            get {
                object obj = ResourceManager.GetObject("lightGreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (位元組陣列) 的 System.Drawing.Bitmap 型別 (Bitmap)。
        /// </summary>
        internal static System.Drawing.Bitmap lightRed {
            get {
                object obj = ResourceManager.GetObject("lightRed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (位元組陣列) 的 System.Drawing.Bitmap 型別 (Bitmap)。
        /// </summary>
        internal static System.Drawing.Bitmap rfidBg {
            get {
                object obj = ResourceManager.GetObject("rfidBg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
