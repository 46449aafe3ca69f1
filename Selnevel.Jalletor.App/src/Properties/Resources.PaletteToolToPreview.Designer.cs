namespace Selnevel.Jalletor.App.Properties {
    /// <summary>
    ///   指定された型が厳密に型指定されたリソース クラス、ルックアップされた文字列、および
    ///   リソース参照などを検索するためのリソース クラスはこのクラスにより Strongly Typed Resource Builder
    ///   が自動的に生成されました。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder
    // クラスなどのツールから自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、
    // /str オプションと共に Resgen を実行し直すか、または VS プロジェクトをビルドし直します。
    internal partial class Resources {
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group_notApply_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group_notApply_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group_notApply_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group_notApply_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group_notApply_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group_notApply_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group_notApply_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group_notApply_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group_notApply_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group_notApply_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group_notApply_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group_notApply_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group_Text_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group_Text_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group_Text_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group_Text_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group_Text_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group_Text_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group_Text_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group_Text_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group_Text_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group_Text_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group_Text_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group_Text_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group_Text_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group_Text_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group_Text_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group1_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group1_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group1_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group1_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group1_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group1_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group1_Modified_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group1_Modified_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group1_Modified_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group1_Modified_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group1_Modified_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group1_Modified_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group1_Modified_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group1_Modified_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group1_Modified_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group1_Modified_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group1_Modified_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group1_Modified_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group1_Modified_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group1_Modified_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group1_Modified_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group1_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group1_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group1_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group1_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group1_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group1_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group1_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group1_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group1_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group2_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group2_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group2_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group2_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group2_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group2_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group2_Modified_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group2_Modified_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group2_Modified_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group2_Modified_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group2_Modified_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group2_Modified_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group2_Modified_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group2_Modified_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group2_Modified_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group2_Modified_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group2_Modified_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group2_Modified_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group2_Modified_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group2_Modified_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group2_Modified_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group2_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group2_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group2_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group2_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group2_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group2_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group2_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group2_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group2_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group3_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group3_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group3_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group3_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group3_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group3_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group3_Modified_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group3_Modified_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group3_Modified_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group3_Modified_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group3_Modified_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group3_Modified_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group3_Modified_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group3_Modified_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group3_Modified_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group3_Modified_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group3_Modified_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group3_Modified_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group3_Modified_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group3_Modified_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group3_Modified_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group3_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group3_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group3_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group3_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group3_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group3_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group3_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group3_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group3_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group4_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group4_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group4_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group4_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group4_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group4_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group4_Modified_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group4_Modified_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group4_Modified_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group4_Modified_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group4_Modified_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group4_Modified_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group4_Modified_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group4_Modified_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group4_Modified_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group4_Modified_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group4_Modified_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group4_Modified_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group4_Modified_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group4_Modified_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group4_Modified_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group4_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group4_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group4_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group4_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group4_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group4_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group4_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group4_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group4_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group5_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group5_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group5_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group5_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group5_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group5_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group5_Modified_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group5_Modified_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group5_Modified_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group5_Modified_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group5_Modified_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group5_Modified_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group5_Modified_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group5_Modified_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group5_Modified_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group5_Modified_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group5_Modified_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group5_Modified_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group5_Modified_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group5_Modified_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group5_Modified_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group5_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group5_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group5_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group5_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group5_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group5_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_PartAdjustment_Group5_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_PartAdjustment_Group5_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_PartAdjustment_Group5_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_stamp_Redo_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_stamp_Redo_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_stamp_Redo_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_stamp_Redo_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_stamp_Redo_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_stamp_Redo_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_stamp_Redo_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_stamp_Redo_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_stamp_Redo_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_stamp_Redo_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_stamp_Redo_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_stamp_Redo_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_stamp_Redo_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_stamp_Redo_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_stamp_Redo_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_stamp_RedoAll_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_stamp_RedoAll_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_stamp_RedoAll_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_stamp_RedoAll_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_stamp_RedoAll_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_stamp_RedoAll_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_stamp_RedoAll_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_stamp_RedoAll_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_stamp_RedoAll_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_stamp_RedoAll_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_stamp_RedoAll_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_stamp_RedoAll_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_stamp_RedoAll_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_stamp_RedoAll_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_stamp_RedoAll_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_stamp_Undo_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_stamp_Undo_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_stamp_Undo_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_stamp_Undo_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_stamp_Undo_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_stamp_Undo_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_stamp_Undo_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_stamp_Undo_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_stamp_Undo_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_stamp_Undo_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_stamp_Undo_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_stamp_Undo_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_stamp_Undo_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_stamp_Undo_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_stamp_Undo_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_stamp_UndoAll_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_stamp_UndoAll_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_stamp_UndoAll_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_stamp_UndoAll_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_stamp_UndoAll_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_stamp_UndoAll_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_stamp_UndoAll_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_stamp_UndoAll_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_stamp_UndoAll_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_stamp_UndoAll_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_stamp_UndoAll_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_stamp_UndoAll_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_stamp_UndoAll_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_stamp_UndoAll_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_stamp_UndoAll_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_Tone__Gray_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_Tone__Gray_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Tone__Gray_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_Tone__Gray_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_Tone__Gray_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Tone__Gray_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_Tone__Gray_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_Tone__Gray_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Tone__Gray_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_Tone__Gray_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_Tone__Gray_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Tone__Gray_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_Tone__Gray_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_Tone__Gray_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Tone__Gray_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_Trimming_Rotate_L_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_Trimming_Rotate_L_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Trimming_Rotate_L_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_Trimming_Rotate_L_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_Trimming_Rotate_L_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Trimming_Rotate_L_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_Trimming_Rotate_L_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_Trimming_Rotate_L_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Trimming_Rotate_L_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_Trimming_Rotate_L_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_Trimming_Rotate_L_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Trimming_Rotate_L_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_Trimming_Rotate_L_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_Trimming_Rotate_L_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Trimming_Rotate_L_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_Trimming_Rotate_R_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_Trimming_Rotate_R_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Trimming_Rotate_R_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_Trimming_Rotate_R_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_Trimming_Rotate_R_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Trimming_Rotate_R_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_Trimming_Rotate_R_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_Trimming_Rotate_R_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Trimming_Rotate_R_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_Trimming_Rotate_R_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_Trimming_Rotate_R_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Trimming_Rotate_R_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_Trimming_Rotate_R_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_Trimming_Rotate_R_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Trimming_Rotate_R_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_Undo_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_Undo_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Undo_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_Undo_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_Undo_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Undo_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_Undo_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_Undo_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Undo_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_Undo_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_Undo_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Undo_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_Undo_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_Undo_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_Undo_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_View_Area_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_View_Area_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_View_Area_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_View_Area_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_View_Area_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_View_Area_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_View_Area_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_View_Area_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_View_Area_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_View_Area_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_View_Area_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_View_Area_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Palette_Tool_View_Area_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Palette_Tool_View_Area_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Tool_View_Area_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pre_100_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Pre_100_C {
            get {
                object obj = ResourceManager.GetObject("Pre_100_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pre_100_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Pre_100_D {
            get {
                object obj = ResourceManager.GetObject("Pre_100_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pre_100_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Pre_100_N {
            get {
                object obj = ResourceManager.GetObject("Pre_100_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pre_100_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Pre_100_R {
            get {
                object obj = ResourceManager.GetObject("Pre_100_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pre_100_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Pre_100_S {
            get {
                object obj = ResourceManager.GetObject("Pre_100_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pre_AF_All_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Pre_AF_All_C {
            get {
                object obj = ResourceManager.GetObject("Pre_AF_All_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pre_AF_All_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Pre_AF_All_D {
            get {
                object obj = ResourceManager.GetObject("Pre_AF_All_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pre_AF_All_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Pre_AF_All_N {
            get {
                object obj = ResourceManager.GetObject("Pre_AF_All_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pre_AF_All_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Pre_AF_All_R {
            get {
                object obj = ResourceManager.GetObject("Pre_AF_All_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pre_AF_All_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Pre_AF_All_S {
            get {
                object obj = ResourceManager.GetObject("Pre_AF_All_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pre_AF_Selected_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Pre_AF_Selected_C {
            get {
                object obj = ResourceManager.GetObject("Pre_AF_Selected_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pre_AF_Selected_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Pre_AF_Selected_D {
            get {
                object obj = ResourceManager.GetObject("Pre_AF_Selected_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pre_AF_Selected_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Pre_AF_Selected_N {
            get {
                object obj = ResourceManager.GetObject("Pre_AF_Selected_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pre_AF_Selected_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Pre_AF_Selected_R {
            get {
                object obj = ResourceManager.GetObject("Pre_AF_Selected_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pre_AF_Selected_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Pre_AF_Selected_S {
            get {
                object obj = ResourceManager.GetObject("Pre_AF_Selected_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pre_Alert_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Pre_Alert_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Alert_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pre_Alert_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Pre_Alert_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Alert_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pre_Alert_N に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Pre_Alert_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Alert_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pre_Alert_R に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Pre_Alert_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Alert_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pre_Alert_S に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Pre_Alert_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Alert_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pre_Arrow_Center_C に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Pre_Arrow_Center_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Arrow_Center_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pre_Arrow_Center_D に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Bitmap Pre_Arrow_Center_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Arrow_Center_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
