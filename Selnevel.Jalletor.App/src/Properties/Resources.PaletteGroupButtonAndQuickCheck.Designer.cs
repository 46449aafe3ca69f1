namespace Selnevel.Jalletor.App.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    internal partial class Resources {
        
        internal static global::System.Drawing.Bitmap Palette_GroupButton_24_Default_Left_N {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_Default_Left_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_GroupButton_24_Default_Left_R {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_Default_Left_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_GroupButton_24_Default_Left_S {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_Default_Left_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_GroupButton_24_Default_Right_C {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_Default_Right_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_GroupButton_24_Default_Right_D {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_Default_Right_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_GroupButton_24_Default_Right_N {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_Default_Right_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_GroupButton_24_Default_Right_R {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_Default_Right_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_GroupButton_24_Default_Right_S {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_Default_Right_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_GroupButton_24_First_Left_C {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_First_Left_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_GroupButton_24_First_Left_D {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_First_Left_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_GroupButton_24_First_Left_N {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_First_Left_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_GroupButton_24_First_Left_R {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_First_Left_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_GroupButton_24_First_Left_S {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_First_Left_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_GroupButton_24_Last_Right_C {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_Last_Right_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_GroupButton_24_Last_Right_D {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_Last_Right_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_GroupButton_24_Last_Right_N {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_Last_Right_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_GroupButton_24_Last_Right_R {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_Last_Right_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_GroupButton_24_Last_Right_S {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_Last_Right_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_100_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_100_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_100_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_100_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_100_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_100_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_100_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_100_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_100_S {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_100_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_12_5_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_12_5_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_12_5_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_12_5_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_12_5_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_12_5_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_12_5_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_12_5_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_12_5_S {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_12_5_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_200_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_200_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_200_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_200_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_200_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_200_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_200_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_200_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_200_S {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_200_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_25_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_25_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_25_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_25_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_25_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_25_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_25_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_25_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_25_S {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_25_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_300_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_300_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_300_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_300_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_300_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_300_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_300_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_300_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_300_S {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_300_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_400_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_400_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_400_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_400_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_400_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_400_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_400_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_400_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_400_S {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_400_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_50_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_50_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_50_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_50_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_50_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_50_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_50_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_50_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_50_S {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_50_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Arrow_N_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Arrow_N_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Arrow_N_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Arrow_N_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Arrow_N_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Arrow_N_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Arrow_N_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Arrow_N_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Arrow_N_S {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Arrow_N_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Back_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Back_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Back_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Back_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Back_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Back_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Back_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Back_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_1_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_1_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_1_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_1_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_1_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_1_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_1_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_1_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_1_S {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_1_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_2_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_2_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_2_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_2_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_2_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_2_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_2_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_2_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_2_S {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_2_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_3_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_3_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_3_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_3_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_3_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_3_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_3_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_3_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_3_S {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_3_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_4_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_4_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_4_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_4_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_4_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_4_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_4_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_4_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_4_S {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_4_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_5_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_5_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_5_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_5_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_5_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_5_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_5_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_5_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Check_5_S {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Check_5_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_End_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_End_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_End_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_End_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_End_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_End_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_End_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_End_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Fit_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Fit_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Fit_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Fit_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Fit_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Fit_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Fit_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Fit_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Fit_S {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Fit_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Infomation_Center_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Infomation_Center_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Infomation_Center_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Infomation_Center_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Infomation_Center_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Infomation_Center_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Infomation_Center_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Infomation_Center_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Infomation_Center_S {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Infomation_Center_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Infomation_Left_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Infomation_Left_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Infomation_Left_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Infomation_Left_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Infomation_Left_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Infomation_Left_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Infomation_Left_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Infomation_Left_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Infomation_Left_S {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Infomation_Left_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Infomation_Right_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Infomation_Right_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Infomation_Right_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Infomation_Right_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Infomation_Right_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Infomation_Right_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Infomation_Right_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Infomation_Right_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Infomation_Right_S {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Infomation_Right_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Next_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Next_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Next_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Next_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Next_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Next_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Next_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Next_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Rotate_Left_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Rotate_Left_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Rotate_Left_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Rotate_Left_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Rotate_Left_N {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Rotate_Left_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Rotate_Left_R {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Rotate_Left_R", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Rotate_Right_C {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Rotate_Right_C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Palette_QCheck_Rotate_Right_D {
            get {
                object obj = ResourceManager.GetObject("Palette_QCheck_Rotate_Right_D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
