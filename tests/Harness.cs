using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dbasic.Tests
{
	/// <summary>
	/// Starts the program as Main does, runs a test's steps once its message loop is idle, then
	/// closes the main form. Message boxes are answered from a timer: the text is recorded and the
	/// button named by the next answer (else the first button) is clicked.
	/// </summary>
	public class App
	{
		public b4p Program;
		public readonly List<string> Messages = new List<string>();
		public readonly Queue<string> Answers;
		readonly HashSet<Form> answered = new HashSet<Form>();

		public App(string[] answers)
		{
			Answers = new Queue<string>(answers);
		}

		public static readonly string[] DefaultProfile = {
			"7.21", "170", "805", "0.335", "4.5", "1", "175", "15", "58.2", "2", "0", "400", "0",
			"0", "15", "4.5", "15", "5", "7x65R Vulkan", "5", "50", "100", "150", "200", "250", "300", ""
		};

		/// <summary>
		/// Writes profile n as the default profile with some of its lines (numbered from 1) changed.
		/// </summary>
		public static void Seed(int n, params (int line, string value)[] changes)
		{
			string[] lines = (string[])DefaultProfile.Clone();
			foreach (var change in changes) {
				lines[change.line - 1] = change.value;
			}
			File.WriteAllLines(Profile(n), lines);
		}

		public static string Profile(int n)
		{
			return Path.Combine(Application.StartupPath, "Car" + n + ".txt");
		}

		public static string[] Lines(int n)
		{
			return File.ReadAllLines(Profile(n));
		}

		public static App Run(Action<App> steps, params string[] answers)
		{
			App app = Start(steps, answers);
			Assert.DoesNotContain(app.Messages, m => m.StartsWith("An error occurred"));
			return app;
		}

		/// <summary>
		/// As Run, where the test itself looks at the error dialogs.
		/// </summary>
		public static App Start(Action<App> steps, params string[] answers)
		{
			App app = new App(answers);
			Exception failure = null;
			Thread thread = new Thread(() => {
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
				timer.Interval = 20;
				timer.Tick += delegate { app.AnswerMessageBoxes(); };
				timer.Start();
				EventHandler idle = null;
				idle = delegate {
					app.Program = (b4p)Thread.GetData(Thread.GetNamedDataSlot("b4p"));
					if (app.Program.mainForm == null || !app.Program.mainForm.Visible) {
						return;
					}
					Application.Idle -= idle;
					try {
						steps(app);
					} catch (Exception e) {
						failure = e;
					}
					if (!app.Program.quitFlag) {
						app.Program.mainForm.Close();
					}
				};
				Application.Idle += idle;
				try {
					new b4p(new string[0]);
				} finally {
					Application.Idle -= idle;
					timer.Dispose();
				}
			});
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			if (!thread.Join(TimeSpan.FromMinutes(2))) {
				throw new TimeoutException("the program did not end");
			}
			if (failure != null) {
				ExceptionDispatchInfo.Capture(failure).Throw();
			}
			return app;
		}

		void AnswerMessageBoxes()
		{
			foreach (Form box in Application.OpenForms.Cast<Form>().ToArray()) {
				if (box.GetType().Name != "MessageBoxForm" || !answered.Add(box)) {
					continue;
				}
				Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
				Button[] buttons = box.Controls.OfType<Button>().ToArray();
				string answer = Answers.Count > 0 ? Answers.Dequeue() : null;
				// Past 50 boxes the program is caught in a loop of dialogs: the last button ("No") ends it.
				Button button = Messages.Count > 50 ? buttons.Last() : buttons.First(b => answer == null || b.Text == answer);
				button.PerformClick();
			}
		}

		public Control this[string name]
		{
			get { return (Control)Program.htControls["__main_" + name]; }
		}

		public NumericUpDown Spinner(string name)
		{
			return (NumericUpDown)this[name];
		}

		public CheckBox Check(string name)
		{
			return (CheckBox)this[name];
		}

		public ComboBox Combo(string name)
		{
			return (ComboBox)this[name];
		}

		public Form Shown
		{
			get { return Program.shownForm; }
		}

		public void Click(string name)
		{
			Control control = this[name];
			Assert.True(control.Visible && control.Enabled, name + " can't be clicked");
			if (control is Button) {
				((Button)control).PerformClick();
			} else {
				// A check box toggles, then raises Click, as under the mouse.
				typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
			}
		}

		/// <summary>
		/// A key pressed while the control has the focus.
		/// </summary>
		public void Press(string name, char key)
		{
			Assert.True(this[name].Focus(), name + " takes no focus");
			typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this[name], new object[] { new KeyPressEventArgs(key) });
		}

		/// <summary>
		/// Types text into a field and leaves it for the control named next, as a person does.
		/// </summary>
		public void Type(string name, string text, string next)
		{
			Assert.True(this[name].Focus(), name + " takes no focus");
			this[name].Text = text;
			this[next].Focus();
			Application.DoEvents();
		}

		public string Last
		{
			get { return Messages.Count == 0 ? null : Messages[Messages.Count - 1]; }
		}
	}
}
