// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) HDR PQ composite tool script. It is written in
// the XML that the HDR PQ composite batch (DSFHDRPQCompositeBatchProcess) reads: one Group with the
// source images and the destination the tool sets, the save and colour settings as attributes of the
// root. SaveJpegQuality holds the encoder quality (0-100): the App's quality 1-10 times 10.
//
//   <HDRPQCompositeScript SaveJpegQuality="80" SaveImageResolution="350" ...>
//     <Group DstFilePath="C:\out\a.jpg"><Source>C:\in\a.jpg</Source>...</Group>
//   </HDRPQCompositeScript>
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.Dsf.Composite
{
	/// <summary>
	/// HDR PQ合成ツールのスクリプト
	/// </summary>
	public partial class DSFHDRPQCompositeScript : IDisposable
	{
		private readonly XElement root;

		private DSFHDRPQCompositeScript(XElement root)
		{
			this.root = root;
		}

		private XElement Group => root.Element("Group");

		/// <summary>
		/// 素材画像から新しいスクリプトを作る
		/// </summary>
		public static uint Create(DSFImage[] images, out DSFHDRPQCompositeScript script)
		{
			script = null;
			if (images == null || images.Length == 0 || images.Any(i => i == null))
			{
				return ERROR_PARAMETER;
			}
			var group = new XElement("Group", new XAttribute("DstFilePath", string.Empty));
			foreach (DSFImage image in images)
			{
				group.Add(new XElement("Source", image.FullName));
			}
			script = new DSFHDRPQCompositeScript(new XElement("HDRPQCompositeScript", group));
			return OK;
		}

		/// <summary>
		/// スクリプトファイルを読み込む
		/// </summary>
		public static uint Create(string scriptPath, out DSFHDRPQCompositeScript script)
		{
			script = null;
			if (string.IsNullOrEmpty(scriptPath) || !File.Exists(scriptPath))
			{
				return ERROR_FILE_IO;
			}
			XElement root;
			try
			{
				root = XDocument.Load(scriptPath).Root;
			}
			catch (XmlException)
			{
				return ERROR_FILE_FORMAT;
			}
			catch (Exception)
			{
				return ERROR_FILE_IO;
			}
			if (root == null || root.Name != "HDRPQCompositeScript" || root.Element("Group") == null)
			{
				return ERROR_FILE_FORMAT;
			}
			script = new DSFHDRPQCompositeScript(root);
			return OK;
		}

		public uint SaveScriptFile(string scriptPath, JalletorFileCreateDisposition disposition)
		{
			if (string.IsNullOrEmpty(scriptPath))
			{
				return ERROR_PARAMETER;
			}
			if (disposition == JalletorFileCreateDisposition.CreateNew && File.Exists(scriptPath))
			{
				return ERROR_FILE_EXISTS;
			}
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(scriptPath)));
				new XDocument(root).Save(scriptPath);
			}
			catch (Exception)
			{
				return ERROR_FILE_IO;
			}
			return OK;
		}

		private uint Set(string name, object value)
		{
			if (value == null)
			{
				return ERROR_PARAMETER;
			}
			root.SetAttributeValue(name, Convert.ToString(value, CultureInfo.InvariantCulture));
			return OK;
		}

		private uint Get(string name, out int value)
		{
			value = 0;
			string text = (string)root.Attribute(name);
			if (text == null)
			{
				return ERROR_PARAMETER;
			}
			return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? OK : ERROR_FILE_FORMAT;
		}

		private uint Get(string name, out bool value)
		{
			uint result = Get(name, out int number);
			value = number != 0;
			return result;
		}

		/// <summary>JPEG 画質 (1-10)</summary>
		public uint SetSaveJpegQuality(int quality) => (quality < 1 || 10 < quality) ? ERROR_PARAMETER : Set("SaveJpegQuality", quality * 10);
		public uint GetSaveJpegQuality(out int quality)
		{
			uint result = Get("SaveJpegQuality", out int encoderQuality);
			quality = Math.Max(1, Math.Min(10, (encoderQuality + 5) / 10));
			return result;
		}
		/// <summary>出力解像度 (dpi)</summary>
		public uint SetSaveImageResolution(int resolution) => resolution <= 0 ? ERROR_PARAMETER : Set("SaveImageResolution", resolution);
		public uint GetSaveImageResolution(out int resolution) => Get("SaveImageResolution", out resolution);
		public uint SetSaveWithICCProfile(bool withICCProfile) => Set("SaveWithICCProfile", withICCProfile ? 1 : 0);
		public uint GetSaveWithICCProfile(out bool withICCProfile) => Get("SaveWithICCProfile", out withICCProfile);
		public uint SetSaveWithFixedAspect(bool fixedAspect) => Set("SaveWithFixedAspect", fixedAspect ? 1 : 0);
		public uint GetSaveWithFixedAspect(out bool fixedAspect) => Get("SaveWithFixedAspect", out fixedAspect);
		public uint SetSaveOutputFolder(string folder) => Set("SaveOutputFolder", folder ?? string.Empty);
		public uint SetSaveOutputType(JalletorSaveOutputType outputType) => Set("SaveOutputType", (int)outputType);
		public uint GetSaveOutputType(out JalletorSaveOutputType outputType)
		{
			uint result = Get("SaveOutputType", out int number);
			outputType = (JalletorSaveOutputType)number;
			return result;
		}
		public uint SetSaveImageSizeUnit(JalletorSaveImageSizeUnit unit) => Set("SaveImageSizeUnit", (int)unit);
		public uint SetSelectedPrintProfilePath(string path) => Set("SelectedPrintProfilePath", path ?? string.Empty);
		public uint SetRenderingIntentOfPrintPrfile(JalletorRenderingIntent intent) => Set("RenderingIntentOfPrintProfile", (int)intent);
		public uint SetSelectedCMYKProfilePath(string path) => Set("SelectedCMYKProfilePath", path ?? string.Empty);
		public uint SetRenderingIntentOfCMYKPrfile(JalletorRenderingIntent intent) => Set("RenderingIntentOfCMYKProfile", (int)intent);
		public uint SetSelectedMonitorProfilePath(string path) => Set("SelectedMonitorProfilePath", path ?? string.Empty);
		public uint SetPrintProofMode(JalletorPrintProofMode mode) => Set("PrintProofMode", (int)mode);
		/// <summary>自動位置合わせ</summary>
		public uint SetbAutoAlign(bool autoAlign) => Set("AutoAlign", autoAlign ? 1 : 0);

		/// <summary>合成結果の保存先 (ツールが設定する)</summary>
		public uint SetDstFilePath(string path)
		{
			Group.SetAttributeValue("DstFilePath", path ?? string.Empty);
			return OK;
		}

		public uint GetDstFilePath(out string path)
		{
			path = (string)Group.Attribute("DstFilePath") ?? string.Empty;
			return OK;
		}

		public void Dispose()
		{
			root.RemoveAll();
		}
	}
}
