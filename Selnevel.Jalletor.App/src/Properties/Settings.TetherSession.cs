/*
 * Declares the user-scoped bool setting recording whether the tether session dialog was last
 * closed with the current display folder chosen as the save destination; it defaults to true.
 */
namespace Selnevel.Jalletor.App.Properties {
    
    
    internal sealed partial class Settings {
        
        /// <summary>
        /// テザーセッションダイアログで保存先に「カレント表示フォルダ」を選んで閉じたか (次に開くときの初期選択)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool remoteShootingDlgIsCurrentFolderSelected {
            get {
                // The indexer key must match the property name, and the stored value unboxes to
                // bool.
                return ((bool)(this["remoteShootingDlgIsCurrentFolderSelected"]));
            }
            set {
                this["remoteShootingDlgIsCurrentFolderSelected"] = value;
            }
        }
    }
}
