namespace Selnevel.Jalletor.Dcf.Utility.SubAppSettings
{
    /// <summary>
    /// Window settings of the RAW movie tool: bounds, state, the preview ratio and the viewing LUT.
    /// </summary>
    public class DCFRawMovieToolSettings : DCFSubAppSettings
    {
        protected override string FileName
        {
            get { return "RawMovieToolSettings.txt"; }
        }

        /// <summary>
        /// The preview ratio as its JalletorPreviewRatio number; 0 (fit) until one is saved.
        /// </summary>
        public int SelectedPreviewRatio
        {
            get { return this.GetInt("SelectedPreviewRatio", 0); }
            set { this.SetInt("SelectedPreviewRatio", value); }
        }

        public bool IsUseViewingLUT
        {
            get { return this.GetBool("IsUseViewingLUT", false); }
            set { this.SetBool("IsUseViewingLUT", value); }
        }
    }
}
