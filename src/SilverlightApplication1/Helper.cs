/*
 * Looks up a keyed resource in a XAML resource dictionary embedded in the charting theme.
 * FindResource reparses the theme on every call and returns the type's default value when the
 * stream is missing or the key is absent.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Resources;

namespace SilverlightApplication1 {
	public static class Helper {
		private const string DefaultThemeUri = "/Telerik.Windows.Controls.Charting;component/Themes/Generic.xaml";

		public static TResourceType FindResource<TResourceType>(string resourceKey) {
			Uri themeUri = new Uri(DefaultThemeUri, UriKind.Relative);

			ResourceDictionary rd = LoadResourceDictionary(themeUri);
			if (rd != null && rd.Contains(resourceKey)) {
				// The cast throws if the stored value is not a TResourceType.
				return (TResourceType) rd[resourceKey];
			}

			return default(TResourceType);
		}

		private static ResourceDictionary LoadResourceDictionary(Uri source) {
			StreamResourceInfo xamlFile = null;
			try {
				xamlFile = Application.GetResourceStream(source);
				if (xamlFile == null || xamlFile.Stream == null) {
					return null;
				}
			}
			catch {
				return null;
			}

			StreamReader reader = new StreamReader(xamlFile.Stream);

			try {
				string xamlFileContent = reader.ReadToEnd();
				// A non-dictionary root yields null, but XAML parse errors propagate.
				return XamlReader.Load(xamlFileContent) as ResourceDictionary;
			}
			finally {
				if (reader != null)
					reader.Dispose();
			}
		}
	}
}
