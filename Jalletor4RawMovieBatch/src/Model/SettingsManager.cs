/*
 * Restores the main window's bounds, window state and auto-close flag from a stored settings
 * object when loading, and writes them back together with the error-log visibility when saving.
 * Both methods share one settings object.
 */
using System.ComponentModel.Design;
using Selnevel.Jalletor.Dcf.Utility.SubAppSettings;
using Jalletor4RawMovieBatch.View;

namespace Jalletor4RawMovieBatch.Model
{
    class SettingsManager
    {
        /// <summary>
        /// Stays null until LoadSettings runs with a non-null window; SaveSettings reuses this same
        /// instance.
        /// </summary>
        private DCFRawMovieBatchSettings settings;

        public void LoadSettings(MainForm mainWindow)
        {
            if (mainWindow == null)
            {
                return;
            }

            settings = new DCFRawMovieBatchSettings();

            if (settings == null)
            {
                return;
            }

            settings.Load();

            mainWindow.ErrorLogVisible = settings.ErrorLogVisible;

            settings.SetBoundsAndWindowStateToForm(mainWindow);

            mainWindow.AutoCloseWhenNoError = settings.AutoCloseWhenNoError;

            mainWindow.ErrorLogVisible = false;
        }

        public void SaveSettings(MainForm mainWindow)
        {
            if (mainWindow == null)
            {
                return;
            }

            // Happens when LoadSettings was never called or was given a null window, so nothing is
            // saved.
            if (settings == null)
            {
                return;
            }

            settings.SetBoundsAndWindowStateFromForm(mainWindow);

            settings.AutoCloseWhenNoError = mainWindow.AutoCloseWhenNoError;
            settings.ErrorLogVisible = mainWindow.ErrorLogVisible;
            settings.Save();
        }
    }
}
