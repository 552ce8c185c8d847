using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Obdelin.Controls;
using Xunit;

namespace midaZa.Tests
{
    /// <summary>One test for each job of the agent, through the main window as a user drives it.</summary>
    public class JobTests
    {
        [Fact]
        public void StartPlacesTheWindowShowsTheIntroductionAndChecksForUpdates()
        {
            using (Agent agent = new Agent())
            {
                RegistryFunctions.AddRegistryKey("XPos", "150", false);
                RegistryFunctions.AddRegistryKey("YPos", "100", false);
                agent.Show();

                Assert.Equal("bralaRio Agent v1.0.0.0", agent.Window.Text);
                Assert.Equal(new Point(150, 100), agent.Window.Location);
                A1Panel introductionPanel = agent.Find<A1Panel>("introductionPanel");
                Assert.True(introductionPanel.Visible);
                using (Bitmap painted = new Bitmap(introductionPanel.Width, introductionPanel.Height))
                {
                    introductionPanel.DrawToBitmap(painted, new Rectangle(Point.Empty, painted.Size));
                    Assert.True(painted.GetPixel(200, 5).GetBrightness() > painted.GetPixel(200, painted.Height - 5).GetBrightness());
                    Assert.Equal(Color.Gray.ToArgb(), painted.GetPixel(0, painted.Height / 2).ToArgb());
                }
                Assert.Equal("Checking for Updates... OK", agent.Status("statusLabelLeft"));
            }
        }

        [Fact]
        public void SettingsSaveThePreferencesAndTheStartupEntry()
        {
            using (Agent agent = new Agent())
            {
                agent.Show();
                agent.Click("introductionOKButton");
                agent.Find<CheckBox>("launchCheckBox").Checked = true;
                agent.Find<TextBox>("eMailTextBox").Text = "anna@example.com";
                agent.Find<TextBox>("passwordTextBox").Text = "anna2026";
                agent.Click("okSettingsButton");

                Assert.Contains("<Password>b06d4ebdee66a33dfb173dc5fdfca215</Password>", File.ReadAllText(agent.Preferences));
                RegistryKey run = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
                Assert.Equal(agent.InstallDirectory + "\\midaZa.exe", run.GetValue("bralaRio Agent"));

                agent.Find<CheckBox>("launchCheckBox").Checked = false;
                agent.SignIn("dan+agent@example.com", "dan2026");
                run = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
                Assert.Null(run.GetValue("bralaRio Agent"));
                string preferences = File.ReadAllText(agent.Preferences);
                Assert.Contains("dan+agent@example.com", preferences);
                Assert.DoesNotContain("anna@example.com", preferences);
            }
        }

