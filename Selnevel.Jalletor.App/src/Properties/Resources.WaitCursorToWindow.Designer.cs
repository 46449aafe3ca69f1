namespace Selnevel.Jalletor.App.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    internal partial class Resources {
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_Small_05 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_05", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_Small_06 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_06", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_Small_07 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_07", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_Small_08 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_08", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_Small_09 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_09", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_Small_10 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_10", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_Small_11 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_11", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_Small_12 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_12", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_Small_13 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_13", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_Small_14 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_14", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_Small_15 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_15", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_Small_16 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WB_DETAIL {
            get {
                object obj = ResourceManager.GetObject("WB_DETAIL", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WB_DETAIL_D {
            get {
                object obj = ResourceManager.GetObject("WB_DETAIL_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WbShiftAB {
            get {
                object obj = ResourceManager.GetObject("WbShiftAB", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WbShiftGM {
            get {
                object obj = ResourceManager.GetObject("WbShiftGM", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Window_Close_C {
            get {
                object obj = ResourceManager.GetObject("Window_Close_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Window_Close_D {
            get {
                object obj = ResourceManager.GetObject("Window_Close_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Window_Close_H {
            get {
                object obj = ResourceManager.GetObject("Window_Close_H", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Window_Close_N {
            get {
                object obj = ResourceManager.GetObject("Window_Close_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Window_Close_R {
            get {
                object obj = ResourceManager.GetObject("Window_Close_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Window_Max_C {
            get {
                object obj = ResourceManager.GetObject("Window_Max_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Window_Max_D {
            get {
                object obj = ResourceManager.GetObject("Window_Max_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Window_Max_H {
            get {
                object obj = ResourceManager.GetObject("Window_Max_H", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Window_Max_N {
            get {
                object obj = ResourceManager.GetObject("Window_Max_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Window_Max_R {
            get {
                object obj = ResourceManager.GetObject("Window_Max_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Window_Min_C {
            get {
                object obj = ResourceManager.GetObject("Window_Min_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Window_Min_D {
            get {
                object obj = ResourceManager.GetObject("Window_Min_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Window_Min_H {
            get {
                object obj = ResourceManager.GetObject("Window_Min_H", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Window_Min_N {
            get {
                object obj = ResourceManager.GetObject("Window_Min_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Window_Min_R {
            get {
                object obj = ResourceManager.GetObject("Window_Min_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Window_Reset_C {
            get {
                object obj = ResourceManager.GetObject("Window_Reset_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Window_Reset_D {
            get {
                object obj = ResourceManager.GetObject("Window_Reset_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Window_Reset_H {
            get {
                object obj = ResourceManager.GetObject("Window_Reset_H", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Window_Reset_N {
            get {
                object obj = ResourceManager.GetObject("Window_Reset_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Window_Reset_R {
            get {
                object obj = ResourceManager.GetObject("Window_Reset_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
