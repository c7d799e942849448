using System.IO;
using Xunit;

namespace Dbasic.Tests
{
	public class MenuTests
	{
		[Fact]
		public void StartShowsTheMenuWithProfileOneLoaded()
		{
			App.Seed(1);
			App.Run(app => {
				Assert.Same(app["cervopocket"], app.Shown);
				Assert.True(app.Shown.Visible);
				Assert.Equal("Car. 1", app.Combo("combobox2").Text);
				Assert.Equal("7.21", app["calibro"].Text);
				Assert.Equal("7x65R Vulkan", app["commento"].Text);
				Assert.Equal(5, app.Combo("combobox1").SelectedIndex);
				Assert.Equal(400, app.Spinner("distanza").Value);
				Assert.Equal(1000, app.Spinner("distanza").Maximum);
				Assert.Equal(-20, app.Spinner("temp").Minimum);
				Assert.Equal(2, app.Spinner("numtacche").Minimum);
			});
		}

		[Fact]
		public void ShortProfileBringsTheErrorDialog()
		{
			File.WriteAllLines(App.Profile(1), new[] { "7.21", "170", "805" });
			App app = App.Start(a => { });
			Assert.Contains("_main_app_start", Assert.Single(app.Messages));
		}
	}
}
