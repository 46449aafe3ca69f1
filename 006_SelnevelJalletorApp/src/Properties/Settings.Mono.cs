using System.Configuration;

namespace Selnevel.Jalletor.App.Properties {
    
    
    /// <summary>
    /// Two things Mono's settings provider does to string settings, put right here (on .NET neither
    /// condition arises and nothing changes): it reads a default that holds XML markup as the
    /// markup's inner text ("" for ToolBarAddButtons' empty button list, which the tool bar can't
    /// parse), and it saves a setting never read or set (no serialized form yet) as an empty value,
    /// so the next start reads "" instead of the default.
    /// </summary>
    internal sealed partial class Settings {

        public Settings() {
            this.SettingsLoaded += (sender, e) => {
                foreach (SettingsPropertyValue value in this.PropertyValues) {
                    if (value.Property.DefaultValue is string text && text.StartsWith("<") && "".Equals(value.SerializedValue)) {
                        value.SerializedValue = text;
                    }
                }
            };
        }

        public override void Save() {
            foreach (SettingsPropertyValue value in this.PropertyValues) {
                if (value.SerializedValue == null && value.Property.DefaultValue is string text) {
                    value.SerializedValue = text;
                }
            }
            base.Save();
        }
    }
}
