using System.Windows;
using System.Windows.Browser;

namespace SilverlightApplication
{
    public partial class App : Application
    {
        /// <summary>
        /// Handlers are attached before InitializeComponent so that startup, exit and unhandled
        /// errors are all routed from the start.
        /// </summary>
        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;
            this.InitializeComponent();
        }
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            this.RootVisual = new MainPage();
        }
        private void Application_Exit(object sender, System.EventArgs e)
        {
        }
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // If the app is running outside of the debugger then report the exception using
            // the browser's exception mechanism.
            if (!System.Diagnostics.Debugger.IsAttached)
            {
                // NOTE: This will allow the application to continue running after an exception has been thrown
                // but not handled. 
                e.Handled = true;
                // Reporting is deferred to the dispatcher so the script call runs after this event
                // returns rather than inside the failing call chain.
                Deployment.Current.Dispatcher.BeginInvoke(delegate
                {
                    this.ReportErrorToDOM(e);
                });
            }
        }
        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                string errorMessage = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Backslashes are doubled first so the later line-break escapes are not escaped
                // again; double quotes become single quotes so they cannot close the script string
                // literal.
                errorMessage = errorMessage.Replace(@"\", @"\\").Replace('"', '\'').Replace("\r\n", @"\n").Replace("\r", @"\r").Replace("\n", @"\n");

                // Any failure while building or evaluating the script is swallowed, so reporting
                // an error never raises a second unhandled exception.
                HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMessage + "\");");
            }
            catch (System.Exception)
            {
            }
        }
    }
}
