/*
 * Runs a desktop client window that signs in to a remote account service, shows the account's
 * balance and friend list, saves reminder "nudges", sends quick SMS messages and checks for
 * program updates. On load it reads a one-row preferences XML file from the installation directory
 * and, if that works, posts the stored e-mail and hashed password to the server on a worker
 * thread. Worker threads return to the UI thread through Control.Invoke with delegates, and an
 * action string picks the branch in UpdateMainDisplay or UpdateWebResponse. Four panels fill the
 * same client area and are swapped by toggling Visible, while the window width is changed to show
 * or hide extra options. Static fields hold the credentials, customer id, sender name and debug
 * flag for every method to read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Win32;
using System.Threading;
using System.Text.RegularExpressions;
using System.Security.Cryptography;

namespace midaZa
{
    /// <summary>
    /// Main form and the only window shown here; all state is either a static field below or a
    /// designer control, and every handler works on those directly.
    /// </summary>
    public class mainWindow : Form
    {
        /// <summary>
        /// Set once in the constructor from the registry; every file path used here
        /// (preferences.xml, the downloaded setup file) is built by appending a backslash and a
        /// file name to it.
        /// </summary>
        public static string installationDirectory = "";
        /// <summary>
        /// Address typed in the settings panel or read from preferences.xml; LoadPage sends it,
        /// escaped, as the userID form field of every POST.
        /// </summary>
        public static string myEMail = "";
        /// <summary>
        /// Holds the lowercase hex MD5 digest made in okSettingsButton_Click or read back from
        /// preferences.xml, never the typed text; LoadPage sends it as the pass form field.
        /// </summary>
        public static string myPassword = "";
        /// <summary>
        /// First comma field of the details response; copied unescaped into the custID query
        /// parameter when a nudge is saved.
        /// </summary>
        public static string custID = "";
        /// <summary>
        /// Filled from the sixth comma field (index 5) of the details response.
        /// </summary>
        public static string userType = "";
        /// <summary>
        /// When true, many methods write extra trace lines to the log file; switched by the Debug
        /// Mode On/Off menu items.
        /// </summary>
        public static bool debugMode = false;
        /// <summary>
        /// Guard read and set by CheckForUpdates so a second check that starts while one is running
        /// skips the server work.
        /// </summary>
        public static bool checkForUpdatesRunning = false;
        /// <summary>
        /// Built in UpdateWebResponse as the first letter of field 1, a space, and at most 18
        /// characters of field 2; sent as senderName with each quick SMS.
        /// </summary>
        public static string userName = "";
        /// <summary>
        /// Becomes true only after a successful details response; messageTextBox_TextChanged
        /// enables the Save button again only while it is true.
        /// </summary>
        public static bool detailsRetrieved = false;
        /// <summary>
        /// Filled by ReadXml in mainWindow_Load; its first table then replaces
        /// preferencesDataTable.
        /// </summary>
        DataSet preferencesDataSet = new DataSet();
        /// <summary>
        /// Replaced in mainWindow_Load, either by a new table with eMail, Password and Launch
        /// string columns or by the table read from the XML file; okSettingsButton_Click writes its
        /// single row back to preferences.xml.
        /// </summary>
        DataTable preferencesDataTable = new DataTable();
        /// <summary>
        /// Signature used with Invoke so a worker thread can set status text; the action argument
        /// picks which status label (see UpdateMainDisplay).
        /// </summary>
        public delegate void DelegateUpdateMainDisplay(string message, string action);
        /// <summary>
        /// Signature for handing a server result, a WebResponse or an error string, to
        /// UpdateWebResponse on the UI thread.
        /// </summary>
        public delegate void DelegateUpdateWebResponse(Object response, string action);
        public delegate void DelegateDisplayNotifyIcon(string message, bool permanentDuration);
        /// <summary>
        /// These three instances are assigned in the constructor, before Load starts any worker
        /// thread that passes them to Invoke.
        /// </summary>
        public DelegateUpdateMainDisplay delegateUpdateMainDisplay;
        public DelegateUpdateWebResponse delegateUpdateWebResponse;
        public DelegateDisplayNotifyIcon delegateDisplayNotifyIcon;
        
        /// <summary>
        /// A new Thread object is created on each update check (at load and on the menu item); the
        /// field only keeps the last one started.
        /// </summary>
        Thread checkForUpdatesThread;
        /// <summary>
        /// Recreated on load, on Reconnect and on settings OK; earlier threads are not joined, they
        /// finish on their own.
        /// </summary>
        Thread retrieveDetailsThread; 

        /// <summary>
        /// Plain static wrapper over checkForUpdatesRunning with no locking; reads and writes go
        /// straight to the field.
        /// </summary>
        public static bool getSetCheckForUpdatesRunning
        {
            get
            {
                return checkForUpdatesRunning;
            }
            set
            {
                checkForUpdatesRunning = value;
            }
        }

        /// <summary>
        /// Read-only view of installationDirectory; only the constructor assigns the field.
        /// </summary>
        public static string getInstallationDirectory
        {
            get
            {
                return installationDirectory;
            }
        }

        /// <summary>
        /// Setting this also changes myEMail, since it is the same static field, so the two names
        /// are always in step.
        /// </summary>
        public static string getSetMyEMail
        {
            get
            {
                return myEMail;
            }
            set
            {
                myEMail = value;
            }
        }

        public static bool getSetCheckDebugMode
        {
            get
            {
                return debugMode;
            }
            set
            {
                debugMode = value;
            }
        }

        /// <summary>
        /// Shared flag read by messageTextBox_TextChanged and written by UpdateWebResponse on each
        /// details result.
        /// </summary>
        public static bool getSetDetailsRetrieved
        {
            get
            {
                return detailsRetrieved;
            }
            set
            {
                detailsRetrieved = value;
            }
        }

        /// <summary>
        /// Same field as myPassword; the value stored here is expected to be the hex digest, not
        /// the typed password.
        /// </summary>
        public static string getSetMyPassword
        {
            get
            {
                return myPassword;
            }
            set
            {
                myPassword = value;
            }
        }
        
        
        #region Form Controls and Events
        /// <summary>
        /// InitializeComponent must run first so the controls exist; the registry read and the
        /// delegate setup follow, and the Load event fires after this constructor returns.
        /// </summary>
        public mainWindow()
        {
            InitializeComponent();

            //Initialise Installation Directory
            installationDirectory = RegistryFunctions.GetRegistryKey("InstallDirectory", false);
            
            //assign method castings to the delegate variables
            delegateDisplayNotifyIcon = new DelegateDisplayNotifyIcon(DisplayNotifyIcon);
            delegateUpdateMainDisplay = new DelegateUpdateMainDisplay(UpdateMainDisplay);
            delegateUpdateWebResponse = new DelegateUpdateWebResponse(UpdateWebResponse);
        }

        /// <summary>
        /// Saves the window position to the registry only while the window is in the Normal state,
        /// because Left and Top of a minimized or maximized window are not its normal-size
        /// position; then Application.Exit ends the message loop.
        /// </summary>
        private void ShutdownApplication()
        {
            //write Xpos
            if (this.WindowState == FormWindowState.Normal)
            {
                RegistryFunctions.AddRegistryKey("XPos", this.Left.ToString(), false);
                RegistryFunctions.AddRegistryKey("YPos", this.Top.ToString(), false);
            }
            Application.Exit();
        }

        /// <summary>
        /// Switches to the quick SMS panel at the compact size of 462 by 219 and clears its inputs.
        /// resizeLabel is reset to "&gt;" so the next click on it expands the window again.
        /// </summary>
        private void sendQuickSMSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Width = 462;
            Height = 219;
            resizeLabel.Text = ">";
            sendSMSPanel.Dock = DockStyle.Fill;
            sendSMSPanel.Visible = true;
            saveNudgePanel.Visible = false;
            introductionPanel.Visible = false;
            settingsPanel.Visible = false;
            sendSMSMessageTextBox.Text = "";
            sendSMSRecipientNumberTextBox.Text = "";
            sendSMSFriendsListBox.SelectedItems.Clear();
        }

        /// <summary>
        /// Accepts only a string of exactly 11 characters, all digits 0 to 9. Example:
        /// "07123456789" returns true; "0712 345678" fails because the space is a non-digit;
        /// "0712345678" fails on length 10; an empty string fails on length.
        /// </summary>
        public Boolean IsValidNumber(String number)
        {
            Boolean blnRetVal = true;

            //Create a Regular Expression Pattern that matches a number with only numbers
            Regex regexString = new Regex("[^0-9]");

            if (regexString.IsMatch(number))
            {
                blnRetVal = false;
            }

            // The length test runs even after a failed character test; the result only goes from
            // true to false, never back.
            if (number.Length != 11)
            {
                blnRetVal = false;
            }

            return blnRetVal;
        }

        private void introductionLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            InternetMethods.LaunchSignUp();
        }

        /// <summary>
        /// The introduction panel's OK button leads to the settings panel with the credential boxes
        /// shown and the cursor in the e-mail box.
        /// </summary>
        private void introductionButton_Click(object sender, EventArgs e)
        {
            introductionPanel.Visible = false;
            settingsPanel.Visible = true;
            saveNudgePanel.Visible = false;
            sendSMSPanel.Visible = false;
            userIDGroupBox.Visible = true;
            passwordGroupBox.Visible = true;
            okSettingsButton.Visible = true;
            eMailTextBox.Focus();
        }

        /// <summary>
        /// Deletes preferences.xml, forgets the credentials and returns to the introduction panel.
        /// FileInfo.Delete throws no exception when the file is already gone, so the catch only
        /// logs errors such as a locked file or missing rights.
        /// </summary>
        private void clearDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                FileInfo fileForDeletion = new FileInfo(getInstallationDirectory + "\\preferences.xml");
                fileForDeletion.Delete();
            }
            catch (Exception ex)
            {
                FileHandling.WriteToLogFile("Error deleted preferences file. (" + ex.Message + ")");
            }
            Width = 462;
            // Clearing both statics means a later Reconnect would post empty credentials; the
            // Reconnect item is disabled at the end of this method.
            myEMail = "";
            myPassword = "";
            statusLabelLeft.Text = "Enter your bralaRio Account Details";
            nudgeTypeGroupBox.Enabled = false;
            introductionPanel.Visible = true;
            settingsPanel.Visible = false;
            sendSMSPanel.Visible = false;
            saveNudgePanel.Visible = false;
            eMailTextBox.Text = "";
            passwordTextBox.Text = "";
            
            //insert version also
            string agentVersion = RegistryFunctions.GetRegistryKey("version", false);
            // The title is rebuilt without the name suffix that UpdateWebResponse adds; when the
            // registry returns "9999" the title keeps its current text.
            if (agentVersion != "9999")
            {
                this.Text = "bralaRio Agent v" + agentVersion;
            }
                        
            clearDetailsToolStripMenuItem.Enabled = false;
            reconnectToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Runs the details request on a new thread so the window stays responsive; the result
        /// comes back through Invoke in RetrieveUserDetails.
        /// </summary>
        private void reconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            retrieveDetailsThread = new Thread(RetrieveUserDetails);
            retrieveDetailsThread.Start();
        }

        /// <summary>
        /// The label acts as a two-state toggle based on its own text. "&gt;" widens the window to
        /// 602 so the friends and repeat boxes (placed from x = 485) show, hides the credential
        /// boxes, and preselects "None" repeats and "0" times. "&lt;" narrows it to 462 and clears
        /// those selections.
        /// </summary>
        private void resizeLabel_Click(object sender, EventArgs e)
        {
            if (resizeLabel.Text == ">")
            {
                Width = 602;
                resizeLabel.Text = "<";
                userIDGroupBox.Visible = false;
                passwordGroupBox.Visible = false;
                okSettingsButton.Visible = false;
                // Selecting "None" raises repeatListBox_SelectedIndexChanged, which sets Width to
                // 602 again, so the width stays as set above.
                repeatListBox.SelectedItem = "None";
                repeatTimesListBox.SelectedItem = "0";
            }
            else
            {
                Width = 462;
                resizeLabel.Text = ">";
                friendsListBox.ClearSelected();
                // ClearSelected leaves no selected item, and repeatListBox_SelectedIndexChanged
                // changes nothing then, so the 462 width set above holds.
                repeatListBox.ClearSelected();
                userIDGroupBox.Visible = true;
                passwordGroupBox.Visible = true;
                okSettingsButton.Visible = true;
            }
        }

        private void signUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InternetMethods.LaunchSignUp();
        }

        private void addNudgesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InternetMethods.LaunchAddNudges();
        }

        /// <summary>
        /// On and Off keep opposite check states so the menu always shows one mode as ticked.
        /// </summary>
        private void onToolStripMenuItem_Click(object sender, EventArgs e)
        {
            getSetCheckDebugMode = true;
            offToolStripMenuItem.CheckState = CheckState.Unchecked;
            onToolStripMenuItem.CheckState = CheckState.Checked;
        }

        private void offToolStripMenuItem_Click(object sender, EventArgs e)
        {
            getSetCheckDebugMode = false;
            offToolStripMenuItem.CheckState = CheckState.Checked;
            onToolStripMenuItem.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// Shows a balloon tip for 10000 ms on the tray icon and starts notifyIconDisplayTimer. The
        /// permanence flag is stored in the timer's Tag as the string "True" or "False", not as a
        /// bool.
        /// </summary>
        private void DisplayNotifyIcon(String message, bool permanentDuration)
        {
            if (debugMode == true)
            {
                FileHandling.WriteToLogFile("DisplayNotifyIcon Started");
            }

            notifyIcon.Visible = true;
            notifyIcon.ShowBalloonTip(10000, "bralaRio Agent", message, ToolTipIcon.Info);
            //set notifyIconDisplayTimer Tag to true or false, True = Permanent, False = Timed
            notifyIconDisplayTimer.Tag = permanentDuration.ToString();
            notifyIconDisplayTimer.Enabled = true;

        }

        /// <summary>
        /// Closing through the title bar or the system reaches ShutdownApplication here, so the
        /// window position is saved on those paths as well.
        /// </summary>
        private void mainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Application.Exit closes this form again, which must not call it once more
            if (e.CloseReason != CloseReason.ApplicationExitCall)
            {
                ShutdownApplication();
            }
        }
               
        /// <summary>
        /// Also wired to the tray icon's Exit item in InitializeComponent.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShutdownApplication();
        }

        /// <summary>
        /// Shows how many of the 90 characters allowed by the text box's MaxLength remain. Example:
        /// "Hello" gives 85 and the title "(85 chars left)"; 89 characters give 1 and the singular
        /// "char left"; 90 give 0. An empty box gives 90, which resets the title and disables Save.
        /// </summary>
        private void messageTextBox_TextChanged(object sender, EventArgs e)
        {
            int charsLeft;

            charsLeft = 90 - (messageTextBox.Text.Length);

            // charsLeft equals 90 only when the box is empty, so that case falls through to the
            // final else and disables Save.
            if (charsLeft > 1 && charsLeft != 90)
            {
                nudgeGroupBox.Text = "Reminder Message (" + charsLeft.ToString() + " chars left)";
                //make sure the save button is enabled again
                //we don't want it enabled without details retrieved     
                if (getSetDetailsRetrieved == true)
                {
                    saveNudgeButton.Enabled = true;
                }
            }
            else //if we only have one or less left then update user    
            {
                // The 1 and 0 cases change only the title; the Save button keeps whatever state it
                // already had.
                if (charsLeft == 1)
                {
                    nudgeGroupBox.Text = "Reminder Message (" + charsLeft.ToString() + " char left)";
                }
                else if (charsLeft == 0)
                {
                    nudgeGroupBox.Text = "Reminder Message (" + charsLeft.ToString() + " chars left)";
                }
                else
                {
                    nudgeGroupBox.Text = "Reminder Message";
                    // Clearing the message after a save or on opening settings lands here, so Save
                    // stays off until new text is typed.
                    saveNudgeButton.Enabled = false;
                }
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox aboutBox = new AboutBox();
            aboutBox.ShowDialog();
        }

        private void websiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InternetMethods.LaunchHelp();
        }

        /// <summary>
        /// One-shot: fires once, 8000 ms after the left label last got non-empty text, clears it
        /// and stops itself.
        /// </summary>
        private void leftToolStripStatusLabelTimer_Tick(object sender, EventArgs e)
        {
            statusLabelLeft.Text = "";
            leftToolStripStatusLabelTimer.Enabled = false;
        }

        /// <summary>
        /// The "Retrieving Details..." message is kept until other text replaces it; the timer
        /// stays enabled and checks again every 8000 ms.
        /// </summary>
        private void rightToolStripStatusLabelTimer_Tick(object sender, EventArgs e)
        {
            if (statusLabelRight.Text != "Retrieving Details... Please Wait")
            {
                statusLabelRight.Text = "";
                rightToolStripStatusLabelTimer.Enabled = false;
                statusLabelRight.ForeColor = Color.DimGray;
            }
        }

        
        /// <summary>
        /// Turning the timer off and on restarts its 8000 ms countdown, so each new message is
        /// shown for the full time. Empty text, such as the clear done by the tick handler, does
        /// not start it again.
        /// </summary>
        private void statusLabelLeft_TextChanged(object sender, EventArgs e)
        {
            if (getSetCheckDebugMode == true)
            {
                FileHandling.WriteToLogFile("leftToolStripStatusLabel_TextChanged Called");
            }
            if (statusLabelLeft.Text != "")
            {
                leftToolStripStatusLabelTimer.Enabled = false;
                leftToolStripStatusLabelTimer.Enabled = true;
            }
        }

        private void statusLabelRight_TextChanged(object sender, EventArgs e)
        {
            if (getSetCheckDebugMode == true)
            {
                FileHandling.WriteToLogFile("rightToolStripStatusLabel_TextChanged Called");
            }
            if (statusLabelRight.Text != "")
            {
                rightToolStripStatusLabelTimer.Enabled = false;
                rightToolStripStatusLabelTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on a worker thread. After a 5 second pause it asks the server for the latest
        /// version, compares it with the assembly version, and if they differ downloads or reuses a
        /// setup file, asks the user through UpdateScreen and may start it and exit. Every status
        /// message goes through Invoke with a null action, so it lands in the left status label.
        /// </summary>
        private void CheckForUpdates()
        {
            if (getSetCheckDebugMode == true)
            {
                FileHandling.WriteToLogFile("CheckForUpdates Called");
            }

            // Results start as "9999"; downloadFileStatus must become "0" for the update to be
            // offered.
            string latestVersion, currentVersion, downloadFileStatus;
            latestVersion = "9999";
            currentVersion = "9999";
            downloadFileStatus = "9999";
                      
            //inform user we're checking
            if (this.IsHandleCreated)
            {
                this.Invoke(delegateUpdateMainDisplay, "Checking for Updates...", null);
            }
            //sleep
            Thread.Sleep(5000);

           // A check that finds the flag set skips all server work, but has already paused and
           // posted "Checking for Updates..." above.
           if (getSetCheckForUpdatesRunning == false)
           {
                getSetCheckForUpdatesRunning = true;
                
                latestVersion = InternetMethods.RetrieveVersion();

                // "9999" and an empty string are both treated as a failed lookup and lead to the
                // network error branch at the end.
                if (latestVersion != "9999" && latestVersion != "")
                {
                    currentVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

                    //cleanup old Setup files left in installation directory
                    FileHandling.CleanUpOldSetupFiles(latestVersion, getInstallationDirectory);

                    if (currentVersion != "9999")
                    {
                        if (currentVersion != latestVersion)
                        {
                            if (getSetCheckDebugMode == true)
                            {
                                FileHandling.WriteToLogFile("New version (" + latestVersion + ") downloading");
                            }
                            
                            //if the latest version is not downloaded then download it
                            FileInfo downloadedFile = new FileInfo(getInstallationDirectory + "\\midaZa_Setup_" + latestVersion + ".exe");
                            // A missing setup file is downloaded now; an existing one is reused
                            // unless the registry marks it incomplete.
                            if (!downloadedFile.Exists)
                            {
                                if (this.IsHandleCreated)
                                {
                                    this.Invoke(delegateUpdateMainDisplay, "New version (" + latestVersion + ") downloading", null);
                                }
                                //download Installer
                                downloadFileStatus = InternetMethods.DownloadLatestVersion(latestVersion);
                            }
                            else
                            {
                                //if there applications status key explicitly shows an incomplete download
                                if (RegistryFunctions.GetRegistryKey("DownloadingStatus", false) == "incomplete")
                                {
                                    //delete the key
                                    RegistryFunctions.DeleteRegistryKey("DownloadingStatus");
                                    //delete the existing (corrupt) file
                                    downloadedFile.Delete();
                                    //download the file
                                    if (this.IsHandleCreated)
                                    {
                                        this.Invoke(delegateUpdateMainDisplay, "New version (" + latestVersion + ") downloading", null);
                                    }
                                    //download Installer
                                    downloadFileStatus = InternetMethods.DownloadLatestVersion(latestVersion);
                                }
                                else
                                {
                                    // With no incomplete marker, the file already present is
                                    // treated as a finished download.
                                    downloadFileStatus = "0";
                                }
                            }

                            //if download completed then prompt user to start install
                            if (downloadFileStatus == "0")
                            {
                                // The dialog is shown from this worker thread; only
                                // DialogResult.OK leads to launching the installer.
                                UpdateScreen updateScreen = new UpdateScreen(latestVersion, true);
                                DialogResult updateStatus = updateScreen.ShowDialog();
                                if (updateStatus == DialogResult.OK)
                                {
                                    //start the setup file in the installation directory
                                    Process runNewVersion = new Process();
                                    runNewVersion.EnableRaisingEvents = false;
                                    runNewVersion.StartInfo.FileName = getInstallationDirectory + "\\midaZa_Setup_" + latestVersion + ".exe";
                                    FileInfo setupFileExists = new FileInfo(runNewVersion.StartInfo.FileName);
                                    // The setup file is checked again just before Process.Start,
                                    // since it could have changed while the dialog was open.
                                    if (setupFileExists.Exists == true)
                                    {
                                        runNewVersion.Start();
                                        //exit this version of the bralaRio Agent
                                        this.Invoke(new MethodInvoker(ShutdownApplication));
                                    }
                                    else
                                    {
                                        this.Invoke(delegateUpdateMainDisplay, "Failed to launch Setup", null);
                                        FileHandling.WriteToLogFile("Failed to launch Setup for Latest Version");
                                        if (this.IsHandleCreated)
                                        {
                                            //let user know the check failed
                                            this.Invoke(delegateUpdateMainDisplay, "Checking for Updates... Failed", null);
                                        }
                                    }
                                }
                                else //user has declined the update
                                {
                                    if (getSetCheckDebugMode == true)
                                    {
                                        FileHandling.WriteToLogFile("User at level (" + currentVersion + ") declined latest update (" + latestVersion + ")");
                                    }
                                    if (this.IsHandleCreated)
                                    {
                                        //let user know the update was declined
                                        this.Invoke(delegateUpdateMainDisplay, "Checking for Updates... Declined", null);
                                    }
                                }
                            }
                            else //download failed
                            {
                                if (this.IsHandleCreated)
                                {
                                    // Any download status other than "0" is shown in the message
                                    // as the error code.
                                    this.Invoke(delegateUpdateMainDisplay, "Failed to Download version (" + latestVersion + "). Error (" + downloadFileStatus + ")", null);
                                }                               
                            }
                        }
                        else //don't need to check for updates
                        {
                            if (getSetCheckDebugMode == true)
                            {
                                FileHandling.WriteToLogFile("You have latest version " + currentVersion + " = " + latestVersion);
                            }
                            if (this.IsHandleCreated)
                            {
                                //let user know we're up to date
                                this.Invoke(delegateUpdateMainDisplay, "Checking for Updates... OK", null);
                            }                            
                        }
                    }
                    else
                    {
                        if (getSetCheckDebugMode == true)
                        {
                            FileHandling.WriteToLogFile("ERROR: Failed to retrieve version information from registry");
                        }
                    }
                }
                else
                {
                    FileHandling.WriteToLogFile("ERROR: Failed to retrieve version information from server");
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(delegateUpdateMainDisplay, "Checking for Updates...Failed (network connection)", null);
                    }     
                }
                // Reset only inside the guarded block, so a check that found the flag set never
                // clears another check's flag.
                getSetCheckForUpdatesRunning = false;
            }            
        }
        
        /// <summary>
        /// Worker-thread body. LoadPage returns either a WebResponse or a string starting "Error:
        /// ", and both are passed to UpdateWebResponse on the UI thread with the action
        /// "UpdateAll". If the window handle does not exist yet, the result is dropped.
        /// </summary>
        private void RetrieveUserDetails()
        {
            if (getSetCheckDebugMode == true)
            {
                FileHandling.WriteToLogFile("RetrieveUserDetails Called");
            }
            Object returnVal = LoadPage("http://www.reminders.example/retrieveMidaZaDetails.php");
             
            if (this.IsHandleCreated)
            {
                this.Invoke(delegateUpdateWebResponse, returnVal, "UpdateAll");
            }            
        }

       
        /// <summary>
        /// UI-thread target for worker status messages. A null action writes to the left label,
        /// skipping a null message; "UpdateRightLabel" writes to the right label; any other action
        /// does nothing. Each write starts that label's clearing timer through its TextChanged
        /// handler.
        /// </summary>
        private void UpdateMainDisplay(string message, string action)
        {
            if (debugMode == true)
            {
                FileHandling.WriteToLogFile("UpdateMainDisplay Started");
            }
            if (action == null)
            {
                if (message != null)
                {
                    statusLabelLeft.Text = message;
                }
            }
            else if (action == "UpdateRightLabel")
            {
                statusLabelRight.Text = message;
            }
        }

        /// <summary>
        /// Handles server results on the UI thread for three actions: "UpdateAll" (account
        /// details), "SaveNudge" and "SendSMS". A string result is an error from LoadPage; a
        /// WebResponse body is read fully and split on commas. The StreamReader is closed once at
        /// the end for every branch.
        /// </summary>
        private void UpdateWebResponse(Object response, string action)
        {
            StreamReader responseStream = null;
            string ret = null;
            if (debugMode == true)
            {
                FileHandling.WriteToLogFile("UpdateWebResponse Started");
            }
            if (action == "UpdateAll")
            {
                // Every string LoadPage returns starts with "Error: ", so this test matches all of
                // them.
                if (response is String)
                {
                    if (response.ToString().Contains("Error:"))
                    {
                        statusLabelRight.ForeColor = Color.Red;
                        statusLabelRight.Text = "Error Retrieving your Details";
                        FileHandling.WriteToLogFile("Error Retrieving your Details (" + response + ")");
                        clearDetailsToolStripMenuItem.Enabled = false;
                        reconnectToolStripMenuItem.Enabled = true;
                        getSetDetailsRetrieved = false;                        
                        signUpToolStripMenuItem.Enabled = true;
                    }
                }
                else if (response is WebResponse)
                {
                    WebResponse getDetailsResponse = response as WebResponse;
                    //retrieve web page contents
                    responseStream = new StreamReader(getDetailsResponse.GetResponseStream());
                    ret = responseStream.ReadToEnd().Trim();
                    // A body starting with "notloggedin" means the server rejected the
                    // credentials; any other body is parsed as account details.
                    if (ret.StartsWith("notloggedin") == false)
                    {
                        getSetDetailsRetrieved = true;
                        signUpToolStripMenuItem.Enabled = false;
                        sendQuickSMSToolStripMenuItem.Enabled = true;

                        // Expected layout: [0] customer id, [1] first name, [2] surname, [3]
                        // advance code, [4] balance, [5] user type, then any number of "FRIEND:"
                        // entries. Example "42,First,Last,30,5,basic,FRIEND:7:Name:07123456789"
                        // selects "30 mins" and shows a balance of 5.
                        string[] getDetailsArray = ret.Split(',');
                        string agentVersion;
                        //insert version also
                        agentVersion = RegistryFunctions.GetRegistryKey("version", false);
                        if (agentVersion != "9999")
                        {
                            try
                            {
                                // The try covers short arrays and an empty first name, where
                                // Substring(0, 1) throws; userName is only set when the version
                                // key was read. Example: a 20-character surname keeps its first 18
                                // characters after the initial and a space.
                                this.Text = "bralaRio Agent v" + agentVersion + " (" + getDetailsArray[1] + " " + getDetailsArray[2] + ")";
                                if (getDetailsArray[2].Length > 18)
                                {
                                    userName = getDetailsArray[1].Substring(0, 1) + " " + getDetailsArray[2].Substring(0, 18);
                                }
                                else
                                {
                                    userName = getDetailsArray[1].Substring(0, 1) + " " + getDetailsArray[2];
                                }

                            }
                            catch { }
                        }

                        // These field reads sit outside the try above, so the response must have
                        // at least six fields to reach the friend loop.
                        statusLabelRight.Text = "Retrieved Details for " + getDetailsArray[1] + " " + getDetailsArray[2];
                        balanceLabel.Text = getDetailsArray[4];
                        nudgesRemainingGroupBox.Visible = true;
                        custID = getDetailsArray[0];
                        // Each advance code selects the matching list text; a code with no match
                        // leaves the current selection unchanged.
                        if (getDetailsArray[3] == "15")
                        {
                            advanceListBox.SelectedItem = "15 mins";
                        }
                        if (getDetailsArray[3] == "30")
                        {
                            advanceListBox.SelectedItem = "30 mins";
                        }
                        if (getDetailsArray[3] == "45")
                        {
                            advanceListBox.SelectedItem = "45 mins";
                        }
                        if (getDetailsArray[3] == "60")
                        {
                            advanceListBox.SelectedItem = "1 hour";
                        }
                        if (getDetailsArray[3] == "120")
                        {
                            advanceListBox.SelectedItem = "2 hours";
                        }
                        if (getDetailsArray[3] == "240")
                        {
                            advanceListBox.SelectedItem = "4 hours";
                        }
                        if (getDetailsArray[3] == "6PM")
                        {
                            advanceListBox.SelectedItem = "6pm day before";
                        }
                        if (getDetailsArray[3] == "1440")
                        {
                            advanceListBox.SelectedItem = "24 hours";
                        }
                        if (getDetailsArray[3] == "10080")
                        {
                            advanceListBox.SelectedItem = "1 week";
                        }
                        userType = getDetailsArray[5];
                        // Fields from index 6 on are checked one by one; empty ones, such as after
                        // a trailing comma, are skipped and only "FRIEND:" entries are used.
                        for (int i = 6; i < getDetailsArray.Length; i++)
                        {
                            if (getDetailsArray[i] != "")
                            {
                                if (getDetailsArray[i].StartsWith("FRIEND:"))
                                {
                                    // Split on ':' gives [1] an id, [2] a name and [3] a phone
                                    // number. Example "FRIEND:7:Name:07123456789" adds "Name ...
                                    // (((7)))" to friendsListBox and "Name ... (((07123456789)))"
                                    // to sendSMSFriendsListBox.
                                    string[] currentFriend = getDetailsArray[i].Split(':');
                                    // The long run of spaces places the bracketed value far to the
                                    // right of the name; saveNudgeButton_Click and
                                    // sendSMSOKButton_Click read it back from between the
                                    // brackets.
                                    friendsListBox.Items.Add(currentFriend[2] + "                                                             (((" + currentFriend[1] + ")))");
                                    sendSMSFriendsListBox.Items.Add(currentFriend[2] + "                                                             (((" + currentFriend[3] + ")))");
                                }
                            }
                        }

                        clearDetailsToolStripMenuItem.Enabled = true;
                        reconnectToolStripMenuItem.Enabled = false;
                        messageTextBox.Enabled = true;
                    }
                    else
                    {
                        statusLabelRight.ForeColor = Color.Red;
                        statusLabelRight.Text = "ERROR: Not Logged In";
                        MessageBox.Show("Login Failed: Please correct your userID and Password", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else if (action == "SaveNudge")
            {
                if (response is String)
                {
                    if (response.ToString().Contains("Error:"))
                    {
                        statusLabelRight.ForeColor = Color.Red;
                        statusLabelRight.Text = "Error Saving Nudge";
                        FileHandling.WriteToLogFile("Error Saving Nudge (" + response + ")");
                    }
                }
                else if (response is WebResponse)
                {
                    WebResponse getSaveResponse = response as WebResponse;
                    //retrieve web page contents
                    responseStream = new StreamReader(getSaveResponse.GetResponseStream());
                    ret = responseStream.ReadToEnd().Trim();
                    string[] getSaveArray = ret.Split(',');
                    // A save reply is "success,<balance>"; field 1 becomes the new balance shown.
                    // A reply without "success" changes nothing on screen.
                    if (getSaveArray[0].StartsWith("success"))
                    {
                        statusLabelRight.ForeColor = Color.Green;
                        statusLabelRight.Text = "Your Nudge has been Saved";
                        balanceLabel.Text = getSaveArray[1];
                    }
                }
                else
                {
                    statusLabelRight.ForeColor = Color.Red;
                    statusLabelRight.Text = "Error Storing Nudge";
                    FileHandling.WriteToLogFile("Error Storing Nudge (Null Response)");
                }
            }
            else if (action == "SendSMS")
            {
                if (response is String)
                {
                    if (response.ToString().Contains("Error:"))
                    {
                        statusLabelRight.ForeColor = Color.Red;
                        statusLabelRight.Text = "Error Sending SMS";
                        FileHandling.WriteToLogFile("Error Sending SMS (" + response + ")");
                    }
                }
                else if (response is WebResponse)
                {
                    WebResponse getSaveResponse = response as WebResponse;
                    //retrieve web page contents
                    responseStream = new StreamReader(getSaveResponse.GetResponseStream());
                    ret = responseStream.ReadToEnd().Trim();
                    string[] getSendArray = ret.Split(',');
                    // "Success" means sent and "SMS delivery" means submitted; both carry the new
                    // balance in field 1, and any other reply is logged as unknown.
                    if (getSendArray[0].StartsWith("Success"))
                    {
                        statusLabelRight.ForeColor = Color.Green;
                        statusLabelRight.Text = "SMS Sent";
                        balanceLabel.Text = getSendArray[1];
                    }
                    else if (getSendArray[0].StartsWith("SMS delivery"))
                    {
                        statusLabelRight.ForeColor = Color.Black;
                        statusLabelRight.Text = "SMS Submitted";
                        balanceLabel.Text = getSendArray[1];
                    }
                    else
                    {
                        statusLabelRight.ForeColor = Color.Red;
                        statusLabelRight.Text = "Error Sending SMS";
                        FileHandling.WriteToLogFile("Error Sending SMS (Unknown Response)");
                    }
                }
                else
                {
                    statusLabelRight.ForeColor = Color.Red;
                    statusLabelRight.Text = "Error Sending SMS";
                    FileHandling.WriteToLogFile("Error Sending SMS (Null Response)");
                }
            }
            // Closing the reader also closes the response stream under it; no reader exists for
            // string or null results.
            if (responseStream != null)
            {
                responseStream.Close();
            }
        }

        /// <summary>
        /// Sends one POST chosen by URL: the exact details URL, or a URL starting with the
        /// save-nudge or send-SMS address. Each body is the escaped e-mail and password, and any
        /// other data travels in the URL's query string. Exceptions, including HTTP error statuses
        /// that GetResponse throws as WebException, come back as "Error: " plus the message; a URL
        /// that matches none of the three returns null.
        /// </summary>
        private Object LoadPage(string url)
        {
            WebRequest myWebRequest = null;
            WebResponse myWebResponse = null;

            try
            {                
                if (url == "http://www.reminders.example/retrieveMidaZaDetails.php")
                {
                    myWebRequest = WebRequest.Create(url);
                    myWebRequest.ContentType = "application/x-www-form-urlencoded";
                    myWebRequest.Method = "POST";
                    // EscapeDataString leaves only ASCII characters, so ASCII encoding keeps every
                    // byte of the form body.
                    byte[] paramBytes = Encoding.ASCII.GetBytes("userID=" + Uri.EscapeDataString(getSetMyEMail) + "&pass=" + Uri.EscapeDataString(getSetMyPassword));
                    // ContentLength has to be set before GetRequestStream is called, and it must
                    // equal the byte count written next.
                    myWebRequest.ContentLength = paramBytes.Length;
                    Stream requestStream = myWebRequest.GetRequestStream();
                    requestStream.Write(paramBytes, 0, paramBytes.Length);
                    requestStream.Close();
                    myWebResponse = myWebRequest.GetResponse();
                }
                else if (url.StartsWith("http://www.reminders.example/midaZaSaveNudge"))
                {
                    //SAVE NUDGE
                    myWebRequest = WebRequest.Create(url);
                    myWebRequest.ContentType = "application/x-www-form-urlencoded";
                    myWebRequest.Method = "POST";
                    byte[] paramBytes = Encoding.ASCII.GetBytes("userID=" + Uri.EscapeDataString(getSetMyEMail) + "&pass=" + Uri.EscapeDataString(getSetMyPassword));
                    myWebRequest.ContentLength = paramBytes.Length;
                    Stream requestStream = myWebRequest.GetRequestStream();
                    requestStream.Write(paramBytes, 0, paramBytes.Length);
                    requestStream.Close();
                    myWebResponse = myWebRequest.GetResponse();
                }
                else if (url.StartsWith("http://www.reminders.example/midaZaSendSMS"))
                {
                    //SEND SMS
                    myWebRequest = WebRequest.Create(url);
                    myWebRequest.ContentType = "application/x-www-form-urlencoded";
                    myWebRequest.Method = "POST";
                    byte[] paramBytes = Encoding.ASCII.GetBytes("userID=" + Uri.EscapeDataString(getSetMyEMail) + "&pass=" + Uri.EscapeDataString(getSetMyPassword));
                    myWebRequest.ContentLength = paramBytes.Length;
                    Stream requestStream = myWebRequest.GetRequestStream();
                    requestStream.Write(paramBytes, 0, paramBytes.Length);
                    requestStream.Close();
                    myWebResponse = myWebRequest.GetResponse();
                }
            }
            catch (Exception ex)
            {
                return "Error: " + ex.Message;
            }
            return myWebResponse;
        }

        /// <summary>
        /// Any repeat other than "None" widens the window to 672 so the "Times" box at x = 598
        /// shows; "None" narrows it to 602. With nothing selected the width is left alone.
        /// </summary>
        private void repeatListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (repeatListBox.SelectedItems.Count > 0)
            {
                if (repeatListBox.SelectedItem.ToString() != "None")
                {
                    Width = 672;
                }
                else
                {
                    Width = 602;
                }
            }
        }

        /// <summary>
        /// Leaves the settings panel. Enter is pointed back at Save, and the form returns to the
        /// nudge panel if preferences.xml exists, or to the introduction panel if it does not.
        /// </summary>
        private void cancelSettingsButton_Click(object sender, EventArgs e)
        {
            messageTextBox.Focus();
            AcceptButton = saveNudgeButton;
            resizeLabel.Visible = true;

            //check if we have an existing and correct preferences file
            //if so then don't show the introductionPanel at all, only if we can't find the file
            FileInfo fileExists = new FileInfo(getInstallationDirectory + "\\preferences.xml");
            introductionPanel.Visible = false;
            saveNudgePanel.Visible = false;
            if (fileExists.Exists == true)
            {
                saveNudgePanel.Visible = true;
            }
            else
            {
                introductionPanel.Visible = true;
            }
            sendSMSPanel.Visible = false;
            settingsPanel.Visible = false;
        }

        /// <summary>
        /// Checks the e-mail format and a minimum password length of 6. On success it stores the
        /// hashed credentials, writes preferences.xml, applies the launch-at-startup choice and
        /// starts a fresh details request. If either box is empty, only the markers beside the
        /// empty boxes are shown.
        /// </summary>
        private void okSettingsButton_Click(object sender, EventArgs e)
        {
            bool blnRetVal = true;

            if ((eMailTextBox.Text != "") && (passwordTextBox.Text != ""))
            {
                //check that the eMail address is valid
                Regex regexString = new Regex(@"[\w\.-]*[a-zA-Z0-9_]@[\w\.-]*[a-zA-Z0-9]\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z]");
                if (regexString.IsMatch(eMailTextBox.Text) == false)
                {
                    alarmUserIDLabel.Visible = true;
                    statusLabelRight.Text = "Enter a Valid eMail Address and Password";
                    blnRetVal = false;
                }
                else
                {
                    alarmUserIDLabel.Visible = false;
                }

                if (passwordTextBox.Text.Length < 6)
                {
                    statusLabelRight.Text = "Enter a Valid eMail Address and Password";
                    alarmPasswordLabel.Visible = true;
                    blnRetVal = false;
                }
                else
                {
                    alarmPasswordLabel.Visible = false;
                }

                if (blnRetVal == true)
                {
                    String hashedPassword;

                    if (eMailTextBox.Text != "")
                    {
                        // Hashes the password bytes in the system's default ANSI encoding.
                        // BitConverter gives uppercase pairs joined by dashes, such as
                        // "AB-01-...", which become "ab01..." after lowercasing and removing
                        // dashes: 32 hex characters for the 16-byte digest.
                        MD5 hashEngine = new MD5CryptoServiceProvider();
                        Byte[] clearBytes = Encoding.Default.GetBytes(passwordTextBox.Text);
                        Byte[] hashedBytes = hashEngine.ComputeHash(clearBytes);
                        hashedPassword = BitConverter.ToString(hashedBytes);
                        hashedPassword = Regex.Replace(hashedPassword.ToLower(), "-", "");                                                
                        
                        myPassword = hashedPassword;
                        myEMail = eMailTextBox.Text;
                        getSetMyEMail = eMailTextBox.Text;
                        getSetMyPassword = hashedPassword;
                    }
                    else
                    {
                        hashedPassword = "";
                    }              

                    preferencesDataSet.DataSetName = "preferences";
                    preferencesDataTable.TableName = "user";

                    // Clear removes any earlier row, so the file always holds the single row added
                    // below.
                    preferencesDataTable.Clear();
                    DataRow row = preferencesDataTable.NewRow();

                    row["eMail"] = eMailTextBox.Text;
                    row["Password"] = hashedPassword;
                    // Stores the CheckState name, "Checked" or "Unchecked"; mainWindow_Load
                    // compares against "Checked" when reading it back.
                    row["Launch"] = launchCheckBox.CheckState.ToString();

                    if (launchCheckBox.Checked == true)
                    {
                        RegistryFunctions.SetLaunchAtStartup(getInstallationDirectory, true);                        
                    }
                    else
                    {
                        RegistryFunctions.SetLaunchAtStartup(getInstallationDirectory, false);                        
                    }

                    try
                    {
                        // The row only joins the table inside the try; a failed add or write is
                        // logged and the settings still take effect in memory.
                        preferencesDataTable.Rows.Add(row);
                        preferencesDataTable.AcceptChanges();
                        preferencesDataTable.WriteXml(getInstallationDirectory + "\\preferences.xml");
                    }
                    catch (Exception ex)
                    {
                        FileHandling.WriteToLogFile("Failed to Add record to Preferences XML file. Exception (" + ex.Message + ")");
                    }

                    nudgeGroupBox.Enabled = true;
                    saveNudgeButton.Enabled = true;
                    messageTextBox.Enabled = true;
                    dateTimeGroupBox.Enabled = true;
                    advanceGroupBox.Enabled = true;
                    nudgeTypeGroupBox.Enabled = true;
                    statusLabelLeft.Text = "";
                    statusLabelRight.Text = "";
                    cancelSettingsButton.Visible = true;
                    // Both friend lists are emptied before the new details request, which adds its
                    // entries again without clearing.
                    friendsListBox.Items.Clear();
                    sendSMSFriendsListBox.Items.Clear();
                    resizeLabel.Visible = true;
                    saveNudgePanel.Visible = true;
                    settingsPanel.Visible = false;
                    introductionPanel.Visible = false;
                    sendSMSPanel.Visible = false;
                    
                    retrieveDetailsThread = new Thread(RetrieveUserDetails);
                    retrieveDetailsThread.Start();                    
                }
            }
            else
            {
                if (eMailTextBox.Text == "")
                {
                    alarmUserIDLabel.Visible = true;
                }
                else
                {
                    alarmUserIDLabel.Visible = false;
                }
                if (passwordTextBox.Text == "")
                {
                    alarmPasswordLabel.Visible = true;
                }
                else
                {
                    alarmPasswordLabel.Visible = false;
                }

                statusLabelRight.Text = "Enter a Valid eMail Address and Password";
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Sets up the compact window, restores its saved position, starts the update check, then
        /// tries to load preferences.xml. With readable preferences it fills the credentials and
        /// starts the details request; any failure, including a missing file or a file with no
        /// rows, shows the introduction panel with nudge editing disabled.
        /// </summary>
        private void mainWindow_Load(object sender, EventArgs e)
        {
            Height = 219;
            Width = 462;
            // Dates before the current moment cannot be picked for a nudge.
            datePicker.MinDate = System.DateTime.Now;
            statusLabelLeft.Text = "";
            statusLabelRight.Text = "";
            offToolStripMenuItem.CheckState = CheckState.Checked;
            nudgeTypeListBox.SelectedItem = "SMS & eMail";
            advanceListBox.SelectedItem = "On Time";
            nudgesRemainingGroupBox.Visible = false;
            settingsPanel.Visible = false;
            saveNudgeButton.Enabled = false;
            messageTextBox.Enabled = false;

            //insert version also
            string agentVersion = RegistryFunctions.GetRegistryKey("version", false);
            if (agentVersion != "9999")
            {
                this.Text = this.Text + " v" + agentVersion;
            }

            //Read X Position from the registry (allows form to be anywhere on primary monitor)
            int myXPos = Convert.ToInt32(RegistryFunctions.GetRegistryKey("XPos", false));
            // A saved X is used only if it is above 0 and left of the working area's right edge;
            // otherwise the window is centred. Example: right edge 1920 and width 462 give Left =
            // (1920 - 462) / 2 = 729.
            if (myXPos > 0)
            {
                if (myXPos < Screen.PrimaryScreen.WorkingArea.Right)
                {
                    this.Left = myXPos;
                }
                else
                {
                    this.Left = (Screen.PrimaryScreen.WorkingArea.Right - this.Width) / 2;
                }
            }
            else
            {
                this.Left = (Screen.PrimaryScreen.WorkingArea.Right - this.Width) / 2;
            }

            //Read Y position from the registry (allows form to be anywhere on primary monitor)
            int myYPos = Convert.ToInt32(RegistryFunctions.GetRegistryKey("YPos", false));
            // Same rule for Y against the working area's bottom edge, centring vertically with the
            // current height.
            if (myYPos > 0)
            {
                if (myYPos < Screen.PrimaryScreen.WorkingArea.Bottom)
                {
                    this.Top = myYPos;
                }
                else
                {
                    this.Top = (Screen.PrimaryScreen.WorkingArea.Bottom - this.Height) / 2;
                }
            }
            else
            {
                this.Top = (Screen.PrimaryScreen.WorkingArea.Bottom - this.Height) / 2;
            }

            // The update check starts before preferences are read, so it runs whether or not an
            // account is set up.
            checkForUpdatesThread = new Thread(CheckForUpdates);
            checkForUpdatesThread.Start();

            //create our preferences for the Application for user settings etc
            try
            {
                // Columns are defined first so the table can take a row in okSettingsButton_Click
                // even when the ReadXml below fails.
                preferencesDataTable = new DataTable();
                DataColumn eMail = new DataColumn("eMail", System.Type.GetType("System.String"));
                preferencesDataTable.Columns.Add(eMail);
                DataColumn password = new DataColumn("Password", System.Type.GetType("System.String"));
                preferencesDataTable.Columns.Add(password);
                DataColumn launch = new DataColumn("Launch", System.Type.GetType("System.String"));
                preferencesDataTable.Columns.Add(launch);
                //read data from XML file                
                preferencesDataSet.ReadXml(getInstallationDirectory + "\\preferences.xml");
                
                //assign Table 0 as our preferences table
                preferencesDataTable = preferencesDataSet.Tables[0];

                // Rows[0] throws when the file has no rows, which sends the method to the catch
                // block like a missing file does.
                DataRow row = preferencesDataTable.Rows[0];
                // rightToolStripStatusLabelTimer_Tick keeps this exact text on screen until the
                // details response replaces it.
                statusLabelRight.Text = "Retrieving Details... Please Wait";
                getSetMyEMail = row["eMail"].ToString();
                // Column lookup by name ignores case when only one column fits, so "password"
                // finds the "Password" column.
                getSetMyPassword = row["password"].ToString();
                eMailTextBox.Text = getSetMyEMail;
                if (row["Launch"].ToString() == "Checked")
                {
                    launchCheckBox.CheckState = CheckState.Checked;
                }

                //show users details in window
                retrieveDetailsThread = new Thread(RetrieveUserDetails);
                retrieveDetailsThread.Start();
            }
            catch (Exception ex)
            {
                FileHandling.WriteToLogFile("ERROR : Failed to read preferences XML file, may not exist. Exception (" + ex.Message + ")");
                nudgeGroupBox.Enabled = false;
                saveNudgeButton.Enabled = false;
                messageTextBox.Enabled = false;
                dateTimeGroupBox.Enabled = false;
                advanceGroupBox.Enabled = false;
                nudgeTypeGroupBox.Enabled = false;
                introductionPanel.Visible = true;
                sendSMSPanel.Visible = false;
                saveNudgePanel.Visible = false;
                settingsPanel.Visible = false;
                resizeLabel.Visible = false;
            }
        }

        /// <summary>
        /// Works out how many nudges the request will use, checks the balance and the timing rules,
        /// then builds the save URL and sends it. The result goes to UpdateWebResponse with
        /// "SaveNudge", and the message box is cleared afterwards.
        /// </summary>
        private void saveNudgeButton_Click(object sender, EventArgs e)
        {
            string newNudgeType = null, newDate, newAdvance = null, repeats = "none", numberOfRepeats = null, friends = "";
            DateTime newDateTime;
            TimeSpan advanceTimeSpan = new TimeSpan();
            int additionalNudgesCount = 0;
            int repeatNudgesCount = 0;
            string newFriend = "";
            int repeatCount = 0;
            string friendNumber = "";

            if (friendsListBox.SelectedItems.Count > 0)
            {
                repeatNudgesCount = friendsListBox.SelectedItems.Count;
            }

            if (repeatTimesListBox.SelectedItems.Count > 0)
            {
                repeatCount = Convert.ToInt32(repeatTimesListBox.SelectedItem);
            }

            if (repeatCount == 0)
            {
                // Cost is one nudge for the user plus one per selected friend, repeated for each
                // extra occurrence. Example: 2 friends and 3 repeats give (1 + 2) * (3 + 1) = 12;
                // 2 friends and no repeats give 3.
                additionalNudgesCount = 1 + repeatNudgesCount;
            }
            else
            {
                additionalNudgesCount = (1 + repeatNudgesCount) * (repeatCount + 1);
            }
            
            //combine datetime and picker to store in our own variable
            string newDateTimeString = datePicker.Value.ToShortDateString() + " " + timePicker.Value.ToShortTimeString();
            // The date and time are joined and parsed in the same culture, so the short date and
            // time formats match. Only the hour and minute of timePicker are used.
            newDateTime = DateTime.Parse(newDateTimeString);
            TimeSpan timeRemaining = newDateTime.Subtract(System.DateTime.Now);
                        
            // Whole minutes until the nudge, seconds ignored. Example: 1 day, 2 hours and 5
            // minutes give 5 + 120 + 1440 = 1565.
            int testMinsRemaining = timeRemaining.Minutes + (timeRemaining.Hours * 60) + (timeRemaining.Days * 60 * 24);

            //update newDateTime with advance time
            if (advanceListBox.SelectedItem.ToString() == "30 mins")
            {
                advanceTimeSpan = new TimeSpan(0, 30, 0);
            }
            if (advanceListBox.SelectedItem.ToString() == "15 mins")
            {
                advanceTimeSpan = new TimeSpan(0, 15, 0);
            }
            if (advanceListBox.SelectedItem.ToString() == "45 mins")
            {
                advanceTimeSpan = new TimeSpan(0, 45, 0);
            }            
            if (advanceListBox.SelectedItem.ToString() == "1 hour")
            {
                advanceTimeSpan = new TimeSpan(1, 0, 0);
            }
            if (advanceListBox.SelectedItem.ToString() == "2 hours")
            {
                advanceTimeSpan = new TimeSpan(2, 0, 0);
            }
            if (advanceListBox.SelectedItem.ToString() == "4 hours")
            {
                advanceTimeSpan = new TimeSpan(4, 0, 0);
            }
            if (advanceListBox.SelectedItem.ToString() == "24 hours")
            {
                advanceTimeSpan = new TimeSpan(24, 0, 0);
            }
            if (advanceListBox.SelectedItem.ToString() == "1 week")
            {
                advanceTimeSpan = new TimeSpan(7, 0, 0, 0);
            }

            newDateTime = newDateTime.Subtract(advanceTimeSpan);

            // balanceLabel holds the number from the server, so this needs digits in the label;
            // the designer text "9999" stays until details arrive.
            if ((Convert.ToInt32(balanceLabel.Text) < 1) || (Convert.ToInt32(balanceLabel.Text) < additionalNudgesCount))
            {
                statusLabelRight.ForeColor = Color.Red;
                statusLabelRight.Text = "Your Balance is too low to send " + additionalNudgesCount + " nudges, Add more now";
            }
            else
            {
                //check for a nudge today that is in in the past
                if (datePicker.Value.Date.ToShortDateString() == System.DateTime.Now.ToShortDateString()
                    && timePicker.Value.TimeOfDay <= System.DateTime.Now.TimeOfDay)
                {
                    statusLabelRight.ForeColor = Color.Red;
                    statusLabelRight.Text = "You can't save a nudge in the past!";
                }
                else if (newDateTime <= System.DateTime.Now)
                {
                    statusLabelRight.ForeColor = Color.Red;
                    statusLabelRight.Text = "You still can't save a nudge in the past!";
                }
                else if (testMinsRemaining <= 15)
                {
                    statusLabelRight.ForeColor = Color.Red;
                    statusLabelRight.Text = "Time passed or within the next 15 minutes";
                }
                else
                {
                    statusLabelRight.ForeColor = Color.DimGray;
                    statusLabelRight.Text = "Saving Nudge, Please Wait";
                    // Update repaints the window so the "Saving Nudge" text shows before the
                    // request starts.
                    this.Update();

                    #region "transform newAdvance in to minutes and populate variable"
                    // Each advance choice becomes its length in minutes, as the server expects,
                    // for example "1 week" as 7 * 24 * 60 = 10080.
                    if (advanceListBox.SelectedItem.ToString() == "On Time")
                    {
                        newAdvance = "0";
                    }
                    else if (advanceListBox.SelectedItem.ToString() == "30 mins")
                    {
                        newAdvance = "30";
                    }
                    else if (advanceListBox.SelectedItem.ToString() == "15 mins")
                    {
                        newAdvance = "15";
                    }
                    else if (advanceListBox.SelectedItem.ToString() == "45 mins")
                    {
                        newAdvance = "45";
                    }                    
                    else if (advanceListBox.SelectedItem.ToString() == "1 hour")
                    {
                        newAdvance = "60";
                    }                    
                    else if (advanceListBox.SelectedItem.ToString() == "2 hours")
                    {
                        newAdvance = "120";
                    }                    
                    else if (advanceListBox.SelectedItem.ToString() == "4 hours")
                    {
                        newAdvance = "240";
                    }                    
                    else if (advanceListBox.SelectedItem.ToString() == "24 hours")
                    {
                        newAdvance = "1440";
                    }

                    else if (advanceListBox.SelectedItem.ToString() == "1 week")
                    {
                        newAdvance = "10080";
                    }
                    #endregion

                    if (nudgeTypeListBox.SelectedItem.ToString() == "SMS")
                    {
                        newNudgeType = "sms";
                    }
                    else if (nudgeTypeListBox.SelectedItem.ToString() == "SMS & eMail")
                    {
                        newNudgeType = "emailsms";
                    }
                    else if (nudgeTypeListBox.SelectedItem.ToString() == "eMail")
                    {
                        newNudgeType = "email";
                    }
                    //need to reformat date to dd-mm-yy for backend processing 
                    newDate = datePicker.Text.Replace('/', '-');

                    if (repeatListBox.SelectedItems.Count > 0)
                    {
                        repeats = repeatListBox.SelectedItem.ToString().ToLower();
                    }
                    else
                    {
                        repeats = "none";
                    }
                    
                    if (repeatTimesListBox.SelectedItems.Count > 0)
                    {
                        numberOfRepeats = repeatTimesListBox.SelectedItem.ToString();
                    }
                    else
                    {
                        // With no "Times" selection the literal text "null" is sent as
                        // repeatCount.
                        numberOfRepeats = "null";
                    }

                    if (friendsListBox.SelectedItems.Count > 0)
                    {
                        foreach (string friend in friendsListBox.SelectedItems)
                        {
                            // Keeps the text after "(((" from each selected friend, such as "7)))"
                            // for "Name ... (((7)))". Brackets are stripped once at the end and
                            // the trailing comma dropped: two friends give "7,12".
                            int afterNameCharPos = friend.IndexOf("(((");
                            friendNumber = friend.Substring(afterNameCharPos + 3);
                            newFriend = newFriend + friendNumber + ",";
                        }
                        newFriend = newFriend.Replace(")", "");
                        friends = newFriend.Substring(0, newFriend.Length - 1);
                    }

                    // Only the message is escaped; date, time and friends go in as built, and the
                    // credentials are added to the POST body by LoadPage because the URL starts
                    // with the save-nudge address.
                    string saveNudgeString = "http://www.reminders.example/midaZaSaveNudge.php?custID="
                                                        + custID
                                                        + "&date=" + newDate
                                                        + "&time=" + timePicker.Text
                                                        + "&type=" + newNudgeType
                                                        + "&advance=" + newAdvance
                                                        + "&message=" + Uri.EscapeDataString(messageTextBox.Text)
                                                        + "&repeats=" + repeats
                                                        + "&repeatCount=" + numberOfRepeats
                                                        + "&friends=" + friends;
                    
                    Object saveResult = LoadPage(saveNudgeString);
                    System.Threading.Thread.Sleep(5000);

                    // This handler already runs on the UI thread, so Invoke calls
                    // UpdateWebResponse at once and returns after it finishes.
                    this.Invoke(delegateUpdateWebResponse, saveResult, "SaveNudge");
                    // Clearing the text raises messageTextBox_TextChanged with 90 characters left,
                    // which disables Save until new text is typed.
                    messageTextBox.Text = ""; 
                }
            }
        }

        private void sendSMSCancelButton_Click(object sender, EventArgs e)
        {
            sendSMSPanel.Visible = false;
            introductionPanel.Visible = false;
            settingsPanel.Visible = false;
            saveNudgePanel.Visible = true;
        }

        /// <summary>
        /// Sends one quick SMS either to a typed number or to selected friends, never both. It
        /// returns at once if the balance is below 1; otherwise it shows every failed check before
        /// deciding, and on success posts the request and returns to the nudge panel.
        /// </summary>
        private void sendSMSOKButton_Click(object sender, EventArgs e)
        {
            bool blnValidNumber = true;
            string completeNumbers = null;
            int startPosOfConcat = 0, fieldLength = 0;

            if (Convert.ToInt32(balanceLabel.Text) < 1)
            {
                statusLabelRight.Text = "Your Balance is too low, Add nudges now";
                return;
            }
            //check the message is not empty
            if (sendSMSMessageTextBox.Text == "")
            {
                sendSMSEnterMessageErrorLabel.Visible = true;
                blnValidNumber = false;
            }
            else
            {
                sendSMSEnterMessageErrorLabel.Visible = false;
            }
       
            //check that we have a number, OR selected friends in the list - but not both!
            if (sendSMSRecipientNumberTextBox.Text == "" && sendSMSFriendsListBox.SelectedItems.Count == 0)
            {
                sendSMSSelectRecipientErrorLabel.Visible = true;
                blnValidNumber = false;
            }
            else if (sendSMSRecipientNumberTextBox.Text != "" && sendSMSFriendsListBox.SelectedItems.Count > 0)
            {
                sendSMSSelectRecipientErrorLabel.Visible = true;
                blnValidNumber = false;
            }
            else if (sendSMSRecipientNumberTextBox.Text != "")
            {
                if (!IsValidNumber(sendSMSRecipientNumberTextBox.Text))
                {
                    sendSMSSelectRecipientErrorLabel.Visible = true;
                    blnValidNumber = false;
                }
                else
                {
                    sendSMSSelectRecipientErrorLabel.Visible = false;
                }

            }
            else
            {
                sendSMSSelectRecipientErrorLabel.Visible = false;
            }

            if (blnValidNumber == true)
            {
                statusLabelRight.Text = "Sending SMS, Please Wait";
                this.Update();
                //loop through all selected friends and concatenate to string
                if (sendSMSFriendsListBox.SelectedItems.Count != 0)
                {
                    //get the friends telephone number
                    foreach (string friend in sendSMSFriendsListBox.SelectedItems)
                    {
                        // The number lies between " (((" and ")))": it starts 4 characters after
                        // the space and runs up to the closing brackets. Example "Name ...
                        // (((07123456789)))" adds "07123456789,". completeNumbers starts null,
                        // which concatenates as empty, and keeps its trailing comma.
                        startPosOfConcat = friend.IndexOf(" (((");
                        fieldLength = friend.IndexOf(")))") - (startPosOfConcat + 4);

                        completeNumbers = completeNumbers + friend.Substring(startPosOfConcat + 4, fieldLength) + ",";
                    }
                }

                // With a typed number recipientList is sent empty, and with friends recipient is
                // empty; only the message text is escaped.
                string sendSMSString = "http://www.reminders.example/midaZaSendSMS.php?inputText="
                                                    + Uri.EscapeDataString(sendSMSMessageTextBox.Text)
                                                    + "&recipient=" + sendSMSRecipientNumberTextBox.Text
                                                    + "&recipientList=" + completeNumbers
                                                    + "&senderName=" + userName;
                Object smsSendResult = LoadPage(sendSMSString);

                System.Threading.Thread.Sleep(5000);

                // Runs UpdateWebResponse with "SendSMS" directly, as this is the UI thread, before
                // switching back to the nudge panel.
                this.Invoke(delegateUpdateWebResponse, smsSendResult, "SendSMS");
                sendSMSPanel.Visible = false;
                introductionPanel.Visible = false;
                settingsPanel.Visible = false;
                saveNudgePanel.Visible = true;
            }
        }

        /// <summary>
        /// Opens the settings panel at the compact width with the credential boxes shown. Enter is
        /// pointed at Cancel, and clearing the message disables Save through
        /// messageTextBox_TextChanged.
        /// </summary>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            eMailTextBox.Focus();
            AcceptButton = cancelSettingsButton;
            resizeLabel.Visible = false;
            Width = 462;
            userIDGroupBox.Visible = true;
            passwordGroupBox.Visible = true;
            okSettingsButton.Visible = true;
            resizeLabel.Text = ">";
            saveNudgePanel.Visible = false;
            settingsPanel.Visible = true;
            introductionPanel.Visible = false;
            sendSMSPanel.Visible = false;
            messageTextBox.Text = "";
        }

        /// <summary>
        /// Bound to F5; each press starts a new thread, and the running flag inside CheckForUpdates
        /// keeps checks from overlapping.
        /// </summary>
        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            checkForUpdatesThread = new Thread(CheckForUpdates);
            checkForUpdatesThread.Start();
        }

        /// <summary>
        /// Same counter as messageTextBox_TextChanged but for the 92-character MaxLength of the SMS
        /// box. Example: 10 characters give "(82 chars left)". An empty box resets the title, and
        /// no button state changes here.
        /// </summary>
        private void sendSMSMessageTextBox_TextChanged(object sender, EventArgs e)
        {
            int charsLeft;

            charsLeft = 92 - (sendSMSMessageTextBox.Text.Length);

            if (charsLeft > 1 && charsLeft != 92)
            {
                sendSMSMessageGroupBox.Text = "SMS Message (" + charsLeft.ToString() + " chars left)";                    
            }
            else //if we only have one or less left then update user    
            {
                if (charsLeft == 1)
                {
                    sendSMSMessageGroupBox.Text = "SMS Message (" + charsLeft.ToString() + " char left)";
                }
                else if (charsLeft == 0)
                {
                    sendSMSMessageGroupBox.Text = "SMS Message (" + charsLeft.ToString() + " chars left)";
                }
                else
                {
                    sendSMSMessageGroupBox.Text = "SMS Message";                    
                }
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Container that owns the tray icon, its menu, the three timers and the tooltip; Dispose
        /// releases them all through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem websiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.GroupBox nudgeGroupBox;
        private System.Windows.Forms.TextBox messageTextBox;
        private System.Windows.Forms.DateTimePicker datePicker;
        private System.Windows.Forms.Button saveNudgeButton;
        private System.Windows.Forms.ListBox repeatListBox;
        private System.Windows.Forms.Button cancelSettingsButton;
        private System.Windows.Forms.GroupBox passwordGroupBox;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Button okSettingsButton;
        private System.Windows.Forms.GroupBox userIDGroupBox;
        private System.Windows.Forms.TextBox eMailTextBox;
        private System.Windows.Forms.CheckBox launchCheckBox;
        /// <summary>
        /// Each item ends in "(((id)))", which saveNudgeButton_Click reads back for the friends
        /// query parameter.
        /// </summary>
        private System.Windows.Forms.ListBox friendsListBox;
        private System.Windows.Forms.DateTimePicker timePicker;
        private System.Windows.Forms.GroupBox dateTimeGroupBox;
        private System.Windows.Forms.GroupBox advanceGroupBox;
        private System.Windows.Forms.ListBox advanceListBox;
        private System.Windows.Forms.Label alarmPasswordLabel;
        private System.Windows.Forms.Label alarmUserIDLabel;
        /// <summary>
        /// Left status area; any non-empty text is cleared 8000 ms later by
        /// leftToolStripStatusLabelTimer.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel statusLabelLeft;
        /// <summary>
        /// Right status area, sized to fill the remaining strip; used for server results, with red
        /// for errors and green for success.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel statusLabelRight;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip notifyIconContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem exitNIToolStripMenuItem;
        /// <summary>
        /// Interval 5000 ms; DisplayNotifyIcon stores the permanence flag in its Tag and starts it.
        /// </summary>
        private System.Windows.Forms.Timer notifyIconDisplayTimer;
        private System.Windows.Forms.Timer leftToolStripStatusLabelTimer;
        private System.Windows.Forms.Timer rightToolStripStatusLabelTimer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem debugModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem offToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.GroupBox nudgeTypeGroupBox;
        private System.Windows.Forms.ListBox nudgeTypeListBox;
        /// <summary>
        /// Shows the balance as a whole number; save and send handlers parse it with
        /// Convert.ToInt32 before deciding.
        /// </summary>
        private System.Windows.Forms.Label balanceLabel;
        private System.Windows.Forms.GroupBox nudgesRemainingGroupBox;
        /// <summary>
        /// One of four panels docked to fill the same area under the menu; only the handlers'
        /// Visible settings decide which one shows.
        /// </summary>
        private Obdelin.Controls.A1Panel introductionPanel;
        private System.Windows.Forms.Button introductionOKButton;
        private System.Windows.Forms.Label introductionLabel;
        private System.Windows.Forms.Label introductionTitleLabel;
        private System.Windows.Forms.ToolStripMenuItem reconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearDetailsToolStripMenuItem;
        private System.Windows.Forms.Label resizeLabel;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox repeatGroupBox;
        private System.Windows.Forms.GroupBox friendsGroupBox;
        private System.Windows.Forms.PictureBox verticalLinePictureBox;
        private System.Windows.Forms.ToolStripMenuItem nudgeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem signUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addNudgesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendQuickSMSToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private Obdelin.Controls.A1Panel sendSMSPanel;
        private System.Windows.Forms.Button sendSMSCancelButton;
        private System.Windows.Forms.GroupBox sendSMSMessageGroupBox;
        private System.Windows.Forms.TextBox sendSMSMessageTextBox;
        private System.Windows.Forms.Button sendSMSOKButton;
        private System.Windows.Forms.Label sendSMSSelectRecipientErrorLabel;
        private System.Windows.Forms.Label sendSMSEnterMessageErrorLabel;
        private System.Windows.Forms.GroupBox sendSMSRecipientGroupBox;
        /// <summary>
        /// Each item ends in "(((number)))", which sendSMSOKButton_Click cuts out for
        /// recipientList.
        /// </summary>
        private System.Windows.Forms.ListBox sendSMSFriendsListBox;
        private System.Windows.Forms.TextBox sendSMSRecipientNumberTextBox;
        private System.Windows.Forms.Label introductionLabel2;
        private System.Windows.Forms.LinkLabel introductionLinkLabel;
        private Obdelin.Controls.A1Panel saveNudgePanel;
        private Obdelin.Controls.A1Panel settingsPanel;
        private System.Windows.Forms.GroupBox repeatInstancesGroupBox;
        /// <summary>
        /// Holds the text items "0" to "20"; saveNudgeButton_Click converts the chosen one to an
        /// int for the cost and sends it as repeatCount.
        /// </summary>
        private System.Windows.Forms.ListBox repeatTimesListBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;

        /// <summary>
        /// Releases the components container, and through it the timers, tray icon and menus,
        /// before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, lays them out and wires the event handlers named in the methods
        /// above. The four panels all dock to fill below the menu; settingsPanel starts visible but
        /// mainWindow_Load hides it. The form's client width of 666 is reduced to 462 by
        /// mainWindow_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainWindow));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nudgeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.signUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNudgesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.sendQuickSMSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.websiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.debugModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.offToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabelLeft = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelRight = new System.Windows.Forms.ToolStripStatusLabel();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyIconContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exitNIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIconDisplayTimer = new System.Windows.Forms.Timer(this.components);
            this.leftToolStripStatusLabelTimer = new System.Windows.Forms.Timer(this.components);
            this.rightToolStripStatusLabelTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.saveNudgeButton = new System.Windows.Forms.Button();
            this.saveNudgePanel = new Obdelin.Controls.A1Panel();
            this.repeatInstancesGroupBox = new System.Windows.Forms.GroupBox();
            this.repeatTimesListBox = new System.Windows.Forms.ListBox();
            this.nudgeGroupBox = new System.Windows.Forms.GroupBox();
            this.messageTextBox = new System.Windows.Forms.TextBox();
            this.verticalLinePictureBox = new System.Windows.Forms.PictureBox();
            this.nudgesRemainingGroupBox = new System.Windows.Forms.GroupBox();
            this.balanceLabel = new System.Windows.Forms.Label();
            this.advanceGroupBox = new System.Windows.Forms.GroupBox();
            this.advanceListBox = new System.Windows.Forms.ListBox();
            this.resizeLabel = new System.Windows.Forms.Label();
            this.repeatGroupBox = new System.Windows.Forms.GroupBox();
            this.repeatListBox = new System.Windows.Forms.ListBox();
            this.dateTimeGroupBox = new System.Windows.Forms.GroupBox();
            this.timePicker = new System.Windows.Forms.DateTimePicker();
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            this.nudgeTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.nudgeTypeListBox = new System.Windows.Forms.ListBox();
            this.friendsGroupBox = new System.Windows.Forms.GroupBox();
            this.friendsListBox = new System.Windows.Forms.ListBox();
            this.sendSMSPanel = new Obdelin.Controls.A1Panel();
            this.sendSMSSelectRecipientErrorLabel = new System.Windows.Forms.Label();
            this.sendSMSEnterMessageErrorLabel = new System.Windows.Forms.Label();
            this.sendSMSRecipientGroupBox = new System.Windows.Forms.GroupBox();
            this.sendSMSFriendsListBox = new System.Windows.Forms.ListBox();
            this.sendSMSRecipientNumberTextBox = new System.Windows.Forms.TextBox();
            this.sendSMSMessageGroupBox = new System.Windows.Forms.GroupBox();
            this.sendSMSMessageTextBox = new System.Windows.Forms.TextBox();
            this.sendSMSOKButton = new System.Windows.Forms.Button();
            this.sendSMSCancelButton = new System.Windows.Forms.Button();
            this.settingsPanel = new Obdelin.Controls.A1Panel();
            this.userIDGroupBox = new System.Windows.Forms.GroupBox();
            this.eMailTextBox = new System.Windows.Forms.TextBox();
            this.passwordGroupBox = new System.Windows.Forms.GroupBox();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.alarmPasswordLabel = new System.Windows.Forms.Label();
            this.alarmUserIDLabel = new System.Windows.Forms.Label();
            this.okSettingsButton = new System.Windows.Forms.Button();
            this.cancelSettingsButton = new System.Windows.Forms.Button();
            this.launchCheckBox = new System.Windows.Forms.CheckBox();
            this.introductionPanel = new Obdelin.Controls.A1Panel();
            this.introductionOKButton = new System.Windows.Forms.Button();
            this.introductionLinkLabel = new System.Windows.Forms.LinkLabel();
            this.introductionLabel2 = new System.Windows.Forms.Label();
            this.introductionTitleLabel = new System.Windows.Forms.Label();
            this.introductionLabel = new System.Windows.Forms.Label();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.notifyIconContextMenuStrip.SuspendLayout();
            this.saveNudgePanel.SuspendLayout();
            this.repeatInstancesGroupBox.SuspendLayout();
            this.nudgeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.verticalLinePictureBox)).BeginInit();
            this.nudgesRemainingGroupBox.SuspendLayout();
            this.advanceGroupBox.SuspendLayout();
            this.repeatGroupBox.SuspendLayout();
            this.dateTimeGroupBox.SuspendLayout();
            this.nudgeTypeGroupBox.SuspendLayout();
            this.friendsGroupBox.SuspendLayout();
            this.sendSMSPanel.SuspendLayout();
            this.sendSMSRecipientGroupBox.SuspendLayout();
            this.sendSMSMessageGroupBox.SuspendLayout();
            this.settingsPanel.SuspendLayout();
            this.userIDGroupBox.SuspendLayout();
            this.passwordGroupBox.SuspendLayout();
            this.introductionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.nudgeToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip.Size = new System.Drawing.Size(666, 24);
            this.menuStrip.TabIndex = 2;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reconnectToolStripMenuItem,
            this.clearDetailsToolStripMenuItem,
            this.toolStripSeparator2,
            this.settingsToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // reconnectToolStripMenuItem
            // 
            this.reconnectToolStripMenuItem.Enabled = false;
            this.reconnectToolStripMenuItem.Name = "reconnectToolStripMenuItem";
            this.reconnectToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.reconnectToolStripMenuItem.Text = "&Reconnect";
            this.reconnectToolStripMenuItem.Click += new System.EventHandler(this.reconnectToolStripMenuItem_Click);
            // 
            // clearDetailsToolStripMenuItem
            // 
            this.clearDetailsToolStripMenuItem.Enabled = false;
            this.clearDetailsToolStripMenuItem.Name = "clearDetailsToolStripMenuItem";
            this.clearDetailsToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.clearDetailsToolStripMenuItem.Text = "&Clear Details";
            this.clearDetailsToolStripMenuItem.Click += new System.EventHandler(this.clearDetailsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(144, 6);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.S)));
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.settingsToolStripMenuItem.Text = "&Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(144, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // nudgeToolStripMenuItem
            // 
            this.nudgeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.signUpToolStripMenuItem,
            this.addNudgesToolStripMenuItem,
            this.toolStripSeparator5,
            this.sendQuickSMSToolStripMenuItem});
            this.nudgeToolStripMenuItem.Name = "nudgeToolStripMenuItem";
            this.nudgeToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.nudgeToolStripMenuItem.Text = "&Nudge";
            // 
            // signUpToolStripMenuItem
            // 
            this.signUpToolStripMenuItem.Name = "signUpToolStripMenuItem";
            this.signUpToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.signUpToolStripMenuItem.Text = "Si&gn Up";
            this.signUpToolStripMenuItem.Click += new System.EventHandler(this.signUpToolStripMenuItem_Click);
            // 
            // addNudgesToolStripMenuItem
            // 
            this.addNudgesToolStripMenuItem.Name = "addNudgesToolStripMenuItem";
            this.addNudgesToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.addNudgesToolStripMenuItem.Text = "Add &Nudges";
            this.addNudgesToolStripMenuItem.Click += new System.EventHandler(this.addNudgesToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(147, 6);
            // 
            // sendQuickSMSToolStripMenuItem
            // 
            this.sendQuickSMSToolStripMenuItem.Enabled = false;
            this.sendQuickSMSToolStripMenuItem.Name = "sendQuickSMSToolStripMenuItem";
            this.sendQuickSMSToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.sendQuickSMSToolStripMenuItem.Text = "Send &Quick SMS";
            this.sendQuickSMSToolStripMenuItem.Click += new System.EventHandler(this.sendQuickSMSToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.websiteToolStripMenuItem,
            this.toolStripSeparator6,
            this.checkForUpdatesToolStripMenuItem,
            this.toolStripSeparator4,
            this.debugModeToolStripMenuItem,
            this.toolStripSeparator3,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // websiteToolStripMenuItem
            // 
            this.websiteToolStripMenuItem.Name = "websiteToolStripMenuItem";
            this.websiteToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.websiteToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.websiteToolStripMenuItem.Text = "&Website";
            this.websiteToolStripMenuItem.Click += new System.EventHandler(this.websiteToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(179, 6);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for &Updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(179, 6);
            // 
            // debugModeToolStripMenuItem
            // 
            this.debugModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onToolStripMenuItem,
            this.offToolStripMenuItem});
            this.debugModeToolStripMenuItem.Name = "debugModeToolStripMenuItem";
            this.debugModeToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.debugModeToolStripMenuItem.Text = "&Debug Mode";
            // 
            // onToolStripMenuItem
            // 
            this.onToolStripMenuItem.Name = "onToolStripMenuItem";
            this.onToolStripMenuItem.Size = new System.Drawing.Size(90, 22);
            this.onToolStripMenuItem.Text = "On";
            this.onToolStripMenuItem.Click += new System.EventHandler(this.onToolStripMenuItem_Click);
            // 
            // offToolStripMenuItem
            // 
            this.offToolStripMenuItem.Name = "offToolStripMenuItem";
            this.offToolStripMenuItem.Size = new System.Drawing.Size(90, 22);
            this.offToolStripMenuItem.Text = "Off";
            this.offToolStripMenuItem.Click += new System.EventHandler(this.offToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(179, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelLeft,
            this.statusLabelRight});
            this.statusStrip.Location = new System.Drawing.Point(0, 165);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip.Size = new System.Drawing.Size(666, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 3;
            this.statusStrip.Text = "statusStrip1";
            // 
            // statusLabelLeft
            // 
            this.statusLabelLeft.ForeColor = System.Drawing.Color.DimGray;
            this.statusLabelLeft.Name = "statusLabelLeft";
            this.statusLabelLeft.Size = new System.Drawing.Size(81, 17);
            this.statusLabelLeft.Text = "statusLabelLeft";
            this.statusLabelLeft.TextChanged += new System.EventHandler(this.statusLabelLeft_TextChanged);
            // 
            // statusLabelRight
            // 
            this.statusLabelRight.ForeColor = System.Drawing.Color.DimGray;
            this.statusLabelRight.Name = "statusLabelRight";
            this.statusLabelRight.Size = new System.Drawing.Size(568, 17);
            this.statusLabelRight.Spring = true;
            this.statusLabelRight.Text = "statusLabelRight";
            this.statusLabelRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.statusLabelRight.TextChanged += new System.EventHandler(this.statusLabelRight_TextChanged);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.notifyIconContextMenuStrip;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "bralaRio Agent";
            // 
            // notifyIconContextMenuStrip
            // 
            this.notifyIconContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitNIToolStripMenuItem});
            this.notifyIconContextMenuStrip.Name = "notifyIconContextMenuStrip";
            this.notifyIconContextMenuStrip.Size = new System.Drawing.Size(93, 26);
            // 
            // exitNIToolStripMenuItem
            // 
            this.exitNIToolStripMenuItem.Name = "exitNIToolStripMenuItem";
            this.exitNIToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.exitNIToolStripMenuItem.Text = "E&xit";
            this.exitNIToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // notifyIconDisplayTimer
            // 
            this.notifyIconDisplayTimer.Interval = 5000;
            // 
            // leftToolStripStatusLabelTimer
            // 
            this.leftToolStripStatusLabelTimer.Interval = 8000;
            this.leftToolStripStatusLabelTimer.Tick += new System.EventHandler(this.leftToolStripStatusLabelTimer_Tick);
            // 
            // rightToolStripStatusLabelTimer
            // 
            this.rightToolStripStatusLabelTimer.Interval = 8000;
            this.rightToolStripStatusLabelTimer.Tick += new System.EventHandler(this.rightToolStripStatusLabelTimer_Tick);
            // 
            // saveNudgeButton
            // 
            this.saveNudgeButton.BackColor = System.Drawing.Color.Gainsboro;
            this.saveNudgeButton.Location = new System.Drawing.Point(378, 82);
            this.saveNudgeButton.Name = "saveNudgeButton";
            this.saveNudgeButton.Size = new System.Drawing.Size(72, 25);
            this.saveNudgeButton.TabIndex = 2;
            this.saveNudgeButton.Text = "Save";
            this.saveNudgeButton.UseVisualStyleBackColor = false;
            this.saveNudgeButton.Click += new System.EventHandler(this.saveNudgeButton_Click);
            // 
            // saveNudgePanel
            // 
            this.saveNudgePanel.BorderColor = System.Drawing.Color.Gray;
            this.saveNudgePanel.Controls.Add(this.repeatInstancesGroupBox);
            this.saveNudgePanel.Controls.Add(this.saveNudgeButton);
            this.saveNudgePanel.Controls.Add(this.nudgeGroupBox);
            this.saveNudgePanel.Controls.Add(this.verticalLinePictureBox);
            this.saveNudgePanel.Controls.Add(this.nudgesRemainingGroupBox);
            this.saveNudgePanel.Controls.Add(this.advanceGroupBox);
            this.saveNudgePanel.Controls.Add(this.resizeLabel);
            this.saveNudgePanel.Controls.Add(this.repeatGroupBox);
            this.saveNudgePanel.Controls.Add(this.dateTimeGroupBox);
            this.saveNudgePanel.Controls.Add(this.nudgeTypeGroupBox);
            this.saveNudgePanel.Controls.Add(this.friendsGroupBox);
            this.saveNudgePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.saveNudgePanel.GradientEndColor = System.Drawing.Color.LightGray;
            this.saveNudgePanel.GradientStartColor = System.Drawing.Color.LightGray;
            this.saveNudgePanel.Image = null;
            this.saveNudgePanel.ImageLocation = new System.Drawing.Point(4, 4);
            this.saveNudgePanel.Location = new System.Drawing.Point(0, 24);
            this.saveNudgePanel.Name = "saveNudgePanel";
            this.saveNudgePanel.RoundCornerRadius = 1;
            this.saveNudgePanel.ShadowOffSet = 0;
            this.saveNudgePanel.Size = new System.Drawing.Size(666, 163);
            this.saveNudgePanel.TabIndex = 35;
            // 
            // repeatInstancesGroupBox
            // 
            this.repeatInstancesGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.repeatInstancesGroupBox.Controls.Add(this.repeatTimesListBox);
            this.repeatInstancesGroupBox.ForeColor = System.Drawing.Color.Black;
            this.repeatInstancesGroupBox.Location = new System.Drawing.Point(598, 75);
            this.repeatInstancesGroupBox.Name = "repeatInstancesGroupBox";
            this.repeatInstancesGroupBox.Size = new System.Drawing.Size(61, 68);
            this.repeatInstancesGroupBox.TabIndex = 30;
            this.repeatInstancesGroupBox.TabStop = false;
            this.repeatInstancesGroupBox.Text = "Times";
            // 
            // repeatTimesListBox
            // 
            this.repeatTimesListBox.FormattingEnabled = true;
            this.repeatTimesListBox.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20"});
            this.repeatTimesListBox.Location = new System.Drawing.Point(6, 17);
            this.repeatTimesListBox.Name = "repeatTimesListBox";
            this.repeatTimesListBox.Size = new System.Drawing.Size(48, 43);
            this.repeatTimesListBox.TabIndex = 4;
            // 
            // nudgeGroupBox
            // 
            this.nudgeGroupBox.BackColor = System.Drawing.Color.LightGray;
            this.nudgeGroupBox.Controls.Add(this.messageTextBox);
            this.nudgeGroupBox.ForeColor = System.Drawing.Color.Black;
            this.nudgeGroupBox.Location = new System.Drawing.Point(3, 63);
            this.nudgeGroupBox.Name = "nudgeGroupBox";
            this.nudgeGroupBox.Size = new System.Drawing.Size(254, 64);
            this.nudgeGroupBox.TabIndex = 1;
            this.nudgeGroupBox.TabStop = false;
            this.nudgeGroupBox.Text = "Reminder Message";
            // 
            // messageTextBox
            // 
            this.messageTextBox.Location = new System.Drawing.Point(8, 20);
            this.messageTextBox.MaxLength = 90;
            this.messageTextBox.Multiline = true;
            this.messageTextBox.Name = "messageTextBox";
            this.messageTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.messageTextBox.Size = new System.Drawing.Size(233, 38);
            this.messageTextBox.TabIndex = 0;
            this.messageTextBox.TextChanged += new System.EventHandler(this.messageTextBox_TextChanged);
            // 
            // verticalLinePictureBox
            // 
            this.verticalLinePictureBox.BackColor = System.Drawing.Color.Black;
            this.verticalLinePictureBox.Location = new System.Drawing.Point(470, 11);
            this.verticalLinePictureBox.Name = "verticalLinePictureBox";
            this.verticalLinePictureBox.Size = new System.Drawing.Size(2, 120);
            this.verticalLinePictureBox.TabIndex = 33;
            this.verticalLinePictureBox.TabStop = false;
            // 
            // nudgesRemainingGroupBox
            // 
            this.nudgesRemainingGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.nudgesRemainingGroupBox.Controls.Add(this.balanceLabel);
            this.nudgesRemainingGroupBox.ForeColor = System.Drawing.Color.Black;
            this.nudgesRemainingGroupBox.Location = new System.Drawing.Point(274, 63);
            this.nudgesRemainingGroupBox.Name = "nudgesRemainingGroupBox";
            this.nudgesRemainingGroupBox.Size = new System.Drawing.Size(93, 64);
            this.nudgesRemainingGroupBox.TabIndex = 23;
            this.nudgesRemainingGroupBox.TabStop = false;
            this.nudgesRemainingGroupBox.Text = "Balance";
            // 
            // balanceLabel
            // 
            this.balanceLabel.BackColor = System.Drawing.Color.Transparent;
            this.balanceLabel.Font = new System.Drawing.Font("Trebuchet MS", 27.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.balanceLabel.ForeColor = System.Drawing.Color.DimGray;
            this.balanceLabel.Location = new System.Drawing.Point(2, 12);
            this.balanceLabel.Name = "balanceLabel";
            this.balanceLabel.Size = new System.Drawing.Size(96, 52);
            this.balanceLabel.TabIndex = 22;
            this.balanceLabel.Text = "9999";
            this.balanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // advanceGroupBox
            // 
            this.advanceGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.advanceGroupBox.Controls.Add(this.advanceListBox);
            this.advanceGroupBox.ForeColor = System.Drawing.Color.Black;
            this.advanceGroupBox.Location = new System.Drawing.Point(198, 3);
            this.advanceGroupBox.Name = "advanceGroupBox";
            this.advanceGroupBox.Size = new System.Drawing.Size(127, 56);
            this.advanceGroupBox.TabIndex = 15;
            this.advanceGroupBox.TabStop = false;
            this.advanceGroupBox.Text = "Advance";
            // 
            // advanceListBox
            // 
            this.advanceListBox.FormattingEnabled = true;
            this.advanceListBox.Items.AddRange(new object[] {
            "On Time",
            "15 mins",
            "30 mins",
            "45 mins",
            "1 hour",
            "2 hours",
            "4 hours",
            "24 hours",
            "1 week"});
            this.advanceListBox.Location = new System.Drawing.Point(6, 20);
            this.advanceListBox.Name = "advanceListBox";
            this.advanceListBox.Size = new System.Drawing.Size(115, 30);
            this.advanceListBox.TabIndex = 17;
            // 
            // resizeLabel
            // 
            this.resizeLabel.AutoSize = true;
            this.resizeLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.resizeLabel.ForeColor = System.Drawing.Color.DimGray;
            this.resizeLabel.Location = new System.Drawing.Point(432, 120);
            this.resizeLabel.Name = "resizeLabel";
            this.resizeLabel.Size = new System.Drawing.Size(18, 15);
            this.resizeLabel.TabIndex = 26;
            this.resizeLabel.Text = ">";
            this.toolTip.SetToolTip(this.resizeLabel, "Extra Options");
            this.resizeLabel.Click += new System.EventHandler(this.resizeLabel_Click);
            // 
            // repeatGroupBox
            // 
            this.repeatGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.repeatGroupBox.Controls.Add(this.repeatListBox);
            this.repeatGroupBox.ForeColor = System.Drawing.Color.Black;
            this.repeatGroupBox.Location = new System.Drawing.Point(485, 75);
            this.repeatGroupBox.Name = "repeatGroupBox";
            this.repeatGroupBox.Size = new System.Drawing.Size(99, 68);
            this.repeatGroupBox.TabIndex = 29;
            this.repeatGroupBox.TabStop = false;
            this.repeatGroupBox.Text = "Repeat";
            // 
            // repeatListBox
            // 
            this.repeatListBox.FormattingEnabled = true;
            this.repeatListBox.Items.AddRange(new object[] {
            "None",
            "Daily",
            "Weekly",
            "Monthly",
            "6Monthly",
            "10Monthly",
            "Yearly"});
            this.repeatListBox.Location = new System.Drawing.Point(6, 17);
            this.repeatListBox.Name = "repeatListBox";
            this.repeatListBox.Size = new System.Drawing.Size(88, 43);
            this.repeatListBox.TabIndex = 4;
            this.repeatListBox.SelectedIndexChanged += new System.EventHandler(this.repeatListBox_SelectedIndexChanged);
            // 
            // dateTimeGroupBox
            // 
            this.dateTimeGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.dateTimeGroupBox.Controls.Add(this.timePicker);
            this.dateTimeGroupBox.Controls.Add(this.datePicker);
            this.dateTimeGroupBox.ForeColor = System.Drawing.Color.Black;
            this.dateTimeGroupBox.Location = new System.Drawing.Point(3, 3);
            this.dateTimeGroupBox.Name = "dateTimeGroupBox";
            this.dateTimeGroupBox.Size = new System.Drawing.Size(189, 49);
            this.dateTimeGroupBox.TabIndex = 16;
            this.dateTimeGroupBox.TabStop = false;
            this.dateTimeGroupBox.Text = "Date && Time";
            // 
            // timePicker
            // 
            this.timePicker.CustomFormat = "HH:mm";
            this.timePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timePicker.Location = new System.Drawing.Point(114, 20);
            this.timePicker.Name = "timePicker";
            this.timePicker.ShowUpDown = true;
            this.timePicker.Size = new System.Drawing.Size(63, 21);
            this.timePicker.TabIndex = 14;
            this.timePicker.Value = new System.DateTime(2008, 8, 4, 9, 0, 0, 0);
            // 
            // datePicker
            // 
            this.datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePicker.Location = new System.Drawing.Point(6, 20);
            this.datePicker.Name = "datePicker";
            this.datePicker.Size = new System.Drawing.Size(94, 21);
            this.datePicker.TabIndex = 0;
            // 
            // nudgeTypeGroupBox
            // 
            this.nudgeTypeGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.nudgeTypeGroupBox.Controls.Add(this.nudgeTypeListBox);
            this.nudgeTypeGroupBox.ForeColor = System.Drawing.Color.Black;
            this.nudgeTypeGroupBox.Location = new System.Drawing.Point(331, 3);
            this.nudgeTypeGroupBox.Name = "nudgeTypeGroupBox";
            this.nudgeTypeGroupBox.Size = new System.Drawing.Size(119, 56);
            this.nudgeTypeGroupBox.TabIndex = 18;
            this.nudgeTypeGroupBox.TabStop = false;
            this.nudgeTypeGroupBox.Text = "Nudge Type";
            // 
            // nudgeTypeListBox
            // 
            this.nudgeTypeListBox.FormattingEnabled = true;
            this.nudgeTypeListBox.Items.AddRange(new object[] {
            "SMS",
            "eMail",
            "SMS & eMail"});
            this.nudgeTypeListBox.Location = new System.Drawing.Point(6, 20);
            this.nudgeTypeListBox.Name = "nudgeTypeListBox";
            this.nudgeTypeListBox.Size = new System.Drawing.Size(104, 30);
            this.nudgeTypeListBox.TabIndex = 22;
            // 
            // friendsGroupBox
            // 
            this.friendsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.friendsGroupBox.Controls.Add(this.friendsListBox);
            this.friendsGroupBox.ForeColor = System.Drawing.Color.Black;
            this.friendsGroupBox.Location = new System.Drawing.Point(485, 3);
            this.friendsGroupBox.Name = "friendsGroupBox";
            this.friendsGroupBox.Size = new System.Drawing.Size(99, 69);
            this.friendsGroupBox.TabIndex = 28;
            this.friendsGroupBox.TabStop = false;
            this.friendsGroupBox.Text = "Add Friends";
            // 
            // friendsListBox
            // 
            this.friendsListBox.FormattingEnabled = true;
            this.friendsListBox.Location = new System.Drawing.Point(6, 19);
            this.friendsListBox.Name = "friendsListBox";
            this.friendsListBox.ScrollAlwaysVisible = true;
            this.friendsListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.friendsListBox.Size = new System.Drawing.Size(87, 43);
            this.friendsListBox.TabIndex = 13;
            // 
            // sendSMSPanel
            // 
            this.sendSMSPanel.BorderColor = System.Drawing.Color.Gray;
            this.sendSMSPanel.Controls.Add(this.sendSMSSelectRecipientErrorLabel);
            this.sendSMSPanel.Controls.Add(this.sendSMSEnterMessageErrorLabel);
            this.sendSMSPanel.Controls.Add(this.sendSMSRecipientGroupBox);
            this.sendSMSPanel.Controls.Add(this.sendSMSMessageGroupBox);
            this.sendSMSPanel.Controls.Add(this.sendSMSOKButton);
            this.sendSMSPanel.Controls.Add(this.sendSMSCancelButton);
            this.sendSMSPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sendSMSPanel.GradientEndColor = System.Drawing.Color.LightGray;
            this.sendSMSPanel.GradientStartColor = System.Drawing.Color.LightGray;
            this.sendSMSPanel.Image = null;
            this.sendSMSPanel.ImageLocation = new System.Drawing.Point(4, 4);
            this.sendSMSPanel.Location = new System.Drawing.Point(0, 24);
            this.sendSMSPanel.Name = "sendSMSPanel";
            this.sendSMSPanel.RoundCornerRadius = 1;
            this.sendSMSPanel.ShadowOffSet = 0;
            this.sendSMSPanel.Size = new System.Drawing.Size(666, 163);
            this.sendSMSPanel.TabIndex = 34;
            this.sendSMSPanel.Visible = false;
            // 
            // sendSMSSelectRecipientErrorLabel
            // 
            this.sendSMSSelectRecipientErrorLabel.BackColor = System.Drawing.Color.Transparent;
            this.sendSMSSelectRecipientErrorLabel.ForeColor = System.Drawing.Color.DarkRed;
            this.sendSMSSelectRecipientErrorLabel.Location = new System.Drawing.Point(230, 95);
            this.sendSMSSelectRecipientErrorLabel.Name = "sendSMSSelectRecipientErrorLabel";
            this.sendSMSSelectRecipientErrorLabel.Size = new System.Drawing.Size(210, 15);
            this.sendSMSSelectRecipientErrorLabel.TabIndex = 5;
            this.sendSMSSelectRecipientErrorLabel.Text = "Enter number or select recipients";
            this.sendSMSSelectRecipientErrorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sendSMSSelectRecipientErrorLabel.Visible = false;
            // 
            // sendSMSEnterMessageErrorLabel
            // 
            this.sendSMSEnterMessageErrorLabel.AutoSize = true;
            this.sendSMSEnterMessageErrorLabel.BackColor = System.Drawing.Color.Transparent;
            this.sendSMSEnterMessageErrorLabel.ForeColor = System.Drawing.Color.DarkRed;
            this.sendSMSEnterMessageErrorLabel.Location = new System.Drawing.Point(45, 97);
            this.sendSMSEnterMessageErrorLabel.Name = "sendSMSEnterMessageErrorLabel";
            this.sendSMSEnterMessageErrorLabel.Size = new System.Drawing.Size(105, 13);
            this.sendSMSEnterMessageErrorLabel.TabIndex = 4;
            this.sendSMSEnterMessageErrorLabel.Text = "Enter a Message!";
            this.sendSMSEnterMessageErrorLabel.Visible = false;
            // 
            // sendSMSRecipientGroupBox
            // 
            this.sendSMSRecipientGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.sendSMSRecipientGroupBox.Controls.Add(this.sendSMSFriendsListBox);
            this.sendSMSRecipientGroupBox.Controls.Add(this.sendSMSRecipientNumberTextBox);
            this.sendSMSRecipientGroupBox.ForeColor = System.Drawing.Color.Black;
            this.sendSMSRecipientGroupBox.Location = new System.Drawing.Point(246, 11);
            this.sendSMSRecipientGroupBox.Name = "sendSMSRecipientGroupBox";
            this.sendSMSRecipientGroupBox.Size = new System.Drawing.Size(172, 81);
            this.sendSMSRecipientGroupBox.TabIndex = 3;
            this.sendSMSRecipientGroupBox.TabStop = false;
            this.sendSMSRecipientGroupBox.Text = "Select Recipients";
            // 
            // sendSMSFriendsListBox
            // 
            this.sendSMSFriendsListBox.FormattingEnabled = true;
            this.sendSMSFriendsListBox.Location = new System.Drawing.Point(10, 44);
            this.sendSMSFriendsListBox.Name = "sendSMSFriendsListBox";
            this.sendSMSFriendsListBox.ScrollAlwaysVisible = true;
            this.sendSMSFriendsListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.sendSMSFriendsListBox.Size = new System.Drawing.Size(152, 30);
            this.sendSMSFriendsListBox.TabIndex = 1;
            // 
            // sendSMSRecipientNumberTextBox
            // 
            this.sendSMSRecipientNumberTextBox.Location = new System.Drawing.Point(11, 18);
            this.sendSMSRecipientNumberTextBox.Name = "sendSMSRecipientNumberTextBox";
            this.sendSMSRecipientNumberTextBox.Size = new System.Drawing.Size(151, 21);
            this.sendSMSRecipientNumberTextBox.TabIndex = 0;
            // 
            // sendSMSMessageGroupBox
            // 
            this.sendSMSMessageGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.sendSMSMessageGroupBox.Controls.Add(this.sendSMSMessageTextBox);
            this.sendSMSMessageGroupBox.ForeColor = System.Drawing.Color.Black;
            this.sendSMSMessageGroupBox.Location = new System.Drawing.Point(26, 11);
            this.sendSMSMessageGroupBox.Name = "sendSMSMessageGroupBox";
            this.sendSMSMessageGroupBox.Size = new System.Drawing.Size(198, 81);
            this.sendSMSMessageGroupBox.TabIndex = 2;
            this.sendSMSMessageGroupBox.TabStop = false;
            this.sendSMSMessageGroupBox.Text = "SMS Message";
            // 
            // sendSMSMessageTextBox
            // 
            this.sendSMSMessageTextBox.Location = new System.Drawing.Point(6, 21);
            this.sendSMSMessageTextBox.MaxLength = 92;
            this.sendSMSMessageTextBox.Multiline = true;
            this.sendSMSMessageTextBox.Name = "sendSMSMessageTextBox";
            this.sendSMSMessageTextBox.Size = new System.Drawing.Size(180, 53);
            this.sendSMSMessageTextBox.TabIndex = 0;
            this.sendSMSMessageTextBox.TextChanged += new System.EventHandler(this.sendSMSMessageTextBox_TextChanged);
            // 
            // sendSMSOKButton
            // 
            this.sendSMSOKButton.Location = new System.Drawing.Point(160, 113);
            this.sendSMSOKButton.Name = "sendSMSOKButton";
            this.sendSMSOKButton.Size = new System.Drawing.Size(63, 23);
            this.sendSMSOKButton.TabIndex = 1;
            this.sendSMSOKButton.Text = "Send";
            this.sendSMSOKButton.UseVisualStyleBackColor = true;
            this.sendSMSOKButton.Click += new System.EventHandler(this.sendSMSOKButton_Click);
            // 
            // sendSMSCancelButton
            // 
            this.sendSMSCancelButton.Location = new System.Drawing.Point(241, 113);
            this.sendSMSCancelButton.Name = "sendSMSCancelButton";
            this.sendSMSCancelButton.Size = new System.Drawing.Size(63, 23);
            this.sendSMSCancelButton.TabIndex = 0;
            this.sendSMSCancelButton.Text = "Cancel";
            this.sendSMSCancelButton.UseVisualStyleBackColor = true;
            this.sendSMSCancelButton.Click += new System.EventHandler(this.sendSMSCancelButton_Click);
            // 
            // settingsPanel
            // 
            this.settingsPanel.BorderColor = System.Drawing.Color.Gray;
            this.settingsPanel.Controls.Add(this.userIDGroupBox);
            this.settingsPanel.Controls.Add(this.passwordGroupBox);
            this.settingsPanel.Controls.Add(this.alarmPasswordLabel);
            this.settingsPanel.Controls.Add(this.alarmUserIDLabel);
            this.settingsPanel.Controls.Add(this.okSettingsButton);
            this.settingsPanel.Controls.Add(this.cancelSettingsButton);
            this.settingsPanel.Controls.Add(this.launchCheckBox);
            this.settingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsPanel.GradientEndColor = System.Drawing.Color.Gray;
            this.settingsPanel.GradientStartColor = System.Drawing.Color.White;
            this.settingsPanel.Image = null;
            this.settingsPanel.ImageLocation = new System.Drawing.Point(4, 4);
            this.settingsPanel.Location = new System.Drawing.Point(0, 24);
            this.settingsPanel.Name = "settingsPanel";
            this.settingsPanel.RoundCornerRadius = 1;
            this.settingsPanel.ShadowOffSet = 0;
            this.settingsPanel.Size = new System.Drawing.Size(666, 163);
            this.settingsPanel.TabIndex = 34;
            // 
            // userIDGroupBox
            // 
            this.userIDGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.userIDGroupBox.Controls.Add(this.eMailTextBox);
            this.userIDGroupBox.ForeColor = System.Drawing.Color.Black;
            this.userIDGroupBox.Location = new System.Drawing.Point(18, 11);
            this.userIDGroupBox.Name = "userIDGroupBox";
            this.userIDGroupBox.Size = new System.Drawing.Size(167, 50);
            this.userIDGroupBox.TabIndex = 5;
            this.userIDGroupBox.TabStop = false;
            this.userIDGroupBox.Text = "eMail Address";
            // 
            // eMailTextBox
            // 
            this.eMailTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eMailTextBox.Location = new System.Drawing.Point(8, 20);
            this.eMailTextBox.Name = "eMailTextBox";
            this.eMailTextBox.Size = new System.Drawing.Size(146, 21);
            this.eMailTextBox.TabIndex = 0;
            // 
            // passwordGroupBox
            // 
            this.passwordGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.passwordGroupBox.Controls.Add(this.passwordTextBox);
            this.passwordGroupBox.ForeColor = System.Drawing.Color.Black;
            this.passwordGroupBox.Location = new System.Drawing.Point(283, 11);
            this.passwordGroupBox.Name = "passwordGroupBox";
            this.passwordGroupBox.Size = new System.Drawing.Size(135, 51);
            this.passwordGroupBox.TabIndex = 6;
            this.passwordGroupBox.TabStop = false;
            this.passwordGroupBox.Text = "Password";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.passwordTextBox.Location = new System.Drawing.Point(6, 19);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(114, 21);
            this.passwordTextBox.TabIndex = 1;
            // 
            // alarmPasswordLabel
            // 
            this.alarmPasswordLabel.AutoSize = true;
            this.alarmPasswordLabel.BackColor = System.Drawing.Color.Transparent;
            this.alarmPasswordLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alarmPasswordLabel.ForeColor = System.Drawing.Color.Red;
            this.alarmPasswordLabel.Location = new System.Drawing.Point(416, 33);
            this.alarmPasswordLabel.Name = "alarmPasswordLabel";
            this.alarmPasswordLabel.Size = new System.Drawing.Size(34, 13);
            this.alarmPasswordLabel.TabIndex = 20;
            this.alarmPasswordLabel.Text = "<<<";
            this.alarmPasswordLabel.Visible = false;
            // 
            // alarmUserIDLabel
            // 
            this.alarmUserIDLabel.AutoSize = true;
            this.alarmUserIDLabel.BackColor = System.Drawing.Color.Transparent;
            this.alarmUserIDLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alarmUserIDLabel.ForeColor = System.Drawing.Color.Red;
            this.alarmUserIDLabel.Location = new System.Drawing.Point(185, 34);
            this.alarmUserIDLabel.Name = "alarmUserIDLabel";
            this.alarmUserIDLabel.Size = new System.Drawing.Size(34, 13);
            this.alarmUserIDLabel.TabIndex = 21;
            this.alarmUserIDLabel.Text = "<<<";
            this.alarmUserIDLabel.Visible = false;
            // 
            // okSettingsButton
            // 
            this.okSettingsButton.Location = new System.Drawing.Point(148, 111);
            this.okSettingsButton.Name = "okSettingsButton";
            this.okSettingsButton.Size = new System.Drawing.Size(72, 23);
            this.okSettingsButton.TabIndex = 7;
            this.okSettingsButton.Text = "OK";
            this.okSettingsButton.UseVisualStyleBackColor = true;
            this.okSettingsButton.Click += new System.EventHandler(this.okSettingsButton_Click);
            // 
            // cancelSettingsButton
            // 
            this.cancelSettingsButton.Location = new System.Drawing.Point(236, 111);
            this.cancelSettingsButton.Name = "cancelSettingsButton";
            this.cancelSettingsButton.Size = new System.Drawing.Size(72, 23);
            this.cancelSettingsButton.TabIndex = 8;
            this.cancelSettingsButton.Text = "Cancel";
            this.cancelSettingsButton.UseVisualStyleBackColor = true;
            this.cancelSettingsButton.Click += new System.EventHandler(this.cancelSettingsButton_Click);
            // 
            // launchCheckBox
            // 
            this.launchCheckBox.AutoSize = true;
            this.launchCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.launchCheckBox.Location = new System.Drawing.Point(171, 78);
            this.launchCheckBox.Name = "launchCheckBox";
            this.launchCheckBox.Size = new System.Drawing.Size(128, 17);
            this.launchCheckBox.TabIndex = 11;
            this.launchCheckBox.Text = "Launch At Startup";
            this.launchCheckBox.UseVisualStyleBackColor = false;
            // 
            // introductionPanel
            // 
            this.introductionPanel.BorderColor = System.Drawing.Color.Gray;
            this.introductionPanel.Controls.Add(this.introductionOKButton);
            this.introductionPanel.Controls.Add(this.introductionLinkLabel);
            this.introductionPanel.Controls.Add(this.introductionLabel2);
            this.introductionPanel.Controls.Add(this.introductionTitleLabel);
            this.introductionPanel.Controls.Add(this.introductionLabel);
            this.introductionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.introductionPanel.GradientEndColor = System.Drawing.Color.Gray;
            this.introductionPanel.GradientStartColor = System.Drawing.Color.White;
            this.introductionPanel.Image = null;
            this.introductionPanel.ImageLocation = new System.Drawing.Point(4, 4);
            this.introductionPanel.Location = new System.Drawing.Point(0, 24);
            this.introductionPanel.Name = "introductionPanel";
            this.introductionPanel.RoundCornerRadius = 1;
            this.introductionPanel.ShadowOffSet = 0;
            this.introductionPanel.Size = new System.Drawing.Size(666, 163);
            this.introductionPanel.TabIndex = 24;
            this.introductionPanel.Visible = false;
            // 
            // introductionOKButton
            // 
            this.introductionOKButton.Location = new System.Drawing.Point(187, 111);
            this.introductionOKButton.Name = "introductionOKButton";
            this.introductionOKButton.Size = new System.Drawing.Size(75, 23);
            this.introductionOKButton.TabIndex = 1;
            this.introductionOKButton.Text = "OK";
            this.introductionOKButton.UseVisualStyleBackColor = true;
            this.introductionOKButton.Click += new System.EventHandler(this.introductionButton_Click);
            // 
            // introductionLinkLabel
            // 
            this.introductionLinkLabel.AutoSize = true;
            this.introductionLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.introductionLinkLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.introductionLinkLabel.Location = new System.Drawing.Point(325, 79);
            this.introductionLinkLabel.Name = "introductionLinkLabel";
            this.introductionLinkLabel.Size = new System.Drawing.Size(79, 13);
            this.introductionLinkLabel.TabIndex = 4;
            this.introductionLinkLabel.TabStop = true;
            this.introductionLinkLabel.Text = "Sign Up Now";
            this.introductionLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.introductionLinkLabel_LinkClicked);
            // 
            // introductionLabel2
            // 
            this.introductionLabel2.BackColor = System.Drawing.Color.Transparent;
            this.introductionLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.introductionLabel2.Location = new System.Drawing.Point(6, 79);
            this.introductionLabel2.Name = "introductionLabel2";
            this.introductionLabel2.Size = new System.Drawing.Size(428, 35);
            this.introductionLabel2.TabIndex = 3;
            this.introductionLabel2.Text = "If you don't yet have a free account on bralaRio, then                    and we'll credit you with 5 free SMS nudges and unlimited eMail nudges!";
            this.introductionLabel2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // introductionTitleLabel
            // 
            this.introductionTitleLabel.AutoSize = true;
            this.introductionTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.introductionTitleLabel.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.introductionTitleLabel.Location = new System.Drawing.Point(85, 2);
            this.introductionTitleLabel.Name = "introductionTitleLabel";
            this.introductionTitleLabel.Size = new System.Drawing.Size(278, 23);
            this.introductionTitleLabel.TabIndex = 2;
            this.introductionTitleLabel.Text = "Welcome to bralaRio Agent";
            // 
            // introductionLabel
            // 
            this.introductionLabel.BackColor = System.Drawing.Color.Transparent;
            this.introductionLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.introductionLabel.Location = new System.Drawing.Point(14, 29);
            this.introductionLabel.Name = "introductionLabel";
            this.introductionLabel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.introductionLabel.Size = new System.Drawing.Size(421, 46);
            this.introductionLabel.TabIndex = 0;
            this.introductionLabel.Text = resources.GetString("introductionLabel.Text");
            this.introductionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mainWindow
            // 
            this.AcceptButton = this.saveNudgeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(666, 187);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.saveNudgePanel);
            this.Controls.Add(this.sendSMSPanel);
            this.Controls.Add(this.settingsPanel);
            this.Controls.Add(this.introductionPanel);
            this.Controls.Add(this.menuStrip);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = "mainWindow";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "bralaRio Agent";
            this.Load += new System.EventHandler(this.mainWindow_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainWindow_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.notifyIconContextMenuStrip.ResumeLayout(false);
            this.saveNudgePanel.ResumeLayout(false);
            this.saveNudgePanel.PerformLayout();
            this.repeatInstancesGroupBox.ResumeLayout(false);
            this.nudgeGroupBox.ResumeLayout(false);
            this.nudgeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.verticalLinePictureBox)).EndInit();
            this.nudgesRemainingGroupBox.ResumeLayout(false);
            this.advanceGroupBox.ResumeLayout(false);
            this.repeatGroupBox.ResumeLayout(false);
            this.dateTimeGroupBox.ResumeLayout(false);
            this.nudgeTypeGroupBox.ResumeLayout(false);
            this.friendsGroupBox.ResumeLayout(false);
            this.sendSMSPanel.ResumeLayout(false);
            this.sendSMSPanel.PerformLayout();
            this.sendSMSRecipientGroupBox.ResumeLayout(false);
            this.sendSMSRecipientGroupBox.PerformLayout();
            this.sendSMSMessageGroupBox.ResumeLayout(false);
            this.sendSMSMessageGroupBox.PerformLayout();
            this.settingsPanel.ResumeLayout(false);
            this.settingsPanel.PerformLayout();
            this.userIDGroupBox.ResumeLayout(false);
            this.userIDGroupBox.PerformLayout();
            this.passwordGroupBox.ResumeLayout(false);
            this.passwordGroupBox.PerformLayout();
            this.introductionPanel.ResumeLayout(false);
            this.introductionPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

}
