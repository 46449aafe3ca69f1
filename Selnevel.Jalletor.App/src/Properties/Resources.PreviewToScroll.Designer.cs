namespace Selnevel.Jalletor.App.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        internal static System.Drawing.Bitmap Pre_Arrow_Center_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Arrow_Center_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Arrow_Center_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Arrow_Center_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Arrow_Center_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Arrow_Center_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_Arrow_Right_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Arrow_Right_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Arrow_Right_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Arrow_Right_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Arrow_Right_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Arrow_Right_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Arrow_Right_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Arrow_Right_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Arrow_Right_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Arrow_Right_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_Compare_2LR_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Compare_2LR_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Compare_2LR_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Compare_2LR_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Compare_2LR_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Compare_2LR_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Compare_2LR_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Compare_2LR_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Compare_2LR_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Compare_2LR_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Compare_2UD_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Compare_2UD_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Compare_2UD_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Compare_2UD_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Compare_2UD_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Compare_2UD_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Compare_2UD_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Compare_2UD_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Compare_2UD_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Compare_2UD_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_Compare_W2LR_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Compare_W2LR_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Compare_W2LR_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Compare_W2LR_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Compare_W2LR_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Compare_W2LR_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Compare_W2LR_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Compare_W2LR_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Compare_W2LR_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Compare_W2LR_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Compare_W2UD_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Compare_W2UD_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Compare_W2UD_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Compare_W2UD_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Compare_W2UD_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Compare_W2UD_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Compare_W2UD_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Compare_W2UD_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Compare_W2UD_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Compare_W2UD_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_Double_2LR_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Double_2LR_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Double_2LR_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Double_2LR_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Double_2LR_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Double_2LR_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Double_2LR_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Double_2LR_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Double_2LR_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Double_2LR_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Double_2UD_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Double_2UD_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Double_2UD_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Double_2UD_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Double_2UD_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Double_2UD_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Double_2UD_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Double_2UD_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Double_2UD_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Double_2UD_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_Fit_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Fit_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Fit_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Fit_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Fit_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Fit_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Fit_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Fit_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Fit_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Fit_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Grid_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Grid_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Grid_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Grid_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Grid_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Grid_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Grid_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Grid_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Grid_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Grid_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_HDR_N {
            get {
                object obj = ResourceManager.GetObject("Pre_HDR_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_HDR_warning_N {
            get {
                object obj = ResourceManager.GetObject("Pre_HDR_warning_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_Movie_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Movie_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_Pin_On_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Pin_On_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_Recipe_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Recipe_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Recipe_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Recipe_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Recipe_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Recipe_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Recipe_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Recipe_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Recipe_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Recipe_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_Select_Multi_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Select_Multi_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Select_Multi_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Select_Multi_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Select_Multi_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Select_Multi_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Select_Multi_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Select_Multi_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Select_Multi_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Select_Multi_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_Select_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Select_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_Select_Single_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Select_Single_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Select_Single_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Select_Single_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Select_Single_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Select_Single_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Select_Single_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Select_Single_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Select_Single_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Select_Single_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_Single_Edit_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Single_Edit_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Single_Edit_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Single_Edit_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Single_Edit_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Single_Edit_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Single_Edit_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Single_Edit_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Single_Edit_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Single_Edit_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_Single_Org_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Single_Org_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Single_Org_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Single_Org_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Single_Org_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Single_Org_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Single_Org_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Single_Org_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Single_Org_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Single_Org_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_Uneditable_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Uneditable_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_Zoom_100_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_100_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_100_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_100_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_100_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_100_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_100_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_100_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_100_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_100_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_Zoom_12_5_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_12_5_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_12_5_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_12_5_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_12_5_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_12_5_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_12_5_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_12_5_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_12_5_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_12_5_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_Zoom_200_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_200_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_200_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_200_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_200_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_200_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_200_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_200_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_200_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_200_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_Zoom_25_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_25_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_25_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_25_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_25_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_25_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_25_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_25_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_25_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_25_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_Zoom_300_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_300_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_300_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_300_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_300_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_300_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_300_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_300_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_300_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_300_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_Zoom_400_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_400_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_400_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_400_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_400_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_400_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_400_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_400_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_400_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_400_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_Zoom_50_C {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_50_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_50_D {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_50_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_50_N {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_50_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_50_R {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_50_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_Zoom_50_S {
            get {
                object obj = ResourceManager.GetObject("Pre_Zoom_50_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_ZoomIn_C {
            get {
                object obj = ResourceManager.GetObject("Pre_ZoomIn_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_ZoomIn_D {
            get {
                object obj = ResourceManager.GetObject("Pre_ZoomIn_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_ZoomIn_N {
            get {
                object obj = ResourceManager.GetObject("Pre_ZoomIn_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_ZoomIn_R {
            get {
                object obj = ResourceManager.GetObject("Pre_ZoomIn_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_ZoomIn_S {
            get {
                object obj = ResourceManager.GetObject("Pre_ZoomIn_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pre_ZoomOut_C {
            get {
                object obj = ResourceManager.GetObject("Pre_ZoomOut_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_ZoomOut_D {
            get {
                object obj = ResourceManager.GetObject("Pre_ZoomOut_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_ZoomOut_N {
            get {
                object obj = ResourceManager.GetObject("Pre_ZoomOut_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_ZoomOut_R {
            get {
                object obj = ResourceManager.GetObject("Pre_ZoomOut_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pre_ZoomOut_S {
            get {
                object obj = ResourceManager.GetObject("Pre_ZoomOut_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Preview_Overlay_Check1_N {
            get {
                object obj = ResourceManager.GetObject("Preview_Overlay_Check1_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Preview_Overlay_Check2_N {
            get {
                object obj = ResourceManager.GetObject("Preview_Overlay_Check2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Preview_Overlay_Check3_N {
            get {
                object obj = ResourceManager.GetObject("Preview_Overlay_Check3_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Preview_Overlay_Check4_N {
            get {
                object obj = ResourceManager.GetObject("Preview_Overlay_Check4_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Preview_Overlay_Check5_N {
            get {
                object obj = ResourceManager.GetObject("Preview_Overlay_Check5_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Preview_Overlay_Rating_On {
            get {
                object obj = ResourceManager.GetObject("Preview_Overlay_Rating_On", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RAWMovie_Backward_C {
            get {
                object obj = ResourceManager.GetObject("RAWMovie_Backward_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RAWMovie_Backward_D {
            get {
                object obj = ResourceManager.GetObject("RAWMovie_Backward_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RAWMovie_Backward_N {
            get {
                object obj = ResourceManager.GetObject("RAWMovie_Backward_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RAWMovie_Backward_R {
            get {
                object obj = ResourceManager.GetObject("RAWMovie_Backward_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RAWMovie_Forward_C {
            get {
                object obj = ResourceManager.GetObject("RAWMovie_Forward_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RAWMovie_Forward_D {
            get {
                object obj = ResourceManager.GetObject("RAWMovie_Forward_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RAWMovie_Forward_N {
            get {
                object obj = ResourceManager.GetObject("RAWMovie_Forward_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RAWMovie_Forward_R {
            get {
                object obj = ResourceManager.GetObject("RAWMovie_Forward_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Scroll_Bg_Bottom_C {
            get {
                object obj = ResourceManager.GetObject("Scroll_Bg_Bottom_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Bg_Bottom_D {
            get {
                object obj = ResourceManager.GetObject("Scroll_Bg_Bottom_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Bg_Bottom_N {
            get {
                object obj = ResourceManager.GetObject("Scroll_Bg_Bottom_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Bg_Bottom_R {
            get {
                object obj = ResourceManager.GetObject("Scroll_Bg_Bottom_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Scroll_Bg_Center_C {
            get {
                object obj = ResourceManager.GetObject("Scroll_Bg_Center_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Bg_Center_D {
            get {
                object obj = ResourceManager.GetObject("Scroll_Bg_Center_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Bg_Center_N {
            get {
                object obj = ResourceManager.GetObject("Scroll_Bg_Center_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Scroll_Bg_Center_R {
            get {
                object obj = ResourceManager.GetObject("Scroll_Bg_Center_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Scroll_Bg_Left_C {
            get {
                object obj = ResourceManager.GetObject("Scroll_Bg_Left_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
