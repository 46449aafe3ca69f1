namespace Selnevel.Jalletor.Dcf.Utility.SubAppSettings
{
    /// <summary>
    /// Window settings of the RAW movie batch: bounds, state, the error log and auto-close choices.
    /// </summary>
    public class DCFRawMovieBatchSettings : DCFSubAppSettings
    {
        protected override string FileName
        {
            get { return "RawMovieBatchSettings.txt"; }
        }

        public bool ErrorLogVisible
        {
            get { return this.GetBool("ErrorLogVisible", false); }
            set { this.SetBool("ErrorLogVisible", value); }
        }

        public bool AutoCloseWhenNoError
        {
            get { return this.GetBool("AutoCloseWhenNoError", false); }
            set { this.SetBool("AutoCloseWhenNoError", value); }
        }
    }
}
