/*
 * Exercises the main menu through the App harness: each test seeds profile files with App.Seed,
 * drives controls by name inside Run or Start, then checks the shown form, the collected messages
 * and the profile lines left on disk. Tests that expect the error dialog go through Start, and
 * passing "No" as its answer is what ends the program there.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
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
			// Only three lines are written, far fewer than the other tests read back, so loading
			// profile 1 at start fails and the one message names the start routine.
			File.WriteAllLines(App.Profile(1), new[] { "7.21", "170", "805" });
			App app = App.Start(a => { });
			Assert.Contains("_main_app_start", Assert.Single(app.Messages));
		}
	
		[Fact]
		public void IstruzStartsPocketWordWithTheManual()
		{
			// A Pword.exe of the test's own, in the working directory, records what it opens.
			string dir = Path.Combine(Path.GetTempPath(), "b4p-istruz");
			string opened = Path.Combine(dir, "opened.txt");
			Directory.CreateDirectory(Path.Combine(dir, "Windows"));
			File.Delete(opened);
			// The script writes its arguments to opened.txt in its own working directory, which is
			// why the current directory is switched to dir before the click.
			File.WriteAllText(Path.Combine(dir, "Windows", "Pword.exe"), "#!/bin/sh\necho \"$*\" > opened.txt\n");
			// Without the execute bit the script could not be launched on a Unix host.
			Process.Start("chmod", "+x " + Path.Combine(dir, "Windows", "Pword.exe")).WaitForExit();
			string home = Environment.CurrentDirectory;
			Environment.CurrentDirectory = dir;
			try {
				App.Seed(1);
				App.Run(app => app.Click("istruz"));
				// The launch is not awaited, so the test polls for the file for up to about ten
				// seconds (100 tries of 100 ms).
				for (int i = 0; i < 100 && !File.Exists(opened); i++) {
					Thread.Sleep(100);
				}
			} finally {
				// Restored in finally so a failing run does not leave later tests in the temporary
				// directory.
				Environment.CurrentDirectory = home;
			}
			Assert.Equal(@"SD Card\Wolf_Pocket_IT\Leggimi_Wolf_Pocket_IT.doc", File.ReadAllText(opened).Trim());
		}

		[Fact]
		public void EachProfileIsOpenedSavedAndReloadedFromItsOwnFile()
		{
			App.Seed(1);
			App.Seed(2, (19, "Car two"));
			App.Seed(3, (19, "Car three"), (2, "150"));
			App.Run(app => {
				// Index 2 opens the file seeded as profile 3, "Car three".
				app.Combo("combobox2").SelectedIndex = 2;
				app.Click("apri");
				Assert.Equal("Car three", app.Shown.Text);
				app.Click("ritornainput");
				Assert.Equal("150", app["pesopalla"].Text);
				app["pesopalla"].Text = "160";
				// Leaving the input form saves the edited weight into profile 3 only; profile 2
				// still shows its own 170 and profile 1 stays equal to the default.
				app.Click("esciinput");
				app.Combo("combobox2").SelectedIndex = 1;
				app.Click("apri");
				Assert.Equal("Car two", app.Shown.Text);
				Assert.Equal("170", app["pesopalla"].Text);
			});
			// Seed takes one-based line numbers: the (2, "150") pair is read back as element 1.
			Assert.Equal("160", App.Lines(3)[1]);
			Assert.Equal(App.DefaultProfile, App.Lines(1));
		}

		[Fact]
		public void OffSavesTheProfileLevelAndEndsTheProgram()
		{
			App.Seed(1, (13, "20"));
			App app = App.Run(a => a.Click("off"));
			Assert.Equal("0", App.Lines(1)[12]);
			Assert.True(app.Program.quitFlag);
			Assert.Empty(app.Program.htControls);
		}

		[Fact]
		public void ErrorDialogAnsweredNoEndsTheProgram()
		{
			App.Seed(1);
			App app = App.Start(a => {
				a.Click("opzioni");
				a["grammi"].Text = "abc";
				a["gran"].Focus();
			}, "No");
			// Answering No ends the program, which the empty htControls confirms.
			Assert.StartsWith("An error occurred on sub _main_grammi_lostfocus.", Assert.Single(app.Messages));
			Assert.Empty(app.Program.htControls);
		}
	}
}
