// Stand-in for Silverlight's runtime: elements hold what is set and print as text; nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public class StartupEventArgs : EventArgs { }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception exceptionObject) { ExceptionObject = exceptionObject; }
        public Exception ExceptionObject { get; }
        public bool Handled { get; set; }
    }

    public class Application
    {
        static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        public event StartupEventHandler Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;
        public UIElement RootVisual { get; set; }

        /// <summary>
        /// Only the element tree and x:Name are read from the XAML, found as a resource by file
        /// name alone; other attributes are dropped, whereas Silverlight also sets the properties
        /// they declare.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            Stream xaml = component.GetType().Assembly.GetManifestResourceStream(Path.GetFileName(resourceLocator.OriginalString));
            Load(component, XElement.Load(xaml), component);
        }

        // Builds each element declared under a XAML element into parent; a property element such as
        // <Application.Resources> is passed over.
        static void Load(object parent, XElement declared, object component)
        {
            foreach (XElement element in declared.Elements().Where(e => !e.Name.LocalName.Contains('.')))
            {
                string ns = element.Name.NamespaceName;
                ns = ns.StartsWith("clr-namespace:") ? ns.Substring(14).Split(';')[0] : "System.Windows.Controls";
                UIElement child = (UIElement)Activator.CreateInstance(Type.GetType(ns + "." + element.Name.LocalName));
                string name = (string)element.Attribute(Xaml + "Name");
                if (name != null) ((FrameworkElement)component).Names[name] = child;
                if (parent is Panel panel) panel.Children.Add(child);
                else ((UserControl)parent).Content = child;
                Load(child, element, component);
            }
        }

        // The plug-in's run: each call into the application that throws raises UnhandledException,
        // and an exception that no handler marks handled ends the program.
        internal void Run()
        {
            Call(() => Startup?.Invoke(this, new StartupEventArgs()));
            Console.WriteLine(RootVisual);
            Queue<Action> queued = Deployment.Current.Dispatcher.Queued;
            while (queued.Count > 0) Call(queued.Dequeue());
            Exit?.Invoke(this, EventArgs.Empty);
        }

        void Call(Action action)
        {
            try { action(); }
            catch (Exception ex)
            {
                var e = new ApplicationUnhandledExceptionEventArgs(ex);
                UnhandledException?.Invoke(this, e);
                if (!e.Handled) throw;
            }
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();
        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public struct Thickness
    {
        /// <summary>
        /// Only one uniform length is kept, whereas Silverlight's Thickness holds separate Left,
        /// Top, Right and Bottom values.
        /// </summary>
        public Thickness(double uniformLength) { UniformLength = uniformLength; }
        public double UniformLength { get; }
    }

    public class UIElement { }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();
        public object FindName(string name) { return Names.GetValueOrDefault(name); }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        internal readonly Queue<Action> Queued = new Queue<Action>();
        /// <summary>
        /// Actions are only queued here, for Application.Run to call after Startup; this returns
        /// nothing, whereas Silverlight's BeginInvoke returns a DispatcherOperation.
        /// </summary>
        public void BeginInvoke(Action action) { Queued.Enqueue(action); }
    }
}

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        public Brush Background { get; set; }
        public Thickness BorderThickness { get; set; }
    }

    public class ContentControl : Control
    {
        public object Content { get; set; }
        public override string ToString() { return Content?.ToString(); }
    }

    public class UserControl : Control
    {
        public UIElement Content { get; set; }
        public override string ToString() { return Content?.ToString(); }
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
        public override string ToString() { return string.Join(Environment.NewLine, Children); }
    }

    public class Grid : Panel { }
}

namespace System.Windows.Media
{
    public class Brush { }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color) { Color = color; }
        public Color Color { get; }
    }

    public struct Color { public byte A, R, G, B; }

    public static class Colors
    {
        public static Color Transparent { get { return new Color { R = 255, G = 255, B = 255 }; } }
    }

    namespace Animation { }
}

namespace System.Windows.Ink { }

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    // The page's script engine: the script goes to standard error, where the page's console shows it.
    public class HtmlWindow
    {
        /// <summary>
        /// The script is never run and null is returned, whereas Silverlight evaluates it in the
        /// page.
        /// </summary>
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}
