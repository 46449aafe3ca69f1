using System;
using System.Drawing;
using System.Globalization;
using System.Xml.Serialization;

namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// UI フォント。設定ファイル (UIFonts/UIFont) で言語ごとに UI のフォントを指定でき、
	/// その言語で動くときはそれが既定の UI フォントになる。
	/// </summary>
	public class JALLETORFont
	{
		/// <summary>既定の UI フォント (指定がなければシステムのメッセージボックスのフォント)</summary>
		private static Font defaultUIFont;

		/// <summary>対象の言語 (例 "ja-JP"、"ja"。空ならすべての言語)</summary>
		[XmlAttribute("Culture")]
		public string Culture { get; set; }

		/// <summary>フォントファミリー名</summary>
		[XmlAttribute("Name")]
		public string Name { get; set; }

		/// <summary>大きさ (ポイント)。0 以下なら既定の大きさ</summary>
		[XmlAttribute("Size")]
		public float Size { get; set; }

		/// <summary>既定の UI フォント</summary>
		public static Font DefaultUIFont
		{
			get
			{
				if (defaultUIFont == null)
				{
					// The font is resolved once and cached. SetDefaultUIFont may later replace it
					// with a configured font.
					defaultUIFont = SystemFonts.MessageBoxFont ?? SystemFonts.DefaultFont;
				}
				return defaultUIFont;
			}
		}

		/// <summary>設定ファイルで指定したフォントを使っているか</summary>
		public static bool IsUserFont { get; private set; }

		/// <summary>
		/// 設定ファイルの UI フォントのうち、今の UI の言語に合うもの (言語と地域が合うもの、次に言語が合うもの、
		/// 次に言語の指定がないもの) を既定の UI フォントにする。合うものがなければシステムのフォントのまま。
		/// </summary>
		public static void SetDefaultUIFont(JALLETORFont[] fonts)
		{
			JALLETORFont selected = Select(fonts, CultureInfo.CurrentUICulture);
			if (selected == null)
			{
				return;
			}
			Font baseFont = DefaultUIFont;
			// A size of zero or less keeps the point size of the current default font, so only the
			// family changes.
			float size = selected.Size > 0f ? selected.Size : baseFont.SizeInPoints;
			Font font = new Font(selected.Name, size, FontStyle.Regular, GraphicsUnit.Point);
			// インストールされていない名前は別のファミリーに置き換わる: そのときは使わない
			if (!string.Equals(font.Name, selected.Name, StringComparison.OrdinalIgnoreCase))
			{
				font.Dispose();
				return;
			}
			defaultUIFont = font;
			IsUserFont = true;
		}

		private static JALLETORFont Select(JALLETORFont[] fonts, CultureInfo culture)
		{
			if (fonts == null)
			{
				return null;
			}
			JALLETORFont language = null;
			JALLETORFont any = null;
			foreach (JALLETORFont font in fonts)
			{
				// Entries without a family name are ignored even when their culture would match.
				if (font == null || string.IsNullOrEmpty(font.Name))
				{
					continue;
				}
				// An exact culture match returns at once. The others keep only their first entry,
				// so for ja-JP the order of preference is "ja-JP", then "ja", then an entry with
				// no culture.
				if (string.IsNullOrEmpty(font.Culture))
				{
					any = any ?? font;
				}
				else if (string.Equals(font.Culture, culture.Name, StringComparison.OrdinalIgnoreCase))
				{
					return font;
				}
				else if (string.Equals(font.Culture, culture.TwoLetterISOLanguageName, StringComparison.OrdinalIgnoreCase))
				{
					language = language ?? font;
				}
			}
			return language ?? any;
		}
	}
}
