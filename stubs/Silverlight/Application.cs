// Stand-in for the Silverlight runtime and browser plug-in.
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        // The URI is /Assembly;component/File.xaml; the file is embedded under the assembly's root namespace.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            using (Stream stream = Assembly.Load(parts[0]).GetManifestResourceStream(parts[0] + "." + parts[1]))
            {
                XamlReader.Apply(component, XElement.Load(stream));
            }
        }

        // The plug-in's part: start, load the page, run the queued work, show the page, exit.
        public void Run(TextWriter screen)
        {
            this.Guard(() => this.Startup?.Invoke(this, new StartupEventArgs()));
            this.Guard(() => (this.RootVisual as FrameworkElement)?.Load());
            Queue<Action> queue = Deployment.Current.Dispatcher.Queue;
            while (queue.Count > 0)
            {
                this.Guard(queue.Dequeue());
            }
            this.RootVisual?.Write(screen, "");
            this.Exit?.Invoke(this, EventArgs.Empty);
        }

        // An exception not marked handled is thrown on.
        private void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
                this.UnhandledException?.Invoke(this, e);
                if (!e.Handled)
                {
                    throw;
                }
            }
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();
        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        internal readonly Queue<Action> Queue = new Queue<Action>();

        /// <summary>
        /// Unlike Silverlight's BeginInvoke, which returns a DispatcherOperation, this returns
        /// nothing, and the action only waits in the queue until Run drains it after loading.
        /// </summary>
        public void BeginInvoke(Action action)
        {
            this.Queue.Enqueue(action);
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        /// <summary>
        /// Silverlight's Eval runs the script in the page and returns its result; this stub only
        /// writes the code to standard error and returns nothing.
        /// </summary>
        public void Eval(string code)
        {
            Console.Error.WriteLine(code);
        }
    }
}
