/*
 * Drives the midaZa window through an Agent, which finds controls by name, clicks them and reads
 * status text, to check the input rules and error paths of the settings, nudge, quick SMS, details
 * and update features. Each fact creates its own Agent in a using block, so the agent is disposed
 * when the fact ends. Several facts stop or restart the agent's server part-way through to reach
 * the network failure messages. The last fact calls FileHandling directly on a fresh temporary
 * directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace midaZa.Tests
{
    /// <summary>The rules and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void SettingsRefuseAnEmptyFieldAnInvalidEMailAndAShortPassword()
        {
            using (Agent agent = new Agent())
            {
                agent.Show();
                // The introduction is dismissed before the settings fields are filled in.
                agent.Click("introductionOKButton");
                // Takes an eMail, a password and which two alarm labels should be visible; every
                // refusal shows the same status text. For example, "anna@" with "anna2026" raises
                // only the eMail alarm, while "anna" with a valid address raises only the password
                // alarm.
                Action<string, string, bool, bool> refused = (eMail, password, eMailAlarm, passwordAlarm) =>
                {
                    agent.Find<TextBox>("eMailTextBox").Text = eMail;
                    agent.Find<TextBox>("passwordTextBox").Text = password;
                    agent.Click("okSettingsButton");
                    Assert.Equal(eMailAlarm, agent.Find<Label>("alarmUserIDLabel").Visible);
                    Assert.Equal(passwordAlarm, agent.Find<Label>("alarmPasswordLabel").Visible);
                    Assert.Equal("Enter a Valid eMail Address and Password", agent.Status());
                };
                refused("", "", true, true);
                refused("anna@example.com", "", false, true);
                refused("anna@", "anna2026", true, false);
                refused("anna@example.com", "anna", false, true);

                // After four refusals no preferences file exists, so a refused settings attempt
                // writes nothing to disk.
                Assert.False(File.Exists(agent.Preferences));
            }
        }

        [Fact]
        public void SaveNudgeRefusesALowBalanceAPastTimeAndTheNext15Minutes()
        {
            using (Agent agent = new Agent())
            {
                agent.Show();
                agent.SignIn("dan+agent@example.com", "dan2026");
                agent.Find<TextBox>("messageTextBox").Text = "Gym";
                Agent.RaiseClick(agent.Find<Label>("resizeLabel"));
                // Takes an offset in minutes from now, an advance choice and the expected status.
                Action<int, string, string> refused = (minutesFromNow, advance, message) =>
                {
                    DateTime when = DateTime.Now.AddMinutes(minutesFromNow);
                    // For a past target the date picker is given the current time instead, so -2
                    // keeps today's date while the time picker still holds a time two minutes ago.
                    agent.Find<DateTimePicker>("datePicker").Value = when > DateTime.Now ? when : DateTime.Now;
                    agent.Find<DateTimePicker>("timePicker").Value = when;
                    agent.Find<ListBox>("advanceListBox").SelectedItem = advance;
                    agent.Click("saveNudgeButton");
                    Assert.Equal(message, agent.Status());
                };
                // With "2" repeats the expected message counts 3 nudges, the first send plus two
                // repeats, and a day-ahead nudge still fails on balance.
                agent.Find<ListBox>("repeatTimesListBox").SelectedItem = "2";
                refused(24 * 60, "On Time", "Your Balance is too low to send 3 nudges, Add more now");
                agent.Find<ListBox>("repeatTimesListBox").SelectedItem = "0";
                // The later cases set repeats back to "0", so any refusal comes from the timing
                // rules alone.
                refused(-2, "On Time", "You can't save a nudge in the past!");
                // A nudge 30 minutes ahead with a "1 hour" advance would be sent 30 minutes ago,
                // which gets its own message.
                refused(30, "1 hour", "You still can't save a nudge in the past!");
                // A nudge 10 minutes ahead falls inside the 15-minute window.
                refused(10, "On Time", "Time passed or within the next 15 minutes");

                // No server output line names midaZaSaveNudge, so none of the refused nudges
                // reached the server.
                Assert.DoesNotContain(agent.ServerOutput, line => line != null && line.Contains("midaZaSaveNudge"));
            }
        }

        [Fact]
        public void QuickSMSNeedsAMessageAndEitherAValidNumberOrFriends()
        {
            using (Agent agent = new Agent())
            {
                agent.Show();
                // An 11-digit number passes; a letter in place of a digit, or only 10 digits,
                // fails.
                Assert.True(agent.Window.IsValidNumber("07700900555"));
                Assert.False(agent.Window.IsValidNumber("0770090055x"));
                Assert.False(agent.Window.IsValidNumber("0770090055"));

                agent.SignIn("anna@example.com", "anna2026");
                agent.Menu("sendQuickSMSToolStripMenuItem");
                Label messageError = agent.Find<Label>("sendSMSEnterMessageErrorLabel");
                Label recipientError = agent.Find<Label>("sendSMSSelectRecipientErrorLabel");
                agent.Click("sendSMSOKButton");
                Assert.True(messageError.Visible);
                Assert.True(recipientError.Visible);

                agent.Find<TextBox>("sendSMSMessageTextBox").Text = "Running late";
                agent.Find<TextBox>("sendSMSRecipientNumberTextBox").Text = "07700900555";
                // A number and a selected friend given together still leave the recipient error
                // visible.
                agent.Find<ListBox>("sendSMSFriendsListBox").SetSelected(0, true);
                agent.Click("sendSMSOKButton");
                Assert.False(messageError.Visible);
                Assert.True(recipientError.Visible);

                // With the number cleared only the friend remains, so the recipient error clears
                // and the stopped server turns the send into an error status.
                agent.Find<TextBox>("sendSMSRecipientNumberTextBox").Text = "";
                agent.StopServer();
                agent.Click("sendSMSOKButton");
                Assert.False(recipientError.Visible);
                Assert.Equal("Error Sending SMS", agent.Status());
            }
        }

        [Fact]
        public void RetrievingDetailsReportsAWrongPasswordAndAMissingServerThenReconnects()
        {
            using (Agent agent = new Agent())
            {
                agent.Show();
                agent.Menu("settingsToolStripMenuItem");
                agent.Find<TextBox>("eMailTextBox").Text = "anna@example.com";
                agent.Find<TextBox>("passwordTextBox").Text = "wrongpass";
                agent.Click("okSettingsButton");
                // Each condition is checked through Pump rather than read once after the click.
                Assert.True(agent.Pump(() => agent.Status() == "ERROR: Not Logged In"));
                Assert.True(agent.Pump(() => agent.Dialogs.Any()));
                // The wrong password also raises a single dialog whose text begins "Error / ".
                Assert.StartsWith("Error / ", agent.Dialogs.Single());

                agent.StopServer();
                agent.Menu("settingsToolStripMenuItem");
                // Only the password is retyped; the eMail from the first attempt is kept.
                agent.Find<TextBox>("passwordTextBox").Text = "anna2026";
                agent.Click("okSettingsButton");
                Assert.True(agent.Pump(() => agent.Status() == "Error Retrieving your Details"));
                // A retrieval failure leaves the reconnect menu item enabled.
                Assert.True(agent.MenuItem("reconnectToolStripMenuItem").Enabled);

                // Reconnecting after a restart succeeds and the status names the signed-in user.
                agent.StartServer("1.0.0.0");
                agent.Menu("reconnectToolStripMenuItem");
                Assert.True(agent.Pump(() => agent.Status() == "Retrieved Details for Anna Smith"));
            }
        }

        [Fact]
        public void AFailedDownloadStaysIncompleteAndNoServerFailsTheUpdateCheck()
        {
            using (Agent agent = new Agent())
            {
                Assert.NotEqual("0", InternetMethods.DownloadLatestVersion("9.9.9.9"));
                Assert.Equal("incomplete", RegistryFunctions.GetRegistryKey("DownloadingStatus", false));

                agent.StopServer();
                agent.Show();
                // Showing the window with the server stopped makes the update check report a
                // network failure in the left status label.
                Assert.Equal("Checking for Updates...Failed (network connection)", agent.Status("statusLabelLeft"));
            }
        }

        [Fact]
        public void CleanUpKeepsOnlyTheLatestSetupFile()
        {
            // A GUID in "N" form, 32 hex digits with no hyphens, keeps each run's directory apart.
            string directory = Path.Combine(Path.GetTempPath(), "setups-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            foreach (string name in new[] { "midaZa_Setup_1.0.0.0.exe", "midaZa_Setup_1.1.0.0.exe", "notes.txt" })
            {
                File.WriteAllText(Path.Combine(directory, name), name);
            }

            FileHandling.CleanUpOldSetupFiles("1.1.0.0", directory);

            // Names are sorted so the check does not depend on the order GetFiles returns.
            Assert.Equal(new[] { "midaZa_Setup_1.1.0.0.exe", "notes.txt" }, Directory.GetFiles(directory).Select(Path.GetFileName).OrderBy(name => name));
        }
    }
}
