// Stands in for the Silverlight runtime: only the members called; nothing is drawn.
using System.Collections.Generic;
using System.Xml.Linq;

namespace System.Windows
{
    public enum Visibility { Visible, Collapsed }
    public enum WindowStyle { SingleBorderWindow }
    public enum WindowResizeEdge { Left, Right, Bottom, BottomLeft, BottomRight }
    public enum MessageBoxButton { OK }
    public class StartupEventArgs : EventArgs { }
    public class RoutedEventArgs : EventArgs { }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject;
        public bool Handled;
    }

    public class Application
    {
        public static Application Current;
        public UIElement RootVisual;
        public bool IsRunningOutOfBrowser;
        public List<Window> Windows = new();
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public Application() => Current = this;
        public void Start() => Run(() => Startup?.Invoke(this, new StartupEventArgs()));

        internal static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                var args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = e };
                Current.UnhandledException?.Invoke(Current, args);
                if (!args.Handled)
                    throw;
            }
            while (Deployment.Current.Dispatcher.Queued.TryDequeue(out Action queued))
                queued();
        }

        public static void LoadComponent(object component, Uri resourceLocator) => Load(component, component,
            XElement.Load(component.GetType().Assembly.GetManifestResourceStream(resourceLocator.OriginalString.Split(";component/")[1])));

        private static void Load(object root, object element, XElement xaml)
        {
            foreach (XAttribute attribute in xaml.Attributes())
                if (attribute.Name.LocalName == "Name")
                    ((FrameworkElement)root).Names[attribute.Value] = element;
                else if (element.GetType().GetEvent(attribute.Name.LocalName) is Reflection.EventInfo info)
                    info.AddEventHandler(element, Delegate.CreateDelegate(info.EventHandlerType, root, attribute.Value));
            foreach (XElement child in xaml.Elements())
            {
                object created = Activator.CreateInstance(Type.GetType("System.Windows.Controls." + child.Name.LocalName));
                (element as Controls.Panel)?.Children.Add((UIElement)created);
                Load(root, created, child);
            }
        }
    }

    public class Deployment
    {
        public static Deployment Current = new();
        public Threading.Dispatcher Dispatcher = new();
    }

    public class UIElement
    {
        public event EventHandler MouseLeftButtonDown;

        public void Press() => Application.Run(Pressed);
        internal virtual void Pressed() => MouseLeftButtonDown?.Invoke(this, EventArgs.Empty);
    }

    public class FrameworkElement : UIElement
    {
        internal Dictionary<string, object> Names = new();

        public object FindName(string name) => Names.GetValueOrDefault(name);
    }

    public class Window
    {
        public double Width, Height;
        public string Title;
        public FrameworkElement Content;
        public Visibility Visibility = Visibility.Collapsed;
        public WindowStyle WindowStyle { get; set => field = Visibility == Visibility.Visible ? throw new InvalidOperationException() : value; }

        public Window() => Application.Current.Windows.Add(this);
        public void Close() => Application.Current.Windows.Remove(this);
        /// <summary>
        /// These print the title (and edge) to the console, while Silverlight's DragMove and
        /// DragResize move or resize the window with the mouse.
        /// </summary>
        public void DragMove() => Console.WriteLine(Title + ": move");
        public void DragResize(WindowResizeEdge edge) => Console.WriteLine(Title + ": resize " + edge);
    }

    public static class MessageBox
    {
        /// <summary>
        /// Writes the caption and text to the console instead of showing a modal dialog as
        /// Silverlight does.
        /// </summary>
        public static void Show(string text, string caption, MessageBoxButton button) => Console.WriteLine(caption + ": " + text);
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        internal Queue<Action> Queued = new();

        public void BeginInvoke(Action action) => Queued.Enqueue(action);
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window = new();
    }

    public class HtmlWindow
    {
        /// <summary>
        /// Prints the script instead of running it as JavaScript in the hosting page, as
        /// Silverlight's HtmlWindow.Eval does.
        /// </summary>
        public void Eval(string code) => Console.WriteLine(code);
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement { }
    public class Grid : Panel { }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children = new();
    }

    public class Button : FrameworkElement
    {
        public event EventHandler<RoutedEventArgs> Click;

        internal override void Pressed() => Click?.Invoke(this, new RoutedEventArgs());
    }
}

namespace System.Windows.Documents { class Empty { } }
namespace System.Windows.Ink { class Empty { } }
namespace System.Windows.Media.Animation { class Empty { } }
