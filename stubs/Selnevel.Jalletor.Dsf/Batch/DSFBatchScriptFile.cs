// Stand-in for the engine's batch script file format. The engine's script is binary; the stand-in
// writes and reads this XML instead:
//   <BatchScript>
//     <OutputFolder>C:\out</OutputFolder>      folder for files without their own destination
//     <FileType>JPEG</FileType>                JPEG, TIFF, TIFF16, PNG or BMP
//     <Width>640</Width><Height>480</Height>   fit each image into this box (0: keep the size)
//     <FixedAspect>true</FixedAspect>          false: stretch each image to the box instead
//     <JpegQuality>90</JpegQuality>            1..100 (0: encoder default)
//     <Resolution>350</Resolution>              dpi written in the file (0: the encoder's)
//     <File Source="C:\in\a.jpg" Destination="C:\out\a.jpg" />   Destination is optional
//     <File Source="C:\in\clip.CRM" Destination="C:\out\clip_2.JPG" Frame="2" />   a movie's frame (optional)
//     <File Source="C:\in\a.jpg" Destination="C:\out\a.TIF" FileType="TIFF" />   the file's own type (optional)
//   </BatchScript>
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace Selnevel.Jalletor.Dsf.Batch
{
	public class DSFBatchScriptFile
	{
		public string OutputFolder { get; set; } = string.Empty;
		public string FileType { get; set; } = "JPEG";
		public int Width { get; set; }
		public int Height { get; set; }
		public int JpegQuality { get; set; }
		public int Resolution { get; set; }
		public bool FixedAspect { get; set; } = true;

		/// <summary>Source path and destination path (null: OutputFolder + name + FileType's extension).</summary>
		public List<KeyValuePair<string, string>> Files { get; } = new List<KeyValuePair<string, string>>();
		/// <summary>The movie frame each file of Files is read from (null: the file's first page).</summary>
		public List<int?> Frames { get; } = new List<int?>();
		/// <summary>The file type each file of Files is written as (null: FileType).</summary>
		public List<string> FileTypes { get; } = new List<string>();

		public void AddFile(string source, string destination = null, int? frame = null, string fileType = null)
		{
			Files.Add(new KeyValuePair<string, string>(source, destination));
			Frames.Add(frame);
			FileTypes.Add(fileType);
		}

		/// <summary>Extension of the output file type, with the dot.</summary>
		public string GetExtension()
		{
			switch (FileType.ToUpperInvariant())
			{
				case "TIFF":
				case "TIFF16":
					return ".tif";
				case "PNG":
					return ".png";
				case "BMP":
					return ".bmp";
				default:
					return ".jpg";
			}
		}

		/// <summary>Where the file at index is written.</summary>
		public string GetDestinationPath(int index)
		{
			KeyValuePair<string, string> file = Files[index];
			if (!string.IsNullOrEmpty(file.Value))
			{
				return file.Value;
			}
			return Path.Combine(OutputFolder, Path.GetFileNameWithoutExtension(file.Key) + GetExtension());
		}

		public void Save(string path)
		{
			XElement root = new XElement("BatchScript",
				new XElement("OutputFolder", OutputFolder),
				new XElement("FileType", FileType),
				new XElement("Width", Width),
				new XElement("Height", Height),
				new XElement("FixedAspect", FixedAspect),
				new XElement("JpegQuality", JpegQuality),
				new XElement("Resolution", Resolution));
			for (int i = 0; i < Files.Count; i++)
			{
				KeyValuePair<string, string> file = Files[i];
				XElement element = new XElement("File", new XAttribute("Source", file.Key));
				if (!string.IsNullOrEmpty(file.Value))
				{
					element.Add(new XAttribute("Destination", file.Value));
				}
				if (Frames[i].HasValue)
				{
					element.Add(new XAttribute("Frame", Frames[i].Value));
				}
				if (FileTypes[i] != null)
				{
					element.Add(new XAttribute("FileType", FileTypes[i]));
				}
				root.Add(element);
			}
			new XDocument(root).Save(path);
		}

		/// <summary>Reads a script; throws IOException or XmlException when it cannot be read.</summary>
		public static DSFBatchScriptFile Load(string path)
		{
			XElement root = XDocument.Load(path).Root;
			DSFBatchScriptFile script = new DSFBatchScriptFile
			{
				OutputFolder = (string)root.Element("OutputFolder") ?? string.Empty,
				FileType = (string)root.Element("FileType") ?? "JPEG",
				Width = (int?)root.Element("Width") ?? 0,
				Height = (int?)root.Element("Height") ?? 0,
				FixedAspect = (bool?)root.Element("FixedAspect") ?? true,
				JpegQuality = (int?)root.Element("JpegQuality") ?? 0,
				Resolution = (int?)root.Element("Resolution") ?? 0,
			};
			foreach (XElement element in root.Elements("File"))
			{
				script.AddFile((string)element.Attribute("Source"), (string)element.Attribute("Destination"), (int?)element.Attribute("Frame"), (string)element.Attribute("FileType"));
			}
			return script;
		}
	}
}
