// Stand-in for the RAW development engine's RAW burst mode tool script: the file through which the
// App hands a RAW burst and its settings to RAWBurstModeTool, and the tool hands back the chosen
// range and representative frame. The stand-in's script is a small XML file (see README).
using System;
using System.IO;
using System.Xml.Linq;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.RawBurstMode;

namespace Selnevel.Jalletor.Dsf.Composite
{
	public class DSFRBMToolScript : IDisposable
	{
		private const string RootName = "RBMToolScript";

		private string filePath = string.Empty;
		private string saveOutputFolder = string.Empty;
		private bool previewScaleSwitchingSingleClick = true;
		private bool isTooltipEnabled = true;
		private string printProfilePath = string.Empty;
		private int printRenderingIntent;
		private string cmykProfilePath = string.Empty;
		private int cmykRenderingIntent;
		private string monitorProfilePath = string.Empty;
		private int printProofMode;
		private bool hasRawBurstModeInfo;
		private JalletorRawBurstModeInfo rawBurstModeInfo;
		private bool isRawBurstModeInfoUpdated;

		private DSFRBMToolScript()
		{
		}

		/// <summary>
		/// Reads a script file. A missing or unreadable file gives an error and no script.
		/// </summary>
		public static uint Create(string scriptPath, out DSFRBMToolScript script)
		{
			script = null;
			if (string.IsNullOrEmpty(scriptPath) || !File.Exists(scriptPath))
			{
				return DPPMWare.JALLETOR_ERROR_FILE_NOT_FOUND;
			}

			try
			{
				XElement root = XDocument.Load(scriptPath).Root;
				if (root == null || root.Name != RootName || string.IsNullOrEmpty((string)root.Element("FilePath")))
				{
					return DPPMWare.JALLETOR_ERROR_FILE_READ;
				}

				DSFRBMToolScript read = new DSFRBMToolScript();
				read.filePath = (string)root.Element("FilePath");
				read.saveOutputFolder = (string)root.Element("SaveOutputFolder") ?? string.Empty;
				read.previewScaleSwitchingSingleClick = (bool?)root.Element("PreviewScaleSwitchingSingleClick") ?? true;
				read.isTooltipEnabled = (bool?)root.Element("TooltipEnabled") ?? true;
				read.printProfilePath = (string)root.Element("PrintProfilePath") ?? string.Empty;
				read.printRenderingIntent = (int?)root.Element("PrintRenderingIntent") ?? 0;
				read.cmykProfilePath = (string)root.Element("CMYKProfilePath") ?? string.Empty;
				read.cmykRenderingIntent = (int?)root.Element("CMYKRenderingIntent") ?? 0;
				read.monitorProfilePath = (string)root.Element("MonitorProfilePath") ?? string.Empty;
				read.printProofMode = (int?)root.Element("PrintProofMode") ?? 0;

				XElement info = root.Element("RawBurstMode");
				if (info != null)
				{
					read.hasRawBurstModeInfo = true;
					read.rawBurstModeInfo = new JalletorRawBurstModeInfo
					{
						frameCount = (uint)info.Attribute("frameCount"),
						startIndex = (uint)info.Attribute("startIndex"),
						endIndex = (uint)info.Attribute("endIndex"),
						currentIndex = (uint)info.Attribute("currentIndex"),
					};
					read.isRawBurstModeInfoUpdated = (bool?)info.Attribute("updated") ?? false;
				}
				script = read;
				return DPPMWare.JALLETOR_ERROR_NONE;
			}
			catch (Exception)
			{
				return DPPMWare.JALLETOR_ERROR_FILE_READ;
			}
		}

		/// <summary>
		/// Makes the script that hands a burst's current range and representative frame back: the
		/// settings of the script the burst was opened from, with the process's burst information.
		/// </summary>
		public static uint Create(DSFRBMToolProcess process, out DSFRBMToolScript script)
		{
			script = null;
			if (process == null || process.BurstSource == null)
			{
				return DPPMWare.JALLETOR_ERROR_INVALID_PARAMETER;
			}

			DSFRawBurstSource burst = process.BurstSource;
			DSFRBMToolScript made = (burst.Script != null) ? (DSFRBMToolScript)burst.Script.MemberwiseClone() : new DSFRBMToolScript();
			made.filePath = burst.FilePath;
			made.hasRawBurstModeInfo = true;
			made.rawBurstModeInfo = burst.Info;
			made.isRawBurstModeInfoUpdated = burst.IsUpdated;
			script = made;
			return DPPMWare.JALLETOR_ERROR_NONE;
		}

		/// <summary>
		/// Makes the script that hands the App's selected image (the first selected one of the list) to the tool.
		/// </summary>
		public static uint Create(DSFImageListManager imageListManager, out DSFRBMToolScript script)
		{
			script = null;
			DSFImage image = imageListManager?.GetScriptImage();
			if (image == null)
			{
				return DPPMWare.JALLETOR_ERROR_INVALID_PARAMETER;
			}
			script = new DSFRBMToolScript { filePath = image.GetFullName() };
			JalletorRawBurstModeInfo info;
			if (DPPMWare.IsOK(image.GetPropertyDataWithID(DSFImageListManager.RawBurstModeInfoPropertyID, out info)))
			{
				script.hasRawBurstModeInfo = true;
				script.rawBurstModeInfo = info;
			}
			return DPPMWare.JALLETOR_ERROR_NONE;
		}

