/*
 * Hosts a palette detached from the main window in a borderless form that is kept out of the
 * taskbar, and saves and restores its placement as a FloatingWindow XML element. AddPalette puts
 * the palette at the origin, sizes the window to it when the autoSizePalette flag is on or the
 * client size is zero, and then docks it to fill the window. LoadParamXml sets the location, the
 * size and that flag from attributes, so it only affects AddPalette calls made after it.
 * SaveParamXml writes the same attributes back, and each hosted palette writes its own child
 * element inside.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.View.Palette;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// メインウィンドウから切り離したパレットを載せる枠のないウィンドウ(パレットが自分の見出しを持つ)。
    /// 配置は次の XML で保存・復元する(AutoSizePalette はパレットの大きさに合わせるか)。大きさは保存したときの dpi のままで、
    /// 読むときにパレットと同じく AutoScaleDimensions で今の dpi に合わせる。
    /// &lt;FloatingWindow Name="HistogramPaletteFloatingWindow" X="779" Y="279" Width="50" Height="50" AutoSizePalette="OverWrite" &gt;
    ///   &lt;Palette Name="HistogramPalette" ... /&gt;
    /// &lt;/FloatingWindow&gt;
    /// </summary>
    public class DAPFloatingWindow : DAPDialog
    {
        /// <summary>
        /// パレットの大きさにウィンドウを合わせる(保存値 "OverWrite")
        /// </summary>
        private const string AutoSizePaletteOverWrite = "OverWrite";

        /// <summary>
        /// Starts on for a new window. LoadParamXml turns it off unless the attribute reads
        /// "OverWrite". While it is on, AddPalette resizes the window to the palette and
        /// SaveParamXml writes the attribute.
        /// </summary>
        private bool autoSizePalette = true;

        public DAPFloatingWindow(DAPController mainController)
        {
            this.mainController = mainController;
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            // With KeyPreview on, the form receives key presses before the docked palette's
            // controls do.
            this.KeyPreview = true;
        }

        /// <summary>
        /// パレットを載せて浮いている状態か
        /// </summary>
        public bool IsFloating { get; set; }

        /// <summary>
        /// パレットを載せる(ウィンドウはパレットの大きさになる)
        /// </summary>
        public void AddPalette(DAPPalette palette)
        {
            // Layout is suspended so that adding, sizing and docking are laid out in one pass at
            // ResumeLayout.
            this.SuspendLayout();
            palette.Location = Point.Empty;
            this.Controls.Add(palette);
            // The palette's own Size must be read before Dock is set to Fill, because after that
            // the palette follows the window. A zero client size also takes the palette size, even
            // when the flag is off.
            if (this.autoSizePalette || this.ClientSize.IsEmpty)
            {
                this.ClientSize = palette.Size;
            }

            palette.Dock = DockStyle.Fill;
            this.ResumeLayout();
        }

        /// <summary>
        /// ウィンドウの高さを変える(幅はそのまま)
        /// </summary>
        public void ChangeWindowHeight(int height)
        {
            this.ClientSize = new Size(this.ClientSize.Width, height);
        }

        /// <summary>
        /// FloatingWindow 要素の属性から位置と大きさを読む。読めない属性は今の値のまま。
        /// </summary>
        public void LoadParamXml(XmlTextReader txtReader, SizeF dpi)
        {
            var name = txtReader.GetAttribute("Name");
            if (!string.IsNullOrEmpty(name))
            {
                this.Name = name;
            }

            // Each attribute is parsed on its own with the invariant culture. A missing or
            // non-numeric X keeps the current X but still applies a valid Y, and the same goes for
            // Width and Height.
            int x, y, width, height;
            var culture = CultureInfo.InvariantCulture;
            var location = this.Location;
            if (int.TryParse(txtReader.GetAttribute("X"), NumberStyles.Integer, culture, out x))
            {
                location.X = x;
            }

            if (int.TryParse(txtReader.GetAttribute("Y"), NumberStyles.Integer, culture, out y))
            {
                location.Y = y;
            }

            this.Location = location;

            // The saved dpi and the scale mode are set before the size is applied, and the
            // location is set before both.
            this.AutoScaleDimensions = dpi;
            this.AutoScaleMode = AutoScaleMode.Dpi;
            var size = this.ClientSize;
            if (int.TryParse(txtReader.GetAttribute("Width"), NumberStyles.Integer, culture, out width))
            {
                size.Width = width;
            }

            if (int.TryParse(txtReader.GetAttribute("Height"), NumberStyles.Integer, culture, out height))
            {
                size.Height = height;
            }

            this.ClientSize = size;
            // Any other value, including a missing attribute, turns auto-sizing off.
            this.autoSizePalette = txtReader.GetAttribute("AutoSizePalette") == AutoSizePaletteOverWrite;
        }

        /// <summary>
        /// FloatingWindow 要素として、位置・大きさと載せているパレットを書く
        /// </summary>
        public void SaveParamXml(XmlTextWriter txtWriter)
        {
            var culture = CultureInfo.InvariantCulture;
            txtWriter.WriteStartElement("FloatingWindow");
            txtWriter.WriteAttributeString("Name", this.Name);
            txtWriter.WriteAttributeString("X", this.Location.X.ToString(culture));
            txtWriter.WriteAttributeString("Y", this.Location.Y.ToString(culture));
            txtWriter.WriteAttributeString("Width", this.ClientSize.Width.ToString(culture));
            txtWriter.WriteAttributeString("Height", this.ClientSize.Height.ToString(culture));
            // The attribute is written only while the flag is on, which matches the load rule that
            // a missing attribute means off.
            if (this.autoSizePalette)
            {
                txtWriter.WriteAttributeString("AutoSizePalette", AutoSizePaletteOverWrite);
            }

            // Palettes are written as child elements before the end tag. Controls that are not
            // DAPPalette are skipped.
            foreach (var palette in this.Controls.OfType<DAPPalette>())
            {
                palette.SaveParamXml(txtWriter);
            }

            txtWriter.WriteEndElement();
        }
    }
}
