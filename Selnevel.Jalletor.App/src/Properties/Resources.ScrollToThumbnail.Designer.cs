namespace Selnevel.Jalletor.App.Properties {
    /// <summary>
    ///   リソースの種類指定型などです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    internal partial class Resources {
        
        internal static System.Drawing.Bitmap Scroll_Bg_Left_D {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Bg_Left_D", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Bg_Left_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Bg_Left_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Bg_Left_R {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Bg_Left_R", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Bg_Middle_C {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Bg_Middle_C", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Bg_Middle_D {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Bg_Middle_D", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Bg_Middle_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Bg_Middle_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Bg_Middle_R {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Bg_Middle_R", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Bg_Right_C {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Bg_Right_C", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Bg_Right_D {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Bg_Right_D", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Bg_Right_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Bg_Right_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Bg_Right_R {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Bg_Right_R", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Bg_Top_C {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Bg_Top_C", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Bg_Top_D {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Bg_Top_D", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Bg_Top_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Bg_Top_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Bg_Top_R {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Bg_Top_R", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Center_C {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Center_C", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Center_D {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Center_D", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Center_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Center_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Center_R {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Center_R", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Middle_C {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Middle_C", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Middle_D {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Middle_D", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Middle_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Middle_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Middle_R {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll_Middle_R", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Arrow_Center_C {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Arrow_Center_C", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Arrow_Center_D {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Arrow_Center_D", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Arrow_Center_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Arrow_Center_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Arrow_Center_R {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Arrow_Center_R", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Arrow_Center_S {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Arrow_Center_S", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Arrow_Right_C {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Arrow_Right_C", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Arrow_Right_D {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Arrow_Right_D", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Arrow_Right_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Arrow_Right_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Arrow_Right_R {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Arrow_Right_R", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Arrow_Right_S {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Arrow_Right_S", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Ascending_Order_C {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Ascending_Order_C", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Ascending_Order_D {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Ascending_Order_D", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Ascending_Order_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Ascending_Order_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Ascending_Order_R {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Ascending_Order_R", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Ascending_Order_S {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Ascending_Order_S", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check1_14x14_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check1_14x14_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check1_21x21_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check1_21x21_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check1_28x28_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check1_28x28_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check1_42x42_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check1_42x42_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check1_64x64_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check1_64x64_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check1_86x86_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check1_86x86_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check2_14x14_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check2_14x14_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check2_21x21_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check2_21x21_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check2_28x28_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check2_28x28_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check2_42x42_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check2_42x42_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check2_64x64_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check2_64x64_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check2_86x86_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check2_86x86_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check3_14x14_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check3_14x14_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check3_21x21_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check3_21x21_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check3_28x28_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check3_28x28_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check3_42x42_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check3_42x42_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check3_64x64_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check3_64x64_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check3_86x86_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check3_86x86_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check4_14x14_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check4_14x14_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check4_21x21_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check4_21x21_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check4_28x28_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check4_28x28_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check4_42x42_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check4_42x42_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check4_64x64_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check4_64x64_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check4_86x86_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check4_86x86_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check5_14x14_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check5_14x14_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check5_21x21_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check5_21x21_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check5_28x28_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check5_28x28_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check5_42x42_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check5_42x42_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check5_64x64_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check5_64x64_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Check5_86x86_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Check5_86x86_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Clip_All_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Clip_All_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Clip_All_small_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Clip_All_small_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Clip_End_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Clip_End_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Clip_End_small_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Clip_End_small_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Clip_Middle_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Clip_Middle_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Clip_Middle_small_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Clip_Middle_small_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Clip_Start_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Clip_Start_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Clip_Start_small_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Clip_Start_small_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating1_14x14_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating1_14x14_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating1_21x21_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating1_21x21_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating1_28x28_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating1_28x28_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating1_42x42_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating1_42x42_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating1_64x64_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating1_64x64_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating1_86x86_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating1_86x86_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating2_14x14_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating2_14x14_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating2_21x21_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating2_21x21_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating2_28x28_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating2_28x28_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating2_42x42_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating2_42x42_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating2_64x64_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating2_64x64_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating2_86x86_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating2_86x86_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating3_14x14_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating3_14x14_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating3_21x21_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating3_21x21_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating3_28x28_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating3_28x28_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating3_42x42_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating3_42x42_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating3_64x64_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating3_64x64_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating3_86x86_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating3_86x86_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating4_14x14_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating4_14x14_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating4_21x21_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating4_21x21_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating4_28x28_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating4_28x28_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating4_42x42_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating4_42x42_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating4_64x64_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating4_64x64_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating4_86x86_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating4_86x86_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating5_14x14_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating5_14x14_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating5_21x21_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating5_21x21_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating5_28x28_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating5_28x28_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating5_42x42_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating5_42x42_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating5_64x64_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating5_64x64_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Rating5_86x86_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Rating5_86x86_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_CIP_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_CIP_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_CIP_small_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_CIP_small_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_DPRAW_14x14_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_DPRAW_14x14_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_DPRAW_16x17_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_DPRAW_16x17_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_DPRAW_21x21_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_DPRAW_21x21_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_DPRAW_23x17_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_DPRAW_23x17_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_DPRAW_28x28_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_DPRAW_28x28_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_DPRAW_42x42_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_DPRAW_42x42_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_DPRAW_64x64_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_DPRAW_64x64_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_DPRAW_86x86_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_DPRAW_86x86_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_DPRAW_J_14x14_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_DPRAW_J_14x14_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_DPRAW_J_16x17_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_DPRAW_J_16x17_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_DPRAW_J_21x21_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_DPRAW_J_21x21_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_DPRAW_J_23x17_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_DPRAW_J_23x17_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_DPRAW_J_28x28_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_DPRAW_J_28x28_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_DPRAW_J_42x42_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_DPRAW_J_42x42_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_DPRAW_J_64x64_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_DPRAW_J_64x64_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_DPRAW_J_86x86_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_DPRAW_J_86x86_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_DPRAW_J_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_DPRAW_J_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_DPRAW_J_small_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_DPRAW_J_small_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_DPRAW_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_DPRAW_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_DPRAW_small_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_DPRAW_small_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_HEIF_14x14_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_HEIF_14x14_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_HEIF_16x17_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_HEIF_16x17_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_HEIF_21x21_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_HEIF_21x21_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_HEIF_23x17_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_HEIF_23x17_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_HEIF_28x28_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_HEIF_28x28_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_HEIF_42x42_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_HEIF_42x42_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_HEIF_64x64_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_HEIF_64x64_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_HEIF_86x86_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_HEIF_86x86_N", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Thum_Data_Type_HEIF_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Thum_Data_Type_HEIF_N", resourceCulture)));
            }
        }
    }
}
