using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace RAWBurstModeTool.Tests
{
	/// <summary>Drives forms in the test's thread: pumps messages, reads private controls, answers message boxes.</summary>
	internal static class Ui
	{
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

		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		/// <summary>
		/// Answers the next message boxes that open, one button text for each, and records their texts.
		/// </summary>
		public static MessageBoxAnswer Answer(params string[] buttonTexts)
		{
			return new MessageBoxAnswer(buttonTexts);
		}

		internal sealed class MessageBoxAnswer : IDisposable
		{
			private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

			private readonly Queue<string> buttonTexts;

			public MessageBoxAnswer(string[] answers)
			{
				this.buttonTexts = new Queue<string>(answers);
				timer.Tick += (s, e) =>
				{
					List<Form> forms = new List<Form>();
					foreach (Form form in Application.OpenForms)
					{
						forms.Add(form);
					}
					foreach (Form form in forms)
					{
						if (form.GetType().Name != "MessageBoxForm")
						{
							continue;
						}
						// Mono's message box keeps its text in a field of its own.
						FieldInfo textField = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
						string text = (textField != null) ? (string)textField.GetValue(form) : form.Text;
						foreach (Control control in form.Controls)
						{
							if (control is Button && control.Text == buttonTexts.Peek())
							{
								buttonTexts.Dequeue();
								Texts.Add(text.Trim());
								if (buttonTexts.Count == 0)
								{
									timer.Stop();
								}
								((Button)control).PerformClick();
								return;
							}
						}
					}
				};
				timer.Start();
			}

			/// <summary>Texts of the message boxes answered, in order.</summary>
			public List<string> Texts { get; } = new List<string>();

			public void Dispose()
			{
				timer.Stop();
				timer.Dispose();
			}
		}

		/// <summary>
		/// Types the path into the next save dialog that opens and confirms it; records the name it proposed.
		/// </summary>
		public static SaveDialogAnswer SaveAs(string path)
		{
			return new SaveDialogAnswer(path);
		}

		internal sealed class SaveDialogAnswer : IDisposable
		{
			private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

			public SaveDialogAnswer(string path)
			{
				timer.Tick += (s, e) =>
				{
					List<Form> forms = new List<Form>();
					foreach (Form form in Application.OpenForms)
					{
						forms.Add(form);
					}
					foreach (Form form in forms)
					{
						// Mono's file dialog: the file name is its editable combo box.
						if (form.GetType().Name != "DialogForm" || !form.Visible)
						{
							continue;
						}
						ComboBox name = null;
						Button save = null;
						foreach (Control control in form.Controls)
						{
							if (control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown && control.GetType() == typeof(ComboBox))
							{
								name = (ComboBox)control;
							}
							else if (control is Button && control.Text == "Save")
							{
								save = (Button)control;
							}
						}
						if (name != null && save != null)
						{
							timer.Stop();
							ProposedName = name.Text;
							name.Text = path;
							save.PerformClick();
							return;
						}
					}
				};
				timer.Start();
			}

			/// <summary>The file name the dialog opened with.</summary>
			public string ProposedName { get; private set; }

			public void Dispose()
			{
				timer.Stop();
				timer.Dispose();
			}
		}
	}
}
