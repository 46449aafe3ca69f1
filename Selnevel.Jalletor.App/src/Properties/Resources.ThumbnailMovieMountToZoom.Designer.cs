namespace Selnevel.Jalletor.App.Properties {
    using Selnevel.Jalletor.App.Properties;
    
    
    internal partial class Resources {

        internal static global::System.Drawing.Bitmap Thum_MovieMount_3_V_uni_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_MovieMount_3_V_uni_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_MovieMount_4_H_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_MovieMount_4_H_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_MovieMount_4_H_uni_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_MovieMount_4_H_uni_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_MovieMount_4_V_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_MovieMount_4_V_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_MovieMount_4_V_uni_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_MovieMount_4_V_uni_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_MovieMount_5_H_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_MovieMount_5_H_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_MovieMount_5_H_uni_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_MovieMount_5_H_uni_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_MovieMount_5_V_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_MovieMount_5_V_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_MovieMount_5_V_uni_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_MovieMount_5_V_uni_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_MovieMount_6_H_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_MovieMount_6_H_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_MovieMount_6_H_uni_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_MovieMount_6_H_uni_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_MovieMount_6_V_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_MovieMount_6_V_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_MovieMount_6_V_uni_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_MovieMount_6_V_uni_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_NoFrame_C {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_NoFrame_C", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_NoFrame_D {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_NoFrame_D", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_NoFrame_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_NoFrame_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_NoFrame_R {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_NoFrame_R", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_NoFrame_S {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_NoFrame_S", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Option_C {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Option_C", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Option_D {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Option_D", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Option_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Option_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Option_R {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Option_R", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Option_S {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Option_S", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Pin_On_14x14_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Pin_On_14x14_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Pin_On_21x21_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Pin_On_21x21_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Pin_On_28x28_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Pin_On_28x28_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Pin_On_42x42_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Pin_On_42x42_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Pin_On_64x64_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Pin_On_64x64_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Pin_On_86x86_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Pin_On_86x86_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Pin_On_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Pin_On_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Pin_On_small_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Pin_On_small_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Preview_14x14_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Preview_14x14_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Preview_21x21_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Preview_21x21_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Preview_28x28_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Preview_28x28_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Preview_42x42_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Preview_42x42_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Preview_64x64_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Preview_64x64_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Preview_86x86_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Preview_86x86_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Rating_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Rating_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Rating_Small_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Rating_Small_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_RatingReject_14x14_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_RatingReject_14x14_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_RatingReject_21x21_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_RatingReject_21x21_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_RatingReject_28x28_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_RatingReject_28x28_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_RatingReject_42x42_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_RatingReject_42x42_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_RatingReject_64x64_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_RatingReject_64x64_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_RatingReject_86x86_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_RatingReject_86x86_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_RAWBurst_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_RAWBurst_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_RAWBurst_small_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_RAWBurst_small_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_RawMovie_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_RawMovie_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_RawMovie_Small_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_RawMovie_Small_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Recipe_14x14_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Recipe_14x14_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Recipe_21x21_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Recipe_21x21_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Recipe_28x28_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Recipe_28x28_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Recipe_42x42_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Recipe_42x42_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Recipe_64x64_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Recipe_64x64_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Recipe_86x86_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Recipe_86x86_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Recipe_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Recipe_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Recipe_small_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Recipe_small_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_RJ_C {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_RJ_C", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_RJ_D {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_RJ_D", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_RJ_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_RJ_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_RJ_R {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_RJ_R", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_RJ_S {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_RJ_S", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Select_14x14_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Select_14x14_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Select_21x21_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Select_21x21_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Select_28x28_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Select_28x28_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Select_42x42_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Select_42x42_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Select_64x64_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Select_64x64_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Select_86x86_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Select_86x86_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Select_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Select_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Select_small_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Select_small_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_SelectAll_C {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_SelectAll_C", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_SelectAll_D {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_SelectAll_D", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_SelectAll_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_SelectAll_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_SelectAll_R {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_SelectAll_R", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_SelectAll_S {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_SelectAll_S", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_SP_14x14_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_SP_14x14_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_SP_21x21_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_SP_21x21_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_SP_28x28_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_SP_28x28_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_SP_42x42_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_SP_42x42_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_SP_64x64_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_SP_64x64_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_SP_86x86_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_SP_86x86_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_SP_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_SP_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_SP_small_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_SP_small_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Table_C {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Table_C", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Table_D {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Table_D", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Table_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Table_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Table_R {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Table_R", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Table_S {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Table_S", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Uneditable_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Uneditable_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_Uneditable_Small_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_Uneditable_Small_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_UnselectAll_C {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_UnselectAll_C", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_UnselectAll_D {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_UnselectAll_D", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_UnselectAll_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_UnselectAll_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_UnselectAll_R {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_UnselectAll_R", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_UnselectAll_S {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_UnselectAll_S", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_ZoomIn_C {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_ZoomIn_C", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_ZoomIn_D {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_ZoomIn_D", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_ZoomIn_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_ZoomIn_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_ZoomIn_R {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_ZoomIn_R", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_ZoomIn_S {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_ZoomIn_S", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_ZoomOut_C {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_ZoomOut_C", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_ZoomOut_D {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_ZoomOut_D", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_ZoomOut_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_ZoomOut_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_ZoomOut_R {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_ZoomOut_R", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap Thum_ZoomOut_S {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("Thum_ZoomOut_S", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap View_Thumbnail2_C {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("View_Thumbnail2_C", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap View_Thumbnail2_D {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("View_Thumbnail2_D", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap View_Thumbnail2_N {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("View_Thumbnail2_N", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap View_Thumbnail2_R {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("View_Thumbnail2_R", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap View_Thumbnail2_S {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("View_Thumbnail2_S", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_Cloud_01 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_Cloud_01", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_Cloud_02 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_Cloud_02", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_Cloud_03 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_Cloud_03", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_Cloud_04 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_Cloud_04", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_Cloud_05 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_Cloud_05", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_Cloud_06 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_Cloud_06", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_Cloud_07 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_Cloud_07", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_Cloud_08 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_Cloud_08", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_Cloud_09 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_Cloud_09", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_Cloud_10 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_Cloud_10", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_Cloud_11 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_Cloud_11", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_Cloud_12 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_Cloud_12", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_Cloud_13 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_Cloud_13", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_Cloud_14 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_Cloud_14", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_Cloud_15 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_Cloud_15", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_Cloud_16 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_Cloud_16", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_01 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_CURSOR_01", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_02 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_CURSOR_02", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_03 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_CURSOR_03", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_04 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_CURSOR_04", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_05 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_CURSOR_05", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_06 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_CURSOR_06", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_07 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_CURSOR_07", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_08 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_CURSOR_08", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_09 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_CURSOR_09", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_10 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_CURSOR_10", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_11 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_CURSOR_11", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_12 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_CURSOR_12", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_13 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_CURSOR_13", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_14 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_CURSOR_14", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_15 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_CURSOR_15", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_16 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_CURSOR_16", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_Small_01 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_CURSOR_Small_01", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_Small_02 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_CURSOR_Small_02", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_Small_03 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_CURSOR_Small_03", resourceCulture));
            }
        }
        
        internal static global::System.Drawing.Bitmap WAIT_CURSOR_Small_04 {
            get {
                return (global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject("WAIT_CURSOR_Small_04", resourceCulture));
            }
        }
    }
}