		/// <summary>
		/// Writes the script. Unless the disposition says to replace it, an existing file is an error.
		/// </summary>
		public uint SaveScriptFile(string scriptPath, JalletorFileCreateDisposition disposition)
		{
			if (string.IsNullOrEmpty(scriptPath))
			{
				return DPPMWare.JALLETOR_ERROR_INVALID_PARAMETER;
			}
			FileMode mode = (disposition == JalletorFileCreateDisposition.JalletorFileCreateDispositionCreateAlways)
				? FileMode.Create : FileMode.CreateNew;
			if (mode == FileMode.CreateNew && File.Exists(scriptPath))
			{
				return DPPMWare.JALLETOR_ERROR_SAME_FILENAME;
			}

			XElement root = new XElement(RootName,
				new XElement("FilePath", filePath),
				new XElement("SaveOutputFolder", saveOutputFolder ?? string.Empty),
				new XElement("PreviewScaleSwitchingSingleClick", previewScaleSwitchingSingleClick),
				new XElement("TooltipEnabled", isTooltipEnabled),
				new XElement("PrintProfilePath", printProfilePath),
				new XElement("PrintRenderingIntent", printRenderingIntent),
				new XElement("CMYKProfilePath", cmykProfilePath),
				new XElement("CMYKRenderingIntent", cmykRenderingIntent),
				new XElement("MonitorProfilePath", monitorProfilePath),
				new XElement("PrintProofMode", printProofMode));
			if (hasRawBurstModeInfo)
			{
				root.Add(new XElement("RawBurstMode",
					new XAttribute("frameCount", rawBurstModeInfo.frameCount),
					new XAttribute("startIndex", rawBurstModeInfo.startIndex),
					new XAttribute("endIndex", rawBurstModeInfo.endIndex),
					new XAttribute("currentIndex", rawBurstModeInfo.currentIndex),
					new XAttribute("updated", isRawBurstModeInfoUpdated)));
			}

			try
			{
				using (FileStream stream = new FileStream(scriptPath, mode, FileAccess.Write))
				{
					new XDocument(root).Save(stream);
				}
				return DPPMWare.JALLETOR_ERROR_NONE;
			}
			catch (IOException)
			{
				return DPPMWare.JALLETOR_ERROR_FILE_WRITE;
			}
			catch (UnauthorizedAccessException)
			{
				return DPPMWare.JALLETOR_ERROR_FILE_WRITE;
			}
		}

		/// <summary>The burst's range and representative frame, when the script carries them.</summary>
		internal bool TryGetRawBurstModeInfo(out JalletorRawBurstModeInfo info)
		{
			info = rawBurstModeInfo;
			return hasRawBurstModeInfo;
		}

		/// <summary>Hands a value from one side to the other: what each getter and setter does.</summary>
		private static uint Copy<T>(T from, out T to)
		{
			to = from;
			return DPPMWare.JALLETOR_ERROR_NONE;
		}

		public uint GetFilePath(out string path) => Copy(filePath, out path);
		public uint GetSaveOutputFolder(out string folder) => Copy(saveOutputFolder, out folder);
		public uint SetSaveOutputFolder(string folder) => Copy(folder ?? string.Empty, out saveOutputFolder);
		/// <summary>True when a single click on the preview switches its scale (false: a double click).</summary>
		public uint GetPreviewScaleSwitchingType(out bool isSingleClick) => Copy(previewScaleSwitchingSingleClick, out isSingleClick);
		public uint GetIsTooltipEnabled(out bool isEnabled) => Copy(isTooltipEnabled, out isEnabled);
		public uint GetSelectedPrintProfilePath(out string path) => Copy(printProfilePath, out path);
		public uint GetRenderingIntentOfPrintPrfile(out JalletorRenderingIntent intent) => Copy((JalletorRenderingIntent)printRenderingIntent, out intent);
		public uint GetSelectedCMYKProfilePath(out string path) => Copy(cmykProfilePath, out path);
		public uint GetRenderingIntentOfCMYKPrfile(out JalletorRenderingIntent intent) => Copy((JalletorRenderingIntent)cmykRenderingIntent, out intent);
		public uint GetSelectedMonitorProfilePath(out string path) => Copy(monitorProfilePath, out path);
		public uint GetPrintProofMode(out JalletorPrintProofMode mode) => Copy((JalletorPrintProofMode)printProofMode, out mode);
		public uint SetPreviewScaleSwitchingType(bool isSingleClick) => Copy(isSingleClick, out previewScaleSwitchingSingleClick);
		public uint SetIsTooltipEnabled(bool isEnabled) => Copy(isEnabled, out isTooltipEnabled);
		public uint SetSelectedPrintProfilePath(string path) => Copy(path ?? string.Empty, out printProfilePath);
		public uint SetRenderingIntentOfPrintPrfile(JalletorRenderingIntent intent) => Copy((int)intent, out printRenderingIntent);
		public uint SetSelectedCMYKProfilePath(string path) => Copy(path ?? string.Empty, out cmykProfilePath);
		public uint SetRenderingIntentOfCMYKPrfile(JalletorRenderingIntent intent) => Copy((int)intent, out cmykRenderingIntent);
		public uint SetSelectedMonitorProfilePath(string path) => Copy(path ?? string.Empty, out monitorProfilePath);
		public uint SetPrintProofMode(JalletorPrintProofMode mode) => Copy((int)mode, out printProofMode);

		public void Dispose()
		{
		}
	}
}
