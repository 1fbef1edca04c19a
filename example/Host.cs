#:project ../src/SilverlightApplication1/SilverlightApplication1.csproj
// The start: the browser plug-in's part, then the chart that the page shows.
using SilverlightApplication1;
using Telerik.Windows.Controls;

// Start builds the page, so RootVisual is read only after it.
var app = new App();
app.Start();
// A name missing from Page.xaml gives null here, so the next line fails.
var chart = (RadChart) ((Page) app.RootVisual).FindName("RadChart1");
Console.WriteLine(chart.DefaultView.ChartTitle.Content + ": " + string.Join(", ", chart.ItemsSource.Cast<object>()));
Console.WriteLine("Legend: " + string.Join(", ", chart.DefaultView.ChartLegend.Items.Select(item => item.Label)));
