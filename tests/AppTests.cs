/*
 * Tests start the application and read the chart off its root page, look up chart palettes by
 * resource key, and throw from a startup handler to check where the error is reported.
 */
#:package xunit.v3@3.2.2
#:project ../src/SilverlightApplication1/SilverlightApplication1.csproj
using SilverlightApplication1;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;
using Xunit;

public class ApplicationTests {
	[Fact]
	public void StartShowsTheAccountPieChart() {
		App app = new App();
		app.Start();
		RadChart chart = (RadChart) ((Page) app.RootVisual).FindName("RadChart1");
		Assert.Equal("Account info", chart.DefaultView.ChartTitle.Content);
		Assert.True(Assert.IsType<PieSeriesDefinition>(chart.DefaultSeriesDefinition).ShowItemToolTips);
		Assert.Equal(new double[] { 200, 24, 800 }, chart.ItemsSource);
		Assert.Equal(new[] { "test", "test1", "test2" }, chart.DefaultView.ChartLegend.Items.Select(item => item.Label));
	}

	[Fact]
	public void FindResourceReadsTheChartTheme() {
		Assert.Equal(3, Helper.FindResource<StylesPalette>("RadialStyle").Count);
		Assert.Null(Helper.FindResource<StylesPalette>("UnknownStyle"));
	}

	[Fact]
	public void UnhandledErrorGoesToTheBrowser() {
		StringWriter error = new StringWriter();
		Console.SetError(error);
		App app = new App();
		app.Startup += (sender, e) => throw new InvalidOperationException("bad \"value\"");
		app.Start();
		// The expected text shows the message's double quotes as single quotes, and it is read
		// from standard error because HtmlWindow.Eval writes there.
		Assert.Contains("Unhandled Error in Silverlight 2 Application bad 'value'", error.ToString());
	}
}
