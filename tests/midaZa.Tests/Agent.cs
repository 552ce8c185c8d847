using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace midaZa.Tests
{
    /// <summary>
    /// One test's agent, installed as the installer would: a fresh installation directory in
    /// the registry, the reminders server stand-in as the proxy, and the main window shown and
    /// driven through its own controls. Modal dialogs are recorded and answered by a timer.
    /// </summary>
    public class Agent : IDisposable
    {
        public static readonly string TestDirectory = Path.GetDirectoryName(new Uri(typeof(Agent).Assembly.CodeBase).LocalPath);
        public static readonly string Root = FindRoot();
        public readonly string InstallDirectory = Path.Combine(Path.GetTempPath(), "midaZa-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> Dialogs = new List<string>();
        readonly HashSet<Form> answered = new HashSet<Form>();
        public readonly List<string> ServerOutput = new List<string>();
        public string UpdateAnswer = "laterButton";
        public mainWindow Window;
        readonly System.Windows.Forms.Timer dialogTimer = new System.Windows.Forms.Timer();
        Process server;

        public Agent(string latestVersion = "1.0.0.0")
        {
            Directory.CreateDirectory(InstallDirectory);
            RegistryKey midaZaKey = Registry.LocalMachine.CreateSubKey("Software\\midaZa");
            midaZaKey.SetValue("InstallDirectory", InstallDirectory);
            midaZaKey.SetValue("version", "1.0.0.0");
            midaZaKey.Close();
            Registry.LocalMachine.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run").Close();
            StartServer(latestVersion);

            dialogTimer.Interval = 200;
            dialogTimer.Tick += AnswerDialogs;
            dialogTimer.Start();
        }

        public void StartServer(string latestVersion)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            string stubs = Path.Combine(Root, "stubs");
            ProcessStartInfo startInfo = new ProcessStartInfo("python3", string.Format("\"{0}\" {1} \"{2}\" {3} \"{4}\"",
                Path.Combine(stubs, "server.py"), port, Path.Combine(stubs, "accounts.json"), latestVersion,
                Path.Combine(Agent.TestDirectory, "setup.exe")));
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            ServerOutput.Clear();
            server = Process.Start(startInfo);
            server.OutputDataReceived += (sender, e) => { lock (ServerOutput) { ServerOutput.Add(e.Data); } };
            server.BeginOutputReadLine();
            Assert.True(Pump(() => ServerOutput.Count > 0, 10), "the server stand-in did not start");
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
        }

        public void StopServer()
        {
            if (!server.HasExited)
            {
                server.Kill();
                server.WaitForExit();
            }
        }

        public mainWindow Show()
        {
            Window = new mainWindow();
            Window.Show();
            WaitForUpdateCheck(Window);
            return Window;
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Window.Controls.Find(name, true)[0];
        }

        public void Click(string buttonName)
        {
            Find<Button>(buttonName).PerformClick();
        }

        public void Menu(string itemName)
        {
            MenuItem(itemName).PerformClick();
        }

        public ToolStripItem MenuItem(string itemName, ToolStripItemCollection items = null)
        {
            foreach (ToolStripItem item in items ?? Window.MainMenuStrip.Items)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                ToolStripItem found = item.Name == itemName ? item : menuItem == null ? null : MenuItem(itemName, menuItem.DropDownItems);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public static void RaiseClick(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        public string Status(string labelName = "statusLabelRight")
        {
            return Find<StatusStrip>("statusStrip").Items[labelName].Text;
        }

        public string Preferences
        {
            get { return Path.Combine(InstallDirectory, "preferences.xml"); }
        }

        public void SignIn(string eMail, string password)
        {
            Menu("settingsToolStripMenuItem");
            Find<TextBox>("eMailTextBox").Text = eMail;
            Find<TextBox>("passwordTextBox").Text = password;
            Click("okSettingsButton");
            Assert.True(Pump(() => Status().StartsWith("Retrieved Details")), "details were not retrieved");
        }

        /// <summary>Pumps the window's messages until the condition holds or the time is up.</summary>
        public bool Pump(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Waits for the update check that a window starts at its load, whose outcome (and the
        /// details retrieved meanwhile) the tests read as soon as the window is shown.
        /// </summary>
        void WaitForUpdateCheck(mainWindow window)
        {
            Thread thread = (Thread)typeof(mainWindow).GetField("checkForUpdatesThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
            Assert.True(Pump(() => (thread.ThreadState & System.Threading.ThreadState.Stopped) != 0), "the update check did not end");
        }

        void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => !(f is mainWindow) && f.Visible && !f.IsDisposed).ToList())
            {
                if (!answered.Add(dialog))
                {
                    continue;
                }
                Dialogs.Add(dialog.Text + " / " + string.Join(" / ", dialog.Controls.Cast<Control>().Select(c => c.Text)));
                if (dialog is UpdateScreen)
                {
                    Button answer = (Button)dialog.Controls.Find(UpdateAnswer, false)[0];
                    dialog.BeginInvoke(new MethodInvoker(answer.PerformClick));
                }
                else
                {
                    dialog.BeginInvoke(new MethodInvoker(dialog.Close));
                }
            }
        }

        public void Dispose()
        {
            dialogTimer.Stop();
            if (Window != null && !Window.IsDisposed)
            {
                Window.Close();
            }
            StopServer();
            // Mono's libgdiplus is not safe against finalizers freeing the closed windows'
            // graphics while the next window paints, so they are freed here.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        static string FindRoot()
        {
            string directory = TestDirectory;
            while (!File.Exists(Path.Combine(directory, "stubs", "server.py")))
            {
                directory = Path.GetDirectoryName(directory);
            }
            return directory;
        }
    }
}
