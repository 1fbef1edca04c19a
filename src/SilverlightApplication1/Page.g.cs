using System;
using System.Windows;
using Telerik.Windows.Controls;

namespace SilverlightApplication1 {
	public partial class Page {
		internal RadChart RadChart1;
		private void InitializeComponent() {
			Application.LoadComponent(this, new Uri("/SilverlightApplication1;component/Page.xaml", UriKind.Relative));
			this.RadChart1 = (RadChart) this.FindName("RadChart1");
		}
	}
}