        [Fact]
        public void SavedPreferencesRetrieveTheAccountDetailsAtStart()
        {
            using (Agent agent = new Agent())
            {
                File.WriteAllText(agent.Preferences, "<DocumentElement><user><eMail>anna@example.com</eMail>"
                    + "<Password>b06d4ebdee66a33dfb173dc5fdfca215</Password><Launch>Unchecked</Launch></user></DocumentElement>");
                agent.Show();

                Assert.Equal("bralaRio Agent v1.0.0.0 (Anna Smith)", agent.Window.Text);
                Assert.Equal("20", agent.Find<Label>("balanceLabel").Text);
                Assert.Equal(2, agent.Find<ListBox>("friendsListBox").Items.Count);
                Assert.StartsWith("Cara ", (string)agent.Find<ListBox>("sendSMSFriendsListBox").Items[1]);
                Assert.Equal("30 mins", agent.Find<ListBox>("advanceListBox").SelectedItem);
                Assert.True(agent.MenuItem("sendQuickSMSToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void SaveNudgeStoresItWithFriendsAndRepeats()
        {
            using (Agent agent = new Agent())
            {
                agent.Show();
                agent.SignIn("anna@example.com", "anna2026");
                agent.Find<TextBox>("messageTextBox").Text = "Dentist & x-ray #2 + 1";
                Assert.Equal("Reminder Message (68 chars left)", agent.Find<GroupBox>("nudgeGroupBox").Text);
                Agent.RaiseClick(agent.Find<Label>("resizeLabel"));
                agent.Find<ListBox>("friendsListBox").SetSelected(0, true);
                agent.Find<ListBox>("friendsListBox").SetSelected(1, true);
                agent.Find<ListBox>("repeatListBox").SelectedItem = "Daily";
                agent.Find<ListBox>("repeatTimesListBox").SelectedItem = "1";
                agent.Find<DateTimePicker>("datePicker").Value = DateTime.Now.AddDays(1);
                agent.Click("saveNudgeButton");

                Assert.Equal("Your Nudge has been Saved", agent.Status());
                Assert.Equal("14", agent.Find<Label>("balanceLabel").Text);
                Assert.Contains(agent.ServerOutput, line => line.Contains("\"message\": \"Dentist & x-ray #2 + 1\"") && line.Contains("\"friends\": \"17,23456\""));
            }
        }

        [Fact]
        public void QuickSMSesAreSentToANumberOneAfterAnother()
        {
            using (Agent agent = new Agent())
            {
                agent.Show();
                agent.SignIn("anna@example.com", "anna2026");
                // Five in a row: each answer must give its connection back, or a later request hangs.
                for (int sent = 1; sent <= 5; sent++)
                {
                    agent.Menu("sendQuickSMSToolStripMenuItem");
                    agent.Find<TextBox>("sendSMSMessageTextBox").Text = "Late & sorry #" + sent;
                    Assert.Equal("SMS Message (77 chars left)", agent.Find<GroupBox>("sendSMSMessageGroupBox").Text);
                    agent.Find<TextBox>("sendSMSRecipientNumberTextBox").Text = "07700900555";
                    agent.Click("sendSMSOKButton");

                    Assert.Equal("SMS Sent", agent.Status());
                    Assert.Equal((20 - sent).ToString(), agent.Find<Label>("balanceLabel").Text);
                    Assert.Contains(agent.ServerOutput, line => line.Contains("to 07700900555: Late & sorry #" + sent));
                }
            }
        }

        [Fact]
        public void ClearDetailsDeletesThePreferences()
        {
            using (Agent agent = new Agent())
            {
                agent.Show();
                agent.SignIn("anna@example.com", "anna2026");
                Agent.RaiseClick(agent.Find<Label>("resizeLabel"));
                agent.Menu("clearDetailsToolStripMenuItem");

                Assert.False(File.Exists(agent.Preferences));
                Assert.True(agent.Find<A1Panel>("introductionPanel").Visible);
                Assert.Equal("bralaRio Agent v1.0.0.0", agent.Window.Text);
                agent.Click("introductionOKButton");
                Assert.True(agent.Find<Button>("okSettingsButton").Visible);
            }
        }

        [Fact]
        public void NewerVersionIsFetchedAgainAfterABrokenDownloadThenDeclinedOrInstalled()
        {
            using (Agent agent = new Agent("1.1.0.0"))
            {
                string setupFile = Path.Combine(agent.InstallDirectory, "midaZa_Setup_1.1.0.0.exe");
                File.WriteAllText(setupFile, "broken");
                RegistryFunctions.AddRegistryKey("DownloadingStatus", "incomplete", false);
                agent.Show();

                Assert.Equal("Checking for Updates... Declined", agent.Status("statusLabelLeft"));
                Assert.StartsWith("bralaRio Agent Update / Version 1.1.0.0 ", agent.Dialogs.Single());
                Assert.Equal(File.ReadAllBytes(Path.Combine(Agent.TestDirectory, "setup.exe")), File.ReadAllBytes(setupFile));
                Assert.Equal("9999", RegistryFunctions.GetRegistryKey("DownloadingStatus", false));

                agent.UpdateAnswer = "installButton";
                agent.Menu("checkForUpdatesToolStripMenuItem");
                Assert.True(agent.Pump(() => agent.Window.IsDisposed));
                Assert.True(agent.Pump(() => RegistryFunctions.GetRegistryKey("version", false) == "1.1.0.0"));
            }
        }

        [Fact]
        public void WebPagesOpenInTheBrowser()
        {
            string browser = Path.Combine(Path.GetTempPath(), "browser-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(browser);
            File.WriteAllText(Path.Combine(browser, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"" + browser + "/opened\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + browser + "/xdg-open").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", browser + ":" + path);
            try
            {
                using (Agent agent = new Agent())
                {
                    agent.Show();
                    LinkLabel signUpNow = agent.Find<LinkLabel>("introductionLinkLabel");
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(signUpNow, new object[] { new LinkLabelLinkClickedEventArgs(signUpNow.Links[0]) });
                    agent.Menu("signUpToolStripMenuItem");
                    agent.Menu("addNudgesToolStripMenuItem");
                    agent.Menu("websiteToolStripMenuItem");

                    string opened = Path.Combine(browser, "opened");
                    Assert.True(agent.Pump(() => File.Exists(opened) && File.ReadAllLines(opened).Length == 4));
                    Assert.Equal(new[] { "http://www.reminders.example/addNudges.php", "http://www.reminders.example/help.php",
                        "http://www.reminders.example/signUp.php", "http://www.reminders.example/signUp.php" },
                        File.ReadAllLines(opened).OrderBy(line => line));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void DebugModeLogsOnlyWhileOn()
        {
            using (Agent agent = new Agent())
            {
                agent.Show();
                string log = Path.Combine(agent.InstallDirectory, "midaZa.log");
                agent.Menu("onToolStripMenuItem");
                agent.Menu("settingsToolStripMenuItem");
                agent.Click("okSettingsButton");
                Assert.Contains("rightToolStripStatusLabel_TextChanged Called", File.ReadAllText(log));

                agent.Menu("offToolStripMenuItem");
                File.Delete(log);
                agent.Find<StatusStrip>("statusStrip").Items["statusLabelRight"].Text = "";
                agent.Click("okSettingsButton");
                Assert.False(File.Exists(log) && File.ReadAllText(log).Contains("Called"));
            }
        }

        [Fact]
        public void AboutShowsTheProductAndVersion()
        {
            using (Agent agent = new Agent())
            {
                agent.Show();
                agent.Menu("aboutToolStripMenuItem");

                Assert.Equal("About bralaRio Agent / bralaRio Agent / Version 1.0.0.0 / OK", agent.Dialogs.Single());
            }
        }

        [Fact]
        public void ExitAndClosingTheWindowSaveItsPosition()
        {
            using (Agent agent = new Agent())
            {
                agent.Show().Location = new Point(120, 80);
                agent.Menu("exitToolStripMenuItem");
                Assert.True(agent.Pump(() => agent.Window.IsDisposed));
                Assert.Equal("120", RegistryFunctions.GetRegistryKey("XPos", false));
                Assert.Equal("80", RegistryFunctions.GetRegistryKey("YPos", false));

                agent.Show().Location = new Point(130, 90);
                agent.Window.Close();
                Assert.Equal("130", RegistryFunctions.GetRegistryKey("XPos", false));
                Assert.Equal("90", RegistryFunctions.GetRegistryKey("YPos", false));
            }
        }

        [Fact]
        public void UnhandledErrorsShowTheErrorScreenAndAreLogged()
        {
            using (Agent agent = new Agent())
            {
                RegistryFunctions.AddRegistryKey("XPos", "left", false);
                Thread program = new Thread(() => typeof(mainWindow).Assembly.GetType("midaZa.midaZa")
                    .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
                program.SetApartmentState(ApartmentState.STA);
                program.Start();

                Assert.True(agent.Pump(() => agent.Dialogs.Any()));
                Assert.StartsWith("bralaRio Agent - Error / The bralaRio Agent has encountered an error: Input string", agent.Dialogs.Single());
                string log = Path.Combine(agent.InstallDirectory, "midaZa.log");
                Assert.True(agent.Pump(() => File.ReadAllText(log).Contains("FATAL Unhandled Exception. Error : (System.FormatException")));

                Func<Form> programWindow = () => Application.OpenForms.OfType<mainWindow>().FirstOrDefault(f => f.Visible);
                Assert.True(agent.Pump(() => programWindow() != null));
                programWindow().BeginInvoke(new MethodInvoker(programWindow().Close));
                Assert.True(agent.Pump(() => !program.IsAlive));
            }
        }

        [Fact]
        public void SecureRegistryValuesAreStoredEncrypted()
        {
            Registry.LocalMachine.CreateSubKey("Software\\midaZa").Close();
            RegistryFunctions.AddRegistryKey("SecureTest", "s3cret value", true);

            Assert.NotEqual("s3cret value", Registry.LocalMachine.OpenSubKey("Software\\midaZa").GetValue("SecureTest"));
            Assert.Equal("s3cret value", RegistryFunctions.GetRegistryKey("SecureTest", true));
            RegistryFunctions.AddRegistryKey("PlainTest", "plain value", false);
            Assert.Equal("9999", RegistryFunctions.GetRegistryKey("PlainTest", true));
        }
    }
}
