using System.Configuration;

namespace Selnevel.Jalletor.App.Properties {
    
    
    /// <summary>
    /// Three things Mono's settings provider does to string settings, put right here (on .NET neither
    /// condition arises and nothing changes): it reads a default that holds XML markup as the
    /// markup's inner text ("" for ToolBarAddButtons' empty button list, which the tool bar can't
    /// parse), and it saves a setting never read or set (no serialized form yet) as an empty value,
    /// so the next start reads "" instead of the default; and it saves the default of a collection
    /// changed in place after it was read from its default.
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
                // A collection or structure changed in place is still its default to Mono, which would save the default: set it again.
                if (value.PropertyValue != null && !(value.PropertyValue is string) && !value.Property.PropertyType.IsPrimitive) {
                    this[value.Name] = value.PropertyValue;
                }
                if (value.SerializedValue == null && value.Property.DefaultValue is string text) {
                    value.SerializedValue = text;
                }
            }
            base.Save();
        }
    }
}
