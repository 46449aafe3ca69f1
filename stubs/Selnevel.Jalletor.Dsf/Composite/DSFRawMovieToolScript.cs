// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) RAW movie tool script: the file that hands a
// RAW movie, its recipe, the IN/OUT points and the playback and save settings from the App to the
// RAW movie tool, back to the App and on to the RAW movie batch (text, see DSFScriptText).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Composite
{
	public partial class DSFRawMovieToolScript : IDisposable
	{
		private const string RecipePrefix = "Recipe.";
		/// <summary>A setting that the script does not hold (DPPMWare's not-found code).</summary>
		private const uint NotFound = (uint)DPPMWare.JALLETOR_WARE_ERROR_CODE.ERR_EXPORT_COPYRIGHTERROR;

		private readonly Dictionary<string, string> values = new Dictionary<string, string>();
		private readonly Dictionary<string, string> recipeValues = new Dictionary<string, string>();

		private DSFRawMovieToolScript()
		{
		}

		/// <summary>
		/// Reads a script file.
		/// </summary>
		public static uint Create(string scriptPath, out DSFRawMovieToolScript script)
		{
			script = null;
			List<KeyValuePair<string, string>> lines = DSFScriptText.Load(scriptPath);
			if (lines == null)
			{
				return (uint)JalletorMWareErr.OPEN_FILE;
			}
			script = new DSFRawMovieToolScript();
			foreach (var line in lines)
			{
				if (line.Key.StartsWith(RecipePrefix, StringComparison.Ordinal))
				{
					script.recipeValues[line.Key.Substring(RecipePrefix.Length)] = line.Value;
				}
				else
				{
					script.values[line.Key] = line.Value;
				}
			}
			return (uint)JalletorMWareErr.OK;
		}

		public uint SaveScriptFile(string scriptPath, JalletorFileCreateDisposition disposition)
		{
			var lines = new List<KeyValuePair<string, string>>(this.values);
			foreach (var pair in this.recipeValues)
			{
				lines.Add(new KeyValuePair<string, string>(RecipePrefix + pair.Key, pair.Value));
			}
			return DSFScriptText.Save(lines, scriptPath, disposition);
		}

		public void Dispose()
		{
			this.values.Clear();
			this.recipeValues.Clear();
		}

		public uint GetFilePath(out string filePath)
		{
			return this.GetString("FilePath", out filePath);
		}

		/// <summary>
		/// A new recipe with the values that the script carries.
		/// </summary>
		public uint GetRecipe(out DSFRecipe recipe)
		{
			recipe = new DSFRecipe();
			foreach (var pair in this.recipeValues)
			{
				recipe.Values[pair.Key] = pair.Value;
			}
			return (uint)JalletorMWareErr.OK;
		}

		/// <summary>
		/// The IN/OUT points set in the RAW movie tool; null when the tool set none.
		/// </summary>
		public JalletorRawMovieInfo? RawMovieInfo
		{
			get
			{
				string text;
				if (!this.values.TryGetValue("RawMovieInfo", out text))
				{
					return null;
				}
				string[] parts = text.Split(',');
				uint[] numbers = new uint[4];
				for (int i = 0; i < numbers.Length; i++)
				{
					if (parts.Length != numbers.Length || !uint.TryParse(parts[i].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out numbers[i]))
					{
						return null;
					}
				}
				return new JalletorRawMovieInfo { frameCount = numbers[0], currentIndex = numbers[1], pointIN = numbers[2], pointOUT = numbers[3] };
			}
			set
			{
				if (!value.HasValue)
				{
					this.values.Remove("RawMovieInfo");
					return;
				}
				JalletorRawMovieInfo info = value.Value;
				this.values["RawMovieInfo"] = string.Join(",", info.frameCount, info.currentIndex, info.pointIN, info.pointOUT);
			}
		}

		public bool IsSoundMuted
		{
			get { return this.GetBool("IsSoundMuted"); }
			set { this.values["IsSoundMuted"] = value.ToString(); }
		}

		/// <summary>
		/// The volume in tenths (0 to 10).
		/// </summary>
		public uint SoundVolume
		{
			get { return (uint)this.GetLong("SoundVolume"); }
			set { this.values["SoundVolume"] = value.ToString(CultureInfo.InvariantCulture); }
		}

		public bool ViewingLUTStatus
		{
			get { return this.GetBool("ViewingLUTStatus"); }
			set { this.values["ViewingLUTStatus"] = value.ToString(); }
		}

		public uint ViewAssistMode
		{
			get { return (uint)this.GetLong("ViewAssistMode"); }
			set { this.values["ViewAssistMode"] = value.ToString(CultureInfo.InvariantCulture); }
		}

		public bool IsHDRDisplayEnabled
		{
			get { return this.GetBool("IsHDRDisplayEnabled"); }
			set { this.values["IsHDRDisplayEnabled"] = value.ToString(); }
		}

		public bool IsHDRIconRequired
		{
			get { return this.GetBool("IsHDRIconRequired"); }
			set { this.values["IsHDRIconRequired"] = value.ToString(); }
		}

		public uint SetSaveImageResolution(int resolution)
		{
			return this.SetValue("SaveImageResolution", resolution.ToString(CultureInfo.InvariantCulture));
		}

		public uint GetSaveImageResolution(out int resolution)
		{
			return this.GetInt("SaveImageResolution", out resolution);
		}

		public uint SetSaveImageSizeUnit(JalletorSaveImageSizeUnit unit)
		{
			return this.SetValue("SaveImageSizeUnit", ((int)unit).ToString(CultureInfo.InvariantCulture));
		}

		public uint GetSaveImageSizeUnit(out JalletorSaveImageSizeUnit unit)
		{
			int number;
			uint err = this.GetInt("SaveImageSizeUnit", out number);
			unit = (JalletorSaveImageSizeUnit)number;
			return err;
		}

		public uint SetSaveJpegQuality(int quality)
		{
			return this.SetValue("SaveJpegQuality", quality.ToString(CultureInfo.InvariantCulture));
		}

		public uint GetSaveJpegQuality(out int quality)
		{
			return this.GetInt("SaveJpegQuality", out quality);
		}

		public uint SetSaveOutputFolder(string folderPath)
		{
			return this.SetValue("SaveOutputFolder", folderPath);
		}

		public uint GetSaveOutputFolder(out string folderPath)
		{
			return this.GetString("SaveOutputFolder", out folderPath);
		}

		public uint SetSaveOutputType(JalletorSaveOutputType outputType)
		{
			return this.SetValue("SaveOutputType", ((int)outputType).ToString(CultureInfo.InvariantCulture));
		}

		public uint GetSaveOutputType(out JalletorSaveOutputType outputType)
		{
			int number;
			uint err = this.GetInt("SaveOutputType", out number);
			outputType = (JalletorSaveOutputType)number;
			return err;
		}

		public uint SetSaveWithFixedAspect(bool fixedAspect)
		{
			return this.SetValue("SaveWithFixedAspect", fixedAspect.ToString());
		}

		public uint GetSaveWithFixedAspect(out bool fixedAspect)
		{
			return this.GetBool("SaveWithFixedAspect", out fixedAspect);
		}

		public uint SetSaveWithICCProfile(bool withICCProfile)
		{
			return this.SetValue("SaveWithICCProfile", withICCProfile.ToString());
		}

		public uint GetSaveWithICCProfile(out bool withICCProfile)
		{
			return this.GetBool("SaveWithICCProfile", out withICCProfile);
		}

		public uint SetSaveExifInfoLevel(JalletorSaveExifInfoLevel level)
		{
			return this.SetValue("SaveExifInfoLevel", ((int)level).ToString(CultureInfo.InvariantCulture));
		}

		public uint GetSaveExifInfoLevel(out JalletorSaveExifInfoLevel level)
		{
			int number;
			uint err = this.GetInt("SaveExifInfoLevel", out number);
			level = (JalletorSaveExifInfoLevel)number;
			return err;
		}

		/// <summary>
		/// The output size in pixels, written only when the user chose to resize ("width,height").
		/// </summary>
		public uint SetSaveOutputImageSize(Size size)
		{
			return this.SetValue("SaveOutputImageSize", size.Width.ToString(CultureInfo.InvariantCulture) + "," + size.Height.ToString(CultureInfo.InvariantCulture));
		}

		public uint GetSaveOutputImageSize(out Size size)
		{
			size = Size.Empty;
			string text;
			uint err = this.GetString("SaveOutputImageSize", out text);
			if (err != 0)
			{
				return err;
			}
			string[] parts = text.Split(',');
			int width, height;
			if (parts.Length != 2
				|| !int.TryParse(parts[0].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out width)
				|| !int.TryParse(parts[1].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out height))
			{
				return NotFound;
			}
			size = new Size(width, height);
			return (uint)JalletorMWareErr.OK;
		}

		private uint SetValue(string name, string value)
		{
			this.values[name] = value ?? string.Empty;
			return (uint)JalletorMWareErr.OK;
		}

		private uint GetString(string name, out string value)
		{
			if (this.values.TryGetValue(name, out value))
			{
				return (uint)JalletorMWareErr.OK;
			}
			value = string.Empty;
			return NotFound;
		}

		private uint GetInt(string name, out int value)
		{
			string text;
			value = 0;
			uint err = this.GetString(name, out text);
			if (err != 0)
			{
				return err;
			}
			return int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? (uint)JalletorMWareErr.OK : NotFound;
		}

		private uint GetBool(string name, out bool value)
		{
			string text;
			value = false;
			uint err = this.GetString(name, out text);
			if (err != 0)
			{
				return err;
			}
			return bool.TryParse(text.Trim(), out value) ? (uint)JalletorMWareErr.OK : NotFound;
		}

		private bool GetBool(string name)
		{
			bool value;
			this.GetBool(name, out value);
			return value;
		}

		private long GetLong(string name)
		{
			string text;
			long value;
			return this.values.TryGetValue(name, out text) && long.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
		}
	}
}
