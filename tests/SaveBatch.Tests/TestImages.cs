/*
 * TestBatch owns a temp folder holding solid-colour PNG sources, writes a batch script over them
 * and builds the BatchStart message that names that script. Ui pumps the Windows Forms message
 * loop and reaches private members by reflection. SaveBatchSettings reads and writes SaveBatch's
 * settings object through reflection.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Selnevel.Jalletor.Dsf.Batch;

namespace SaveBatch.Tests
{
	/// <summary>A temp folder with tiny source images and a batch script over them.</summary>
	internal sealed class TestBatch : IDisposable
	{
		/// <summary>
		/// Set once per instance, so OutputFolder and ScriptPath always lie under the same folder.
		/// </summary>
		public string Folder { get; } = Path.Combine(Path.GetTempPath(), "SaveBatchTests-" + Guid.NewGuid().ToString("N"));
		public string OutputFolder => Path.Combine(Folder, "out");
		public string ScriptPath => Path.Combine(Folder, "batch.xml");

		public TestBatch()
		{
			Directory.CreateDirectory(Folder);
		}

		public string MakeImage(string name, int width, int height)
		{
			string path = Path.Combine(Folder, name);
			using (Bitmap bitmap = new Bitmap(width, height))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(Color.SteelBlue);
				}
				bitmap.Save(path, ImageFormat.Png);
			}
			return path;
		}

		/// <summary>Writes the script: every source into OutputFolder as JPEG fitted into 40x40.</summary>
		public void WriteScript(params string[] sources)
		{
			DSFBatchScriptFile script = new DSFBatchScriptFile { OutputFolder = OutputFolder, FileType = "JPEG", Width = 40, Height = 40 };
			foreach (string source in sources)
			{
				script.AddFile(source);
			}
			script.Save(ScriptPath);
		}

		public DSFBatchDataObject StartMessage()
		{
			return new DSFBatchDataObject { ObjectType = DSFBatchDataObjectType.BatchStart, BatchScriptPath = ScriptPath, ShowProgress = true };
		}

		public void Dispose()
		{
			try
			{
				// A folder still held open throws IOException and is left behind rather than
				// failing the test.
				Directory.Delete(Folder, true);
			}
			catch (IOException)
			{
			}
		}
	}

	internal static class Ui
	{
		/// <summary>Runs the message loop until the condition holds; false after the timeout.</summary>
		public static bool PumpUntil(Func<bool> condition, int timeoutMs = 30000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
			// The condition is checked before each pump, so a condition that is already true
			// returns at once without pumping.
			while (!condition())
			{
				if (DateTime.Now > end)
				{
					return false;
				}
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return true;
		}

		public static T Field<T>(object owner, string name)
		{
			// GetField looks only at the runtime type's own private fields; an unknown name gives
			// null, and GetValue then throws NullReferenceException.
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		public static object Call(object owner, string name, params object[] args)
		{
			// Returns the method's result, or null for a void method.
			return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
		}
	}

	/// <summary>SaveBatch's user settings (the class is internal to SaveBatch).</summary>
	internal static class SaveBatchSettings
	{
		/// <summary>
		/// Resolved once, on first use, by loading SaveBatch by its assembly name.
		/// </summary>
		private static readonly object Default = Type.GetType("Selnevel.Jalletor.SaveBatch.Properties.Settings, SaveBatch")
			.GetProperty("Default", BindingFlags.Static | BindingFlags.Public).GetValue(null);

		public static bool Get(string name)
		{
			// The cast holds only for bool settings.
			return (bool)Default.GetType().GetProperty(name).GetValue(Default);
		}

		public static void Set(string name, bool value)
		{
			Default.GetType().GetProperty(name).SetValue(Default, value);
			// Saved straight away, so the new value is stored and not just held in memory.
			Default.GetType().GetMethod("Save").Invoke(Default, null);
		}

		public static void Reload()
		{
			Default.GetType().GetMethod("Reload").Invoke(Default, null);
		}
	}
}
