// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) recipe as the App uses it: the development values of
// an image (named values and property values by ID), copied, pasted, and written to and read from a
// recipe file (a UTF-8 text file, one value a line: "name<TAB>type<TAB>value").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFRecipe : DSFHandleObject
	{
		/// <summary>First line of a recipe file.</summary>
		internal const string FileHeader = "JalletorRecipe 1";

		/// <summary>The named development values (DSFProcessObject's).</summary>
		internal Dictionary<string, object> NamedValues { get; private set; } = new Dictionary<string, object>();

		public static uint Create(out DSFRecipe recipe)
		{
			recipe = new DSFRecipe();
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>A recipe read from bytes written by GetSerializedData; null when they can't be read.</summary>
		public static uint Create(byte[] data, out DSFRecipe recipe)
		{
			uint err = FromSerializedData(data, out recipe);
			if (err != DPPMWareErrorCode.NoError)
			{
				recipe = null;
			}
			return err;
		}

		internal static DSFRecipe FromValues(Dictionary<string, object> named, Dictionary<uint, object> properties)
		{
			var recipe = new DSFRecipe();
			recipe.NamedValues = new Dictionary<string, object>(named);
			recipe.PropertyData = new Dictionary<uint, object>(properties);
			return recipe;
		}

		/// <summary>Sets the recipe's values over the image's.</summary>
		internal void ApplyTo(DSFProcessObject target)
		{
			foreach (var kv in NamedValues)
			{
				target.RecipeValues[kv.Key] = kv.Value;
			}
			foreach (var kv in PropertyData)
			{
				target.PropertyData[kv.Key] = kv.Value;
			}
		}

		/// <summary>A recipe with only the given property IDs (the checked groups); null items keep all.</summary>
		public uint GetGroupRecipe(uint[] items, out DSFRecipe recipe)
		{
			recipe = FromValues(NamedValues, PropertyData);
			if (items != null)
			{
				recipe.PropertyData = PropertyData.Where(kv => items.Contains(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value);
			}
			return DPPMWareErrorCode.NoError;
		}

		public uint GetSerializedData(out byte[] data)
		{
			data = Encoding.UTF8.GetBytes(ToText());
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>Reads a recipe from bytes written by GetSerializedData.</summary>
		internal static uint FromSerializedData(byte[] data, out DSFRecipe recipe)
		{
			recipe = new DSFRecipe();
			return data == null ? DPPMWareErrorCode.InvalidParameter : recipe.FromText(Encoding.UTF8.GetString(data));
		}

		public uint WriteFileData(string path)
		{
			try
			{
				File.WriteAllText(path, ToText(), Encoding.UTF8);
				return DPPMWareErrorCode.NoError;
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
			{
				return DPPMWareErrorCode.FileIO;
			}
		}

		public uint ReadFileData(string path)
		{
			string text;
			try
			{
				text = File.ReadAllText(path, Encoding.UTF8);
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
			{
				return DPPMWareErrorCode.FileIO;
			}
			return FromText(text);
		}

		private string ToText()
		{
			var sb = new StringBuilder();
			sb.Append(FileHeader).Append('\n');
			foreach (var kv in NamedValues.OrderBy(kv => kv.Key, StringComparer.Ordinal))
			{
				AppendValue(sb, kv.Key, kv.Value);
			}
			foreach (var kv in PropertyData.OrderBy(kv => kv.Key))
			{
				AppendValue(sb, "#" + kv.Key.ToString(CultureInfo.InvariantCulture), kv.Value);
			}
			foreach (var kv in Values.OrderBy(kv => kv.Key, StringComparer.Ordinal))
			{
				AppendValue(sb, "$" + kv.Key, kv.Value);
			}
			return sb.ToString();
		}

		private static void AppendValue(StringBuilder sb, string name, object value)
		{
			if (value == null)
			{
				return;
			}
			sb.Append(name).Append('\t').Append(value.GetType().FullName).Append('\t').Append(Escape(FormatValue(value))).Append('\n');
		}

		private uint FromText(string text)
		{
			string[] lines = text.Replace("\r\n", "\n").Split('\n');
			if (lines.Length == 0 || lines[0] != FileHeader)
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			var named = new Dictionary<string, object>();
			var properties = new Dictionary<uint, object>();
			var values = new Dictionary<string, string>();
			for (int i = 1; i < lines.Length; i++)
			{
				string[] parts = lines[i].Split('\t');
				if (parts.Length != 3)
				{
					continue;
				}
				Type type = FindType(parts[1]);
				object value;
				if (type == null || !TryParseValue(type, Unescape(parts[2]), out value))
				{
					return DPPMWareErrorCode.InvalidParameter;
				}
				uint id;
				if (parts[0].StartsWith("#", StringComparison.Ordinal) && uint.TryParse(parts[0].Substring(1), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
				{
					properties[id] = value;
				}
				else if (parts[0].StartsWith("$", StringComparison.Ordinal))
				{
					values[parts[0].Substring(1)] = value as string;
				}
				else
				{
					named[parts[0]] = value;
				}
			}
			NamedValues = named;
			PropertyData = properties;
			Values.Clear();
			foreach (var kv in values)
			{
				Values[kv.Key] = kv.Value;
			}
			return DPPMWareErrorCode.NoError;
		}

		private static Type FindType(string name)
		{
			return Type.GetType(name) ?? typeof(DSFRecipe).Assembly.GetType(name) ?? typeof(System.Drawing.Point).Assembly.GetType(name);
		}

		/// <summary>Primitive values as invariant text; structures as "field=value;..." of their public fields.</summary>
		private static string FormatValue(object value)
		{
			Type type = value.GetType();
			if (type.IsPrimitive || type.IsEnum || value is string || value is decimal)
			{
				return Convert.ToString(type.IsEnum ? Convert.ChangeType(value, Enum.GetUnderlyingType(type), CultureInfo.InvariantCulture) : value, CultureInfo.InvariantCulture);
			}
			if (type.IsArray)
			{
				return string.Join(",", ((Array)value).Cast<object>().Select(v => Escape(FormatValue(v))));
			}
			return string.Join(";", type.GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + "=" + Escape(FormatValue(f.GetValue(value)), ';')));
		}

		private static bool TryParseValue(Type type, string text, out object value)
		{
			value = null;
			try
			{
				if (type == typeof(string))
				{
					value = text;
				}
				else if (type.IsEnum)
				{
					value = Enum.ToObject(type, Convert.ChangeType(text, Enum.GetUnderlyingType(type), CultureInfo.InvariantCulture));
				}
				else if (type.IsPrimitive || type == typeof(decimal))
				{
					value = Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
				}
				else if (type.IsArray)
				{
					Type element = type.GetElementType();
					string[] items = text.Length == 0 ? new string[0] : SplitEscaped(text, ',');
					Array array = Array.CreateInstance(element, items.Length);
					for (int i = 0; i < items.Length; i++)
					{
						object item;
						if (!TryParseValue(element, Unescape(items[i]), out item))
						{
							return false;
						}
						array.SetValue(item, i);
					}
					value = array;
				}
				else
				{
					object boxed = Activator.CreateInstance(type);
					foreach (string part in text.Length == 0 ? new string[0] : SplitEscaped(text, ';'))
					{
						int eq = part.IndexOf('=');
						FieldInfo field = eq > 0 ? type.GetField(part.Substring(0, eq)) : null;
						object fieldValue;
						if (field == null || !TryParseValue(field.FieldType, Unescape(part.Substring(eq + 1)), out fieldValue))
						{
							return false;
						}
						field.SetValue(boxed, fieldValue);
					}
					value = boxed;
				}
				return true;
			}
			catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is MissingMethodException)
			{
				return false;
			}
		}

		private static string Escape(string text, char extra = '\0')
		{
			var sb = new StringBuilder();
			foreach (char c in text)
			{
				if (c == '\\' || c == '\t' || c == '\n' || c == ',' || c == extra)
				{
					sb.Append('\\').Append(c == '\t' ? 't' : c == '\n' ? 'n' : c);
				}
				else
				{
					sb.Append(c);
				}
			}
			return sb.ToString();
		}

		private static string Unescape(string text)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == '\\' && i + 1 < text.Length)
				{
					char c = text[++i];
					sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c);
				}
				else
				{
					sb.Append(text[i]);
				}
			}
			return sb.ToString();
		}

		/// <summary>Splits at separators that are not escaped; the parts keep their escapes.</summary>
		private static string[] SplitEscaped(string text, char separator)
		{
			var parts = new List<string>();
			var sb = new StringBuilder();
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == '\\' && i + 1 < text.Length)
				{
					sb.Append(text[i]).Append(text[++i]);
				}
				else if (text[i] == separator)
				{
					parts.Add(sb.ToString());
					sb.Clear();
				}
				else
				{
					sb.Append(text[i]);
				}
			}
			parts.Add(sb.ToString());
			return parts.ToArray();
		}
	}
}
