namespace WordKutools.Properties {
    /// <summary>
    ///   Lớp ResourceImage mạnh kiểu (strongly typed resource class) để tra cứu các chuỗi đã bản địa hóa, v.v.
    /// </summary>
    // Lớp này được tự động tạo ra bởi một lớp như StronglyTypedResourceBuilder
    // bằng cách sử dụng công cụ như ResGen hoặc Visual Studio.
    // Để thêm hoặc gỡ bỏ một hội viên, hãy chỉnh sửa tệp .ResX, sau đó chạy lại ResGen
    // với tùy chọn /str, hoặc tạo lại dự án VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourceImage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceImage() {
        }
        
        /// <summary>
        ///   Trả về thể hiện ResourceManager được lưu trong bộ nhớ đệm bởi lớp này.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WordKutools.Properties.ResourceImage", typeof(ResourceImage).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Ghi đè thuộc tính CurrentUICulture của luồng hiện tại cho tất cả
        ///   các lượt tra cứu tài nguyên bằng cách sử dụng lớp Resource mạnh kiểu này.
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
        ///   Tra cứu bitmap\zero giống như [Bitmap].
        /// </summary>
        internal static System.Drawing.Bitmap btnBatchRename {
            get {
                object obj = ResourceManager.GetObject("btnBatchRename", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnHyperlinkToCpb
        {
            get
            {
                object obj = ResourceManager.GetObject("btnHyperlinkToCpb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu bitmap\zero giống như [Bitmap].
        /// </summary>
        internal static System.Drawing.Bitmap btnInsertHeaderOrFoot {
            get {
                object obj = ResourceManager.GetObject("btnInsertHeaderOrFoot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu bitmap\zero giống như [Bitmap].
        /// </summary>
        internal static System.Drawing.Bitmap btnInsertHeaderOrFoot__ {
            get {
                object obj = ResourceManager.GetObject("btnInsertHeaderOrFoot__", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu bitmap\zero giống như [Bitmap].
        /// </summary>
        internal static System.Drawing.Bitmap btnInsertHeaderOrFoot_16 {
            get {
                object obj = ResourceManager.GetObject("btnInsertHeaderOrFoot_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu bitmap\zero giống như [Bitmap].
        /// </summary>
        internal static System.Drawing.Bitmap btnInsertHeaderOrFoot_32 {
            get {
                object obj = ResourceManager.GetObject("btnInsertHeaderOrFoot_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu bitmap\zero giống như [Bitmap].
        /// </summary>
        internal static System.Drawing.Bitmap btnInsertHeaderOrFoot_48 {
            get {
                object obj = ResourceManager.GetObject("btnInsertHeaderOrFoot_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu bitmap\zero giống như [Bitmap].
        /// </summary>
        internal static System.Drawing.Bitmap btnInsertHeaderOrFoot_64 {
            get {
                object obj = ResourceManager.GetObject("btnInsertHeaderOrFoot_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu bitmap\zero giống như [Bitmap].
        /// </summary>
        internal static System.Drawing.Bitmap btnInsertHeaderOrFoot1 {
            get {
                object obj = ResourceManager.GetObject("btnInsertHeaderOrFoot1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu bitmap\zero giống như [Bitmap].
        /// </summary>
        internal static System.Drawing.Bitmap btnTransposeTable {
            get {
                object obj = ResourceManager.GetObject("btnTransposeTable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ImageIndex {
            get {
                return ResourceManager.GetString("ImageIndex", resourceCulture);
            }
        }
    }
}
