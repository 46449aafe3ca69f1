namespace Selnevel.Jalletor.App.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Header_Tab_Left_S {
            get {
                object obj = ResourceManager.GetObject("Header_Tab_Left_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Header_Tab_Right_C {
            get {
                object obj = ResourceManager.GetObject("Header_Tab_Right_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Header_Tab_Right_D {
            get {
                object obj = ResourceManager.GetObject("Header_Tab_Right_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Header_Tab_Right_N {
            get {
                object obj = ResourceManager.GetObject("Header_Tab_Right_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Header_Tab_Right_R {
            get {
                object obj = ResourceManager.GetObject("Header_Tab_Right_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Header_Tab_Right_S {
            get {
                object obj = ResourceManager.GetObject("Header_Tab_Right_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Backward_C {
            get {
                object obj = ResourceManager.GetObject("Movie_Backward_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Backward_D {
            get {
                object obj = ResourceManager.GetObject("Movie_Backward_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Backward_N {
            get {
                object obj = ResourceManager.GetObject("Movie_Backward_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Backward_R {
            get {
                object obj = ResourceManager.GetObject("Movie_Backward_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Backward_S {
            get {
                object obj = ResourceManager.GetObject("Movie_Backward_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Forward_C {
            get {
                object obj = ResourceManager.GetObject("Movie_Forward_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Forward_D {
            get {
                object obj = ResourceManager.GetObject("Movie_Forward_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Forward_N {
            get {
                object obj = ResourceManager.GetObject("Movie_Forward_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Forward_R {
            get {
                object obj = ResourceManager.GetObject("Movie_Forward_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Forward_S {
            get {
                object obj = ResourceManager.GetObject("Movie_Forward_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_LUT_C {
            get {
                object obj = ResourceManager.GetObject("Movie_LUT_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_LUT_D {
            get {
                object obj = ResourceManager.GetObject("Movie_LUT_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_LUT_N {
            get {
                object obj = ResourceManager.GetObject("Movie_LUT_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_LUT_R {
            get {
                object obj = ResourceManager.GetObject("Movie_LUT_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_LUT_S {
            get {
                object obj = ResourceManager.GetObject("Movie_LUT_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Mute_C {
            get {
                object obj = ResourceManager.GetObject("Movie_Mute_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Mute_D {
            get {
                object obj = ResourceManager.GetObject("Movie_Mute_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Mute_N {
            get {
                object obj = ResourceManager.GetObject("Movie_Mute_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Mute_R {
            get {
                object obj = ResourceManager.GetObject("Movie_Mute_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Mute_S {
            get {
                object obj = ResourceManager.GetObject("Movie_Mute_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Pause_C {
            get {
                object obj = ResourceManager.GetObject("Movie_Pause_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Pause_D {
            get {
                object obj = ResourceManager.GetObject("Movie_Pause_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Pause_N {
            get {
                object obj = ResourceManager.GetObject("Movie_Pause_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Pause_R {
            get {
                object obj = ResourceManager.GetObject("Movie_Pause_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Pause_S {
            get {
                object obj = ResourceManager.GetObject("Movie_Pause_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Play_C {
            get {
                object obj = ResourceManager.GetObject("Movie_Play_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Play_D {
            get {
                object obj = ResourceManager.GetObject("Movie_Play_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Play_N {
            get {
                object obj = ResourceManager.GetObject("Movie_Play_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Play_R {
            get {
                object obj = ResourceManager.GetObject("Movie_Play_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Play_S {
            get {
                object obj = ResourceManager.GetObject("Movie_Play_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Save_C {
            get {
                object obj = ResourceManager.GetObject("Movie_Save_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Save_D {
            get {
                object obj = ResourceManager.GetObject("Movie_Save_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Save_N {
            get {
                object obj = ResourceManager.GetObject("Movie_Save_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Save_R {
            get {
                object obj = ResourceManager.GetObject("Movie_Save_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Save_S {
            get {
                object obj = ResourceManager.GetObject("Movie_Save_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Sound_C {
            get {
                object obj = ResourceManager.GetObject("Movie_Sound_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Sound_D {
            get {
                object obj = ResourceManager.GetObject("Movie_Sound_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Sound_N {
            get {
                object obj = ResourceManager.GetObject("Movie_Sound_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Sound_R {
            get {
                object obj = ResourceManager.GetObject("Movie_Sound_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Movie_Sound_S {
            get {
                object obj = ResourceManager.GetObject("Movie_Sound_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Arrow_Close_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Arrow_Close_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Arrow_Close_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Arrow_Close_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Arrow_Close_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Arrow_Close_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Arrow_Close_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Arrow_Close_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Arrow_Close_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Arrow_Close_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Arrow_Open_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Arrow_Open_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Arrow_Open_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Arrow_Open_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Arrow_Open_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Arrow_Open_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Arrow_Open_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Arrow_Open_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Arrow_Open_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Arrow_Open_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_20_Center_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_20_Center_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_20_Center_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_20_Center_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_20_Center_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_20_Center_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_20_Center_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_20_Center_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_20_Center_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_20_Center_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_20_Left_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_20_Left_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_20_Left_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_20_Left_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_20_Left_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_20_Left_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_20_Left_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_20_Left_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_20_Left_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_20_Left_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_20_Right_Arrow_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_20_Right_Arrow_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_20_Right_Arrow_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_20_Right_Arrow_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_20_Right_Arrow_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_20_Right_Arrow_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_20_Right_Arrow_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_20_Right_Arrow_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_20_Right_Arrow_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_20_Right_Arrow_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_20_Right_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_20_Right_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_20_Right_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_20_Right_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_20_Right_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_20_Right_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_20_Right_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_20_Right_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_20_Right_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_20_Right_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_24_Center_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_24_Center_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_24_Center_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_24_Center_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_24_Center_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_24_Center_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_24_Center_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_24_Center_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_24_Center_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_24_Center_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_24_Left_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_24_Left_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_24_Left_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_24_Left_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_24_Left_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_24_Left_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_24_Left_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_24_Left_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_24_Left_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_24_Left_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_24_Right_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_24_Right_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_24_Right_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_24_Right_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_24_Right_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_24_Right_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_24_Right_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_24_Right_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Button_24_Right_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Button_24_Right_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Camera_Alignment_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Camera_Alignment_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Camera_Alignment_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Camera_Alignment_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Camera_Alignment_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Camera_Alignment_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Camera_Alignment_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Camera_Alignment_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Camera_Alignment_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Camera_Alignment_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Camera_CW_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Camera_CW_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Camera_CW_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Camera_CW_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Camera_CW_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Camera_CW_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Camera_CW_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Camera_CW_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Camera_CW_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Camera_CW_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Camera_Release_C {
            get {
                object obj = ResourceManager.GetObject("Palette_Camera_Release_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Camera_Release_D {
            get {
                object obj = ResourceManager.GetObject("Palette_Camera_Release_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Camera_Release_N {
            get {
                object obj = ResourceManager.GetObject("Palette_Camera_Release_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Camera_Release_R {
            get {
                object obj = ResourceManager.GetObject("Palette_Camera_Release_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Camera_Release_S {
            get {
                object obj = ResourceManager.GetObject("Palette_Camera_Release_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Float_Doc {
            get {
                object obj = ResourceManager.GetObject("Palette_Float_Doc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Float_Float {
            get {
                object obj = ResourceManager.GetObject("Palette_Float_Float", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Graph_Level_Bottom {
            get {
                object obj = ResourceManager.GetObject("Palette_Graph_Level_Bottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Graph_Level_Left {
            get {
                object obj = ResourceManager.GetObject("Palette_Graph_Level_Left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Graph_Level_Right {
            get {
                object obj = ResourceManager.GetObject("Palette_Graph_Level_Right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Graph_Level_Top {
            get {
                object obj = ResourceManager.GetObject("Palette_Graph_Level_Top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_Default_Center_C {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_Default_Center_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_Default_Center_D {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_Default_Center_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_Default_Center_N {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_Default_Center_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_Default_Center_R {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_Default_Center_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_Default_Center_S {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_Default_Center_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_Default_Left_C {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_Default_Left_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_Default_Left_D {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_Default_Left_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_Default_Left_N {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_Default_Left_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_Default_Left_R {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_Default_Left_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_Default_Left_S {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_Default_Left_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_Default_Right_C {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_Default_Right_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_Default_Right_D {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_Default_Right_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_Default_Right_N {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_Default_Right_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_Default_Right_R {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_Default_Right_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_Default_Right_S {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_Default_Right_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_First_Left_C {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_First_Left_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_First_Left_D {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_First_Left_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_First_Left_N {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_First_Left_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_First_Left_R {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_First_Left_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_First_Left_S {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_First_Left_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_Last_Right_C {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_Last_Right_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_Last_Right_D {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_Last_Right_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_Last_Right_N {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_Last_Right_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_Last_Right_R {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_Last_Right_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_20_Last_Right_S {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_20_Last_Right_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_24_Default_Center_C {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_Default_Center_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_24_Default_Center_D {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_Default_Center_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_24_Default_Center_N {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_Default_Center_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_24_Default_Center_R {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_Default_Center_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_24_Default_Center_S {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_Default_Center_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_24_Default_Left_C {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_Default_Left_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_GroupButton_24_Default_Left_D {
            get {
                object obj = ResourceManager.GetObject("Palette_GroupButton_24_Default_Left_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
