namespace RAWBurstModeTool.Properties {
    /// <summary>
    ///   Provides strongly typed access to resources within the assembly.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("RAWBurstModeTool.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type byte[].
        /// </summary>
        internal static byte[] CUR_MOVE_IMAGE {
            get {
                object obj = ResourceManager.GetObject("CUR_MOVE_IMAGE", resourceCulture);
                return ((byte[])(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RawBurst_Backward_N {
            get {
                object obj = ResourceManager.GetObject("RawBurst_Backward_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RawBurst_Forward_N {
            get {
                object obj = ResourceManager.GetObject("RawBurst_Forward_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RawBurst_MoveToRepImage_N {
            get {
                object obj = ResourceManager.GetObject("RawBurst_MoveToRepImage_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RawBurst_Pre_100_N {
            get {
                object obj = ResourceManager.GetObject("RawBurst_Pre_100_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RawBurst_Pre_Fit_N {
            get {
                object obj = ResourceManager.GetObject("RawBurst_Pre_Fit_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RawBurst_RepImage_N {
            get {
                object obj = ResourceManager.GetObject("RawBurst_RepImage_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RawBurst_Reset_N {
            get {
                object obj = ResourceManager.GetObject("RawBurst_Reset_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RawBurst_Save_OneOfRAW_N {
            get {
                object obj = ResourceManager.GetObject("RawBurst_Save_OneOfRAW_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RawBurst_Save_RangeOfRAW_N {
            get {
                object obj = ResourceManager.GetObject("RawBurst_Save_RangeOfRAW_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RawBurst_Save_RangeToSeparateRaw_N {
            get {
                object obj = ResourceManager.GetObject("RawBurst_Save_RangeToSeparateRaw_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RawBurst_Select_In_N {
            get {
                object obj = ResourceManager.GetObject("RawBurst_Select_In_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RawBurst_Select_Out_N {
            get {
                object obj = ResourceManager.GetObject("RawBurst_Select_Out_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RawBurst_SliderLabel_In_N {
            get {
                object obj = ResourceManager.GetObject("RawBurst_SliderLabel_In_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RawBurst_SliderLabel_Out_N {
            get {
                object obj = ResourceManager.GetObject("RawBurst_SliderLabel_Out_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RawBurst_SliderLabel_RepImage_N {
            get {
                object obj = ResourceManager.GetObject("RawBurst_SliderLabel_RepImage_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_01 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_02 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_03 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_04 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_05 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_06 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_06", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_07 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_07", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_08 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_08", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_09 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_09", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_10 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_11 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_12 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_13 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_14 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_15 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_16 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_Small_01 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_Small_02 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_Small_03 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_Small_04 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_Small_05 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_Small_06 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_06", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_Small_07 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_07", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_Small_08 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_08", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_Small_09 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_09", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_Small_10 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_Small_11 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_Small_12 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_Small_13 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_Small_14 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_Small_15 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WAIT_CURSOR_Small_16 {
            get {
                object obj = ResourceManager.GetObject("WAIT_CURSOR_Small_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
