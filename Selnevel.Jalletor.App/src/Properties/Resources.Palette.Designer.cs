namespace Selnevel.Jalletor.App.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を再実行するか、または VS プロジェクトをビルドし直します。
    internal partial class Resources {
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_QCheck_Rotate_Right_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Rotate_Right_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_QCheck_Rotate_Right_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Rotate_Right_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_QCheck_Rotate_Right_S {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Rotate_Right_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_QCheck_Top_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Top_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_QCheck_Top_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Top_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_QCheck_Top_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Top_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_QCheck_Top_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Top_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_QCheck_Top_S {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Top_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_QCheck_x1_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_x1_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_QCheck_x1_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_x1_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_QCheck_x1_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_x1_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_QCheck_x1_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_x1_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_QCheck_x1_S {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_x1_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_ShootSetting_C {
            get {
                object obj = ResourceManager.GetObject("Palette_ShootSetting_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_ShootSetting_D {
            get {
                object obj = ResourceManager.GetObject("Palette_ShootSetting_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_ShootSetting_N {
            get {
                object obj = ResourceManager.GetObject("Palette_ShootSetting_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_ShootSetting_R {
            get {
                object obj = ResourceManager.GetObject("Palette_ShootSetting_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_ShootSetting_S {
            get {
                object obj = ResourceManager.GetObject("Palette_ShootSetting_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Color_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Color_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Color_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Color_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Color_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Color_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Color_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Color_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Color_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Color_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Config_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Config_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Config_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Config_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Config_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Config_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Config_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Config_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Config_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Config_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Default_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Default_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Default_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Default_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Default_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Default_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Default_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Default_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Default_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Default_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Detail_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Detail_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Detail_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Detail_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Detail_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Detail_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Detail_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Detail_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Detail_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Detail_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Color_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Color_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Color_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Color_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Color_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Color_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Color_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Color_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Color_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Color_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Config_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Config_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Config_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Config_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Config_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Config_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Config_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Config_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Config_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Config_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Default_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Default_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Default_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Default_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Default_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Default_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Default_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Default_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Default_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Default_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Detail_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Detail_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Detail_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Detail_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Detail_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Detail_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Detail_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Detail_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Detail_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Detail_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Tone_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Tone_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Tone_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Tone_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Tone_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Tone_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Tone_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Tone_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Inactive_Tone_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Inactive_Tone_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Lens_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Lens_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Lens_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Lens_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Lens_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Lens_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Lens_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Lens_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Lens_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Lens_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_PartAdjustment_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_PartAdjustment_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_PartAdjustment_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_PartAdjustment_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_PartAdjustment_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_PartAdjustment_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_PartAdjustment_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_PartAdjustment_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_PartAdjustment_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_PartAdjustment_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Stamp_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Stamp_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Stamp_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Stamp_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Stamp_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Stamp_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Stamp_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Stamp_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Stamp_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Stamp_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Tone_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Tone_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Tone_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Tone_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Tone_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Tone_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Tone_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Tone_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Tone_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Tone_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Trimming_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Trimming_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Trimming_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Trimming_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Trimming_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Trimming_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Trimming_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Trimming_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tab_Trimming_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tab_Trimming_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Titlebar_Doc {
            get {
                object obj = ResourceManager.GetObject("Palette_Titlebar_Doc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Titlebar_Float {
            get {
                object obj = ResourceManager.GetObject("Palette_Titlebar_Float", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Acc_Off_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Acc_Off_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Acc_Off_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Acc_Off_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Acc_Off_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Acc_Off_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Acc_Off_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Acc_Off_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Acc_Off_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Acc_Off_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Acc_On_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Acc_On_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Acc_On_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Acc_On_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Acc_On_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Acc_On_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Acc_On_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Acc_On_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Acc_On_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Acc_On_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Color_Aqua_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Color_Aqua_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Color_Aqua_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Color_Aqua_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Color_Blue_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Color_Blue_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Color_Blue_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Color_Blue_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Color_Green_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Color_Green_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Color_Green_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Color_Green_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Color_Magenta_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Color_Magenta_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Color_Magenta_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Color_Magenta_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Color_Orange_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Color_Orange_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Color_Orange_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Color_Orange_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Color_Purple {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Color_Purple", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Color_Purple_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Color_Purple_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Color_Red_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Color_Red_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Color_Red_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Color_Red_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Color_yellow_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Color_yellow_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Color_Yellow_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Color_Yellow_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Def_CW_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Def_CW_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Def_CW_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Def_CW_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Def_CW_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Def_CW_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Def_CW_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Def_CW_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Def_CW_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Def_CW_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Lens_Infinite {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Lens_Infinite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Lens_Infinite_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Lens_Infinite_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Lens_Reload_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Lens_Reload_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Lens_Reload_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Lens_Reload_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Lens_Reload_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Lens_Reload_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Lens_Reload_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Lens_Reload_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_Lens_Reload_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Lens_Reload_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group_Apply_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group_Apply_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group_Apply_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group_Apply_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group_Apply_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group_Apply_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group_Apply_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group_Apply_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group_Apply_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group_Apply_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    の型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group_notApply_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group_notApply_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
