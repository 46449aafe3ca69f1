using System;
using System.Windows;

namespace Selnevel.Jalletor.Jalletor4DPRAWTool
{
    /// <summary>
    /// The DPRAW tool's application: started by the App with
    /// /MAIN mainWindowHandle /OWNERWND ownerWindowHandle /PATH "script".
    /// </summary>
    public class App : Application
    {
        private MainViewModel _viewModel;

        [STAThread]
        public static void Main()
        {
            App app = new App();
            app.Run();
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            // The view model reads the command line, opens the script's image and shows the
            // window; without a /PATH (or when the script is refused) there is nothing to show.
            _viewModel = new MainViewModel();
            if (!_viewModel.Initialize())
            {
                Shutdown();
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            // The window has closed (OK has already written the result script): stop the engine.
            if (null != _viewModel)
            {
                _viewModel.Terminate();
                _viewModel = null;
            }
            base.OnExit(e);
        }
    }
}
