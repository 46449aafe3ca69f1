namespace Selnevel.Jalletor.App.Properties {
    
    
    internal sealed partial class Settings {
        
        /// <summary>
        /// 保存の前に、まだ既定値のままの設定も値として持たせる。
        /// Mono の設定プロバイダは既定値のままの設定を空の値で書き出し、次に読むと空文字列になる
        /// (ツールバーの追加ボタンの XML などが読めなくなる) ので、保存するときは全項目を今の値で置き直す。
        /// </summary>
        public Settings() {
            this.SettingsSaving += (sender, e) => {
                foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                    this[property.Name] = this[property.Name];
                }
            };
        }
    }
}
