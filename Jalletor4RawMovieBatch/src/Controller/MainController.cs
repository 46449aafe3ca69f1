/*
 * Makes sure only one copy of the batch tool runs by taking a named mutex without waiting, then
 * starts DSF and reads two system properties, a root directory pointer and a thread count, to
 * build the converter. The form's events drive the rest of the work: Load restores settings, Shown
 * starts conversion, Canceled forwards to the converter and FormClosed saves settings. Run shows
 * the form modally, and Dispose shuts the converter down before terminating DSF and releasing the
 * mutex.
 */
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Jalletor4RawMovieBatch.Model;
using Jalletor4RawMovieBatch.View;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Jalletor4RawMovieBatch.Controller
{
    class MainController : IDisposable
    {
        private Mutex mutex = null;
        /// <summary>
        /// Set only after WaitOne succeeds, so Dispose releases the mutex only when this process
        /// holds it; releasing a mutex it does not hold would throw.
        /// </summary>
        private bool mutexOwned = false;
        private DSF dsf = null;
        private SettingsManager settingsManager = null;
        private RawMovieConverter rawMovieConverter = null;
        private MainForm mainWindow = null;
        private bool disposed = false;

        /// <summary>
        /// Returns null if any step of Initialize fails, after disposing whatever was built; a
        /// second running instance gets null because the mutex is already held.
        /// </summary>
        public static MainController Create(string scriptPath)
        {
            MainController instance = new MainController();
            if (instance == null)
            {
                return null;
            }

            if (!instance.Initialize(scriptPath))
            {
                instance.Dispose();
                return null;
            }

            return instance;
        }

        private MainController()
        {
        }
        
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// From the finalizer disposing is false, so only the flag is set. Otherwise the converter
        /// is disposed before DSF is terminated, and the mutex is released before it is closed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                this.rawMovieConverter?.Dispose();
                this.dsf?.Terminate();

                if (this.mutex != null)
                {
                    if (this.mutexOwned)
                    {
                        this.mutex.ReleaseMutex();
                        this.mutexOwned = false;
                    }
                    this.mutex.Close();
                    this.mutex.Dispose();
                    this.mutex = null;
                }
            }

            this.disposed = true;
        }
        
        ~MainController()
        {
            this.Dispose(false);
        }

        #region Event Handlers
        private void MainWindow_Load(object sender, EventArgs e)
        {
            this.settingsManager.LoadSettings(this.mainWindow);
        }

        private void MainWindow_Shown(object sender, EventArgs e)
        {
            this.mainWindow.Activate();
            // Conversion starts here rather than in Initialize, so it begins only after the form
            // is on screen and activated.
            this.rawMovieConverter.Start();
        }

        private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.settingsManager.SaveSettings(this.mainWindow);
        }

        private void MainWindow_Canceled(object sender, EventArgs e)
        {
            this.rawMovieConverter.Cancel();
        }
        #endregion Event Handlers

        public bool Initialize(string scriptPath)
        {
            this.mutex = new Mutex(false, JALLETORConst.RawMovieBatchMutexName);
            if (this.mutex == null)
            {
                return false;
            }
            
            // A zero timeout makes this a check that does not block: if another process holds the
            // named mutex, initialization fails at once.
            if (!this.mutex.WaitOne(0, false))
            {
                return false;
            }
            this.mutexOwned = true;

            this.dsf = new DSF();
            if (this.dsf == null)
            {
                return false;
            }
            
            uint err = this.dsf.Initialize();
            if (!DPPMWare.IsOK(err))
            {
                return false;
            }
            
            this.settingsManager = new SettingsManager();
            if (this.settingsManager == null)
            {
                return false;
            }
            
            this.mainWindow = new MainForm();
            if (this.mainWindow == null)
            {
                return false;
            }
            this.mainWindow.Load += new EventHandler(this.MainWindow_Load);
            this.mainWindow.Shown += new EventHandler(this.MainWindow_Shown);
            this.mainWindow.FormClosed += new FormClosedEventHandler(this.MainWindow_FormClosed);
            this.mainWindow.Canceled += new EventHandler(this.MainWindow_Canceled);

            IntPtr rootDirPath = IntPtr.Zero;
            // The IntPtr is passed as is to the converter as its root directory and is not read
            // here.
            err = this.dsf.GetSystemPropertyData<IntPtr>(DPPMWare.JalletorSystemPropertyID.EDS_SPROP_PROXY_EXCEDIR, out rootDirPath);
            if (!DPPMWare.IsOK(err))
            {
                return false;
            }
            
            uint converterThreadNumber = 0;
            err = this.dsf.GetSystemPropertyData<uint>(DPPMWare.JalletorSystemPropertyID.EDS_SPROP_PROXY_THREADNUM, out converterThreadNumber);
            if (!DPPMWare.IsOK(err))
            {
                return false;
            }

            this.rawMovieConverter = RawMovieConverter.Create(scriptPath, this.mainWindow, rootDirPath, converterThreadNumber);
            if (this.rawMovieConverter == null)
            {
                return false;
            }
            // This is set last because the converter is created with the form and must exist
            // before the form can use it as its data source.
            this.mainWindow.DataSource = this.rawMovieConverter;

            return true;
        }

        public void Run()
        {
            // This blocks until the form closes, and FormClosed has saved the settings by the time
            // it returns.
            this.mainWindow.ShowDialog();
        }
    }
}
