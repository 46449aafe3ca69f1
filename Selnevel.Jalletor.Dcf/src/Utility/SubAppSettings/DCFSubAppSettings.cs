/*
 * Keeps a tool window's settings as strings in a dictionary, loaded from and saved to a UTF-8 file
 * of name=value lines under the local application data folder. Load replaces the dictionary, typed
 * getters parse entries and fall back to defaults, and setters format values. Getters see saved
 * values only after Load, and setters reach the disk only through Save. IO and access errors are
 * swallowed in both directions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Dcf.Utility.SubAppSettings
{
    /// <summary>
    /// Settings of a tool window kept between runs: its bounds and window state plus the tool's own
    /// values, saved as "name=value" lines in a file of the user's Jalletor4 data folder. A missing or
    /// unreadable file leaves every value at its default.
    /// </summary>
    public abstract class DCFSubAppSettings
    {
        /// <summary>
        /// Keys are case-sensitive; a name read from the file but never used is still written back
        /// by Save.
        /// </summary>
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        /// <summary>
        /// File name of these settings in the data folder.
        /// </summary>
        protected abstract string FileName { get; }

        /// <summary>
        /// For example, RawMovieToolSettings.txt resolves to
        /// LocalApplicationData\Selnevel\Jalletor4\RawMovieToolSettings.txt.
        /// </summary>
        protected string FilePath
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Selnevel", "Jalletor4");
                return Path.Combine(folder, this.FileName);
            }
        }

        public void Load()
        {
            this.values.Clear();
            try
            {
                if (!File.Exists(this.FilePath))
                {
                    return;
                }
                foreach (string line in File.ReadAllLines(this.FilePath, Encoding.UTF8))
                {
                    int index = line.IndexOf('=');
                    // Skips lines with no '=' or with an empty name. Only the first '=' splits the
                    // line, so "a=b=c" stores "b=c" under "a", and a repeated key keeps its last
                    // value.
                    if (index > 0)
                    {
                        this.values[line.Substring(0, index)] = line.Substring(index + 1);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        public void Save()
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(this.FilePath));
                var lines = new List<string>();
                foreach (var pair in this.values)
                {
                    lines.Add(pair.Key + "=" + pair.Value);
                }
                File.WriteAllLines(this.FilePath, lines, Encoding.UTF8);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// Puts the window back where it was, when that place is still on a screen.
        /// </summary>
        public void SetBoundsAndWindowStateToForm(Form form)
        {
            if (form == null)
            {
                return;
            }
            var bounds = new Rectangle(this.GetInt("Left", 0), this.GetInt("Top", 0), this.GetInt("Width", 0), this.GetInt("Height", 0));
            // A zero size, the default when nothing was saved, or a rectangle outside every
            // working area keeps the form's own placement; Left=-5000 with Width=800 fails on one
            // 1920-wide screen.
            if (bounds.Width > 0 && bounds.Height > 0 && Array.Exists(Screen.AllScreens, s => s.WorkingArea.IntersectsWith(bounds)))
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Bounds = bounds;
            }
            var state = (FormWindowState)this.GetInt("WindowState", (int)FormWindowState.Normal);
            // Only Maximized is restored; a saved Minimized state reopens as Normal.
            form.WindowState = state == FormWindowState.Maximized ? FormWindowState.Maximized : FormWindowState.Normal;
        }

        /// <summary>
        /// Takes the window's normal (restored) bounds and its state.
        /// </summary>
        public void SetBoundsAndWindowStateFromForm(Form form)
        {
            if (form == null)
            {
                return;
            }
            // While the form is maximized or minimized, Bounds describes that state, so
            // RestoreBounds supplies the normal rectangle instead.
            var bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            this.SetInt("Left", bounds.Left);
            this.SetInt("Top", bounds.Top);
            this.SetInt("Width", bounds.Width);
            this.SetInt("Height", bounds.Height);
            this.SetInt("WindowState", (int)form.WindowState);
        }

        protected int GetInt(string name, int defaultValue)
        {
            string text;
            int value;
            // A missing key, or text that is not an invariant-culture integer such as "12.5",
            // returns the default.
            return this.values.TryGetValue(name, out text) && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        protected void SetInt(string name, int value)
        {
            this.values[name] = value.ToString(CultureInfo.InvariantCulture);
        }

        protected bool GetBool(string name, bool defaultValue)
        {
            string text;
            bool value;
            // Accepts "True" or "False" in any letter case, which covers what SetBool writes.
            return this.values.TryGetValue(name, out text) && bool.TryParse(text, out value) ? value : defaultValue;
        }

        protected void SetBool(string name, bool value)
        {
            this.values[name] = value.ToString();
        }
    }
}
