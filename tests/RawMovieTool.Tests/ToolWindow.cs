using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Jalletor4RawMovieTool.Controller;
using Selnevel.Jalletor.Dcf.Controller;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace RawMovieTool.Tests
{
	/// <summary>
	/// The tool as the App starts it, in the test's thread: a RAW movie (the movie stand-in's form: a
	/// .CRM folder of frames) made at run time, the App's script for it, and MainController's
	/// window shown with the movie loaded; its private parts are read by name.
	/// </summary>
	internal sealed class ToolWindow : IDisposable
	{
		public readonly string Folder;
		public readonly string ScriptPath;
		public readonly MainController Controller;

		/// <summary>
		/// Six frames, each its own colour; IN 1 and OUT 4, as the App hands them over. A longer
		/// movie repeats the sixth frame up to frames, with its OUT at outPoint.
		/// </summary>
		public ToolWindow(string movieName = "clip", int width = 32, int height = 24, int frames = 6, int outPoint = 4)
		{
			Folder = Path.Combine(Path.GetTempPath(), "rmt-" + Guid.NewGuid().ToString("N"));
			string movie = Path.Combine(Folder, movieName + ".CRM");
			Directory.CreateDirectory(movie);
			for (int i = 0; i < 6; i++)
			{
				using (var frame = new Bitmap(width, height))
				using (var g = Graphics.FromImage(frame))
				{
					g.Clear(Color.FromArgb(40 * i, 200 - 20 * i, 90));
					frame.Save(Path.Combine(movie, i.ToString("D4") + ".png"), ImageFormat.Png);
				}
			}
			for (int i = 6; i < frames; i++)
			{
				File.Copy(Path.Combine(movie, "0005.png"), Path.Combine(movie, "0005_" + i.ToString("D6") + ".png"));
			}
			ScriptPath = Path.Combine(Folder, "RawMovieToolScript.bin");
			File.WriteAllLines(ScriptPath, new[] { "FilePath=" + movie, "RawMovieInfo=" + frames + ",0,1," + outPoint, "SoundVolume=5",
				"SaveImageResolution=150", "SaveImageSizeUnit=2", "SaveJpegQuality=8", "SaveOutputFolder=" + Folder,
				"SaveOutputType=1", "SaveWithFixedAspect=False", "SaveWithICCProfile=False", "SaveExifInfoLevel=0" });

			Controller = new MainController(null, ScriptPath);
			Window.Show();
			Assert(PumpUntil(() => Image != null && Movie.CanPlay, 60000), "the movie was not loaded: " + (Image == null ? "not listed" : Movie.FocusedImage == null ? "no property ready" : "not playable"));
		}

		public Form Window => Get<Form>("mainWindow");
		public DSFImage Image => Get<DSFImage>("targetImage");
		public DCFMovieController Movie => Get<DCFMovieController>("movieController");

		public JalletorRawMovieInfo Info
		{
			get
			{
				JalletorRawMovieInfo info;
				Image.GetPropertyDataWithID((uint)DSFPropertyId.RawMovieInfo, out info);
				return info;
			}
		}

		public T Get<T>(string name)
		{
			return (T)typeof(MainController).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Controller);
		}

		/// <summary>Calls one of MainController's handlers as its control would.</summary>
		public void Call(string name, params object[] args)
		{
			typeof(MainController).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Controller, args);
		}

		/// <summary>A toolbar button's click (saveButton, cutButton, closeButton).</summary>
		public void Click(string button)
		{
			Call("Button_Click", Get<object>(button), EventArgs.Empty);
		}

		public static bool PumpUntil(Func<bool> condition, int timeoutMilliseconds = 10000)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!condition())
			{
				if (watch.ElapsedMilliseconds > timeoutMilliseconds)
				{
					return false;
				}
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return true;
		}

		/// <summary>
		/// Lets act handle each modal window that opens (message boxes, dialogs) while the code
		/// waits in it; act returns true once it has dealt with the window.
		/// </summary>
		public static IDisposable WhenShown(Func<Form, bool> act)
		{
			var timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				// The newest window first: it is the one the code waits in.
				foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
				{
					if (form.Visible && act(form))
					{
						return;
					}
				}
			};
			timer.Start();
			return timer;
		}

		/// <summary>A message box's text (Mono keeps it in a field of its own), or null for another window.</summary>
		public static string MessageText(Form form)
		{
			FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			return form.GetType().Name == "MessageBoxForm" && field != null ? ((string)field.GetValue(form)).Trim() : null;
		}

		/// <summary>Clicks the window's button that reads text.</summary>
		public static bool Press(Form form, string text)
		{
			Button button = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == text);
			return button != null && Click(button);
		}

		/// <summary>
		/// Clicks the button once the timer's tick has returned: a window the click opens runs its
		/// own loop, in which the timer must tick again.
		/// </summary>
		public static bool Click(Button button)
		{
			button.BeginInvoke((Action)button.PerformClick);
			return true;
		}

		private static void Assert(bool condition, string message)
		{
			if (!condition)
			{
				throw new InvalidOperationException(message);
			}
		}

		public void Dispose()
		{
			if (!Window.IsDisposed)
			{
				// An edited recipe is asked about on close: it is not kept.
				using (WhenShown(f => MessageText(f) != null && Press(f, "No")))
				{
					Window.Close();
					PumpUntil(() => Window.IsDisposed, 5000);
				}
			}
			Controller.Dispose();
			try
			{
				Directory.Delete(Folder, true);
			}
			catch (IOException)
			{
			}
		}
	}
}
