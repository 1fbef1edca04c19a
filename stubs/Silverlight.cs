// Stand-in for the Silverlight runtime: the members that this application calls.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Resources;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows {
	public class StartupEventArgs : EventArgs {
	}
	public class ApplicationUnhandledExceptionEventArgs : EventArgs {
		public Exception ExceptionObject { get; set; }
		public bool Handled { get; set; }
	}
	public class Application {
		public event EventHandler<StartupEventArgs> Startup;
		public event EventHandler Exit;
		public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;
		public UIElement RootVisual { get; set; }
		public static StreamResourceInfo GetResourceStream(Uri uriResource) {
			string[] parts = uriResource.OriginalString.TrimStart('/').Split(";component/");
			return new StreamResourceInfo { Stream = Assembly.Load(parts[0]).GetManifestResourceStream(parts[0] + "." + parts[1].Replace('/', '.')) };
		}
		public static void LoadComponent(object component, Uri resourceLocator) {
			XamlReader.Load(XElement.Load(GetResourceStream(resourceLocator).Stream), component, component);
		}
		public void Start() {
			try {
				this.Startup?.Invoke(this, new StartupEventArgs());
			}
			catch (Exception e) {
				var args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = e };
				this.UnhandledException?.Invoke(this, args);
				if (!args.Handled) {
					throw;
				}
			}
		}
	}
	public class Deployment {
		public static Deployment Current { get; } = new();
		public Dispatcher Dispatcher { get; } = new();
	}
	public class UIElement {
	}
	public class FrameworkElement : UIElement {
		internal Dictionary<string, object> names = new();
		public object FindName(string name) {
			return this.names.GetValueOrDefault(name);
		}
	}
	public class ResourceDictionary : Dictionary<object, object> {
		public bool Contains(object key) {
			return this.ContainsKey(key);
		}
	}
	public class Style {
	}
}

namespace System.Windows.Controls {
	public class UserControl : FrameworkElement {
		public UIElement Content { get; set; }
	}
	public class Grid : FrameworkElement {
		public List<UIElement> Children { get; } = new();
	}
}

namespace System.Windows.Threading {
	public class Dispatcher {
		/// <summary>
		/// Runs the action at once on the calling thread, unlike Silverlight, whose BeginInvoke
		/// queues it to run later on the UI thread.
		/// </summary>
		public void BeginInvoke(Action action) {
			action();
		}
	}
}

namespace System.Windows.Resources {
	public class StreamResourceInfo {
		public Stream Stream { get; set; }
	}
}

namespace System.Windows.Browser {
	public static class HtmlPage {
		public static HtmlWindow Window { get; } = new();
	}
	public class HtmlWindow {
		/// <summary>
		/// Writes the script to standard error instead of running it as JavaScript in the page, as
		/// Silverlight's Eval does.
		/// </summary>
		public void Eval(string code) {
			Console.Error.WriteLine(code);
		}
	}
}

namespace System.Windows.Markup {
	public static class XamlReader {
		private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
		public static object Load(string xaml) {
			return Load(XElement.Parse(xaml), null, null);
		}
		internal static object Load(XElement element, object target, object root) {
			target ??= Activator.CreateInstance(TypeOf(element.Name));
			root ??= target;
			string name = (string) element.Attribute(X + "Name");
			if (name != null) {
				((FrameworkElement) root).names[name] = target;
			}
			foreach (XElement child in element.Elements()) {
				// Property elements, whose names contain a dot, are skipped, so their values are
				// never set, unlike Silverlight's XAML parser, which applies them.
				if (child.Name.LocalName.Contains('.')) {
					continue;
				}
				object item = Load(child, null, root);
				if (target is IDictionary dictionary) {
					dictionary[(string) child.Attribute(X + "Key")] = item;
				}
				else if (target is UserControl control) {
					control.Content = (UIElement) item;
				}
				else if (target is Grid grid) {
					grid.Children.Add((UIElement) item);
				}
				else {
					((IList) target).Add(item);
				}
			}
			return target;
		}
		private static Type TypeOf(XName name) {
			string[] parts = name.NamespaceName.Split(':', ';', '=');
			if (parts[0] == "clr-namespace") {
				return Assembly.Load(parts[3]).GetType(parts[1] + "." + name.LocalName);
			}
			return Array.Find(typeof(XamlReader).Assembly.GetTypes(), type => type.Name == name.LocalName);
		}
	}
}
