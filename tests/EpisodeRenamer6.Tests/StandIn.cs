/*
 * Sets up UI tests of the main window against a local Python lookup server. The static constructor
 * starts the server once per process and reads its port from the server's first output line, and
 * Start points the lookup URLs and API key in the program's settings at it. For each test,
 * FormTestBase clears the saved user settings, rebuilds the settings instance and opens a window.
 * It then reaches the window's private fields and protected event methods through reflection.
 * Tests write empty files into a temporary folder, load it with the reload button, and poll until
 * the isRunning field turns false.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EpisodeRenamer6.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EpisodeRenamer6.Tests
{
	/// <summary>
	/// Starts the stand-in lookup server (stubs/tvserver.py) once for the test run and points the
	/// program's lookup settings at it.
	/// </summary>
	public static class StandIn
	{
		static StandIn()
		{
			var root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			// Walks up from the test output directory to the first ancestor that contains a stubs
			// folder.
			while (!Directory.Exists(Path.Combine(root.FullName, "stubs")))
				root = root.Parent;
			var server = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(root.FullName, "stubs", "tvserver.py")}\" 0") { UseShellExecute = false, RedirectStandardOutput = true });
			// Kills the server when the test process exits, so it does not outlive the run.
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => server.Kill();
			url = "http://127.0.0.1:" + server.StandardOutput.ReadLine();
		}

		private static readonly string url;

		public static void Start()
		{
			// RestartSettings calls this after every rebuild, because a new Settings instance no
			// longer holds these values.
			Settings.Default["TVMazeUrl"] = url + "/tvmaze";
			Settings.Default["TVDBUrl"] = url + "/tvdb";
			Settings.Default["TVDBApiKey"] = "test";
		}
	}

	/// <summary>
	/// Each test gets a new main window, shown, with default user settings and an empty media folder.
	/// </summary>
	public abstract class FormTestBase : IDisposable
	{
		protected EpisodeRenamer6 form;
		protected readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

		protected FormTestBase()
		{
			// Continuations posted by the window's code then run on this thread when WaitFor pumps
			// messages.
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			// No saved user settings: they live in <local app data>/<company>/<assembly>_<evidence>.
			var appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			foreach (var saved in Directory.GetDirectories(appData).SelectMany(x => Directory.GetDirectories(x, "EpisodeRenamer6.Tests*")))
				Directory.Delete(saved, true);
			RestartSettings();
			OpenForm();
		}

		// Settings read anew from the saved user settings, as on the next start.
		protected static void RestartSettings()
		{
			// Replaces the private static instance behind Settings.Default, so values changed in
			// memory by earlier code are dropped and saved user settings are read again.
			typeof(Settings).GetField("defaultInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, SettingsBase.Synchronized(new Settings()));
			StandIn.Start();
		}

		protected void OpenForm()
		{
			// Disposes any earlier window so that the next one starts from scratch, as after a
			// restart.
			form?.Dispose();
			form = new EpisodeRenamer6();
			form.Show();
		}

		protected T Get<T>(string name) => (T)typeof(EpisodeRenamer6).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

		protected void Click(string button) => Get<Button>(button).PerformClick();

		protected List<IMediaOption> Entries => Get<FlowLayoutPanel>("renamingFP").Controls.OfType<IMediaOption>().ToList();

		protected IMediaOption Entry(string fileName) => Entries.Single(x => x.FileInformation.Name == fileName);

		protected string[] NewNames => Entries.Select(x => x.NewFileName).ToArray();

		/// <summary>
		/// Calls a protected On method so the control's event handlers run as they would for user
		/// input.
		/// </summary>
		protected static void Raise(Control control, string method, EventArgs e) => typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

		protected void WaitFor(Func<bool> done)
		{
			var end = DateTime.Now.AddSeconds(30);
			while (!done())
			{
				// Fails the test once 30 seconds pass without done returning true.
				Assert.True(DateTime.Now < end, "timed out");
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		protected void WaitUntilLoaded() => WaitFor(() => !Get<bool>("isRunning"));

		protected string[] MakeFiles(params string[] names)
		{
			var paths = names.Select(name => Path.Combine(folder, name)).ToArray();
			foreach (var path in paths)
			{
				// Names may include subfolders, which are created first.
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				File.WriteAllText(path, "");
			}
			return paths;
		}

		// Types the folder into the media folder box and presses "Reload Folder".
		protected void LoadFolder(params string[] names)
		{
			MakeFiles(names);
			Get<TextBox>("mediaFolderTB").Text = folder;
			Click("reloadMediaBTN");
			WaitUntilLoaded();
		}

		protected void Select(IMediaOption entry) => Raise((Control)entry, "OnClick", EventArgs.Empty);

		public void Dispose()
		{
			form.Dispose();
			Directory.Delete(folder, true);
		}
	}
}
