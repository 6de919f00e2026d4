using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelmeviaHelpers.SocketStuff;
using System.Threading;
using System.Net;
using System.Diagnostics;
using System.Reflection;
using System.Deployment.Application;
using System.IO;
using System.Security.Principal;
using System.Windows.Threading;

namespace LanraVex
{
    /// <summary>
    /// This is the class that holds the main logic and application UI
    /// </summary>
    public partial class SettingsForm : Form
    {
        //This indicates that the application is shutting down with the Context menu close option
        private bool ClosedFromContext = false;

        //This thread and associated data is used to check for new alerts
        private Thread AlertPollThread = new Thread(AlertPoll);
        private static bool ShouldPoll = false;
        private static string ServerIP = Properties.Settings.Default.ServerIP;
        private static int ServerPort = Properties.Settings.Default.ServerPort;
        private static bool Connected = false;
        private static bool ShuttingDown = false;
        private static bool CloseForUpdate = false;
        private static bool Updating = false;

        /// <summary>
        /// Notifications, so we don't have to re-open them each time
        /// </summary>
        private List<NotificationForm> CurrentNotifications = new List<NotificationForm>();
        private static Dispatcher dispatcher;

        //Context menu items
        private MenuItem CloseItem;
        private MenuItem SettingsItem;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SettingsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Allows the user to close the app through the context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseItem_Click(object sender, EventArgs e)
        {
            ClosedFromContext = true;
            this.Close();
        }

        /// <summary>
        /// Minimize the app form to the tray upon minimze
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingsForm_Resize(object sender, EventArgs e)
        {
            if (FormWindowState.Minimized == this.WindowState)
                this.Hide();
        }

        /// <summary>
        /// Double click the tray icon to open the app
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Intercept the forms close and minimize routines
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ClosedFromContext)
                e.Cancel = true;
            else
            {
                ShouldPoll = false;
                ShuttingDown = true;
                if (AlertPollThread.ThreadState == System.Threading.ThreadState.Running)
                    AlertPollThread.Join();
            }

            this.Hide();
        }

        /// <summary>
        /// When the app loads, check the settings for whether a user is logged in.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingsForm_Load(object sender, EventArgs e)
        {
            this.VersionLB.Text = "Version: " + CurrentVersion;

            if (Process.GetProcessesByName("LanraVex").Count() > 1)
            {
                MessageBox.Show("Selmevia alerts is already running");
                ClosedFromContext = true;
                this.Close();

            }
            else
            {
                //When the form loads, get the dispatcher to allow cross-thread access to 
                //the notification window
                dispatcher = Dispatcher.CurrentDispatcher;

                SettingsItem = new MenuItem() { Text = "Settings" };
                SettingsItem.Click += SettingsItem_Click;
                CloseItem = new MenuItem() { Text = "Close" };
                CloseItem.Click += CloseItem_Click;

                notifyIcon1.ContextMenu = new ContextMenu(new MenuItem[] { SettingsItem, CloseItem });

                CheckSettings();
            }
        }

        /// <summary>
        /// Open the settings menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingsItem_Click(object sender, EventArgs e)
        {
            this.Show();
            this.BringToFront();
        }

        /// <summary>
        /// Checks the settings.  This gets called on load, and after the clear settings button is called.
        /// </summary>
        protected void CheckSettings()
        {
            if (string.IsNullOrEmpty(Properties.Settings.Default.Username))
            {
                //No settings, show the login.
                ShowLogin();
            }
            else
                LoginCompleted();

            return;
        }

        /// <summary>
        /// Show the login window
        /// </summary>
        protected void ShowLogin()
        {
            LoginForm LoginWindow = new LoginForm();
            LoginWindow.ShowDialog(this);
            if (Properties.Settings.Default.Username != "")
                LoginCompleted();
            else
            {
                ClosedFromContext = true;
                this.Close();
            }
        }

        /// <summary>
        /// The app is in one of two states.  Either there's no logged in user it should check for, or there's a
        /// logged in user - SO THEN, it should poll.  This function starts/resumes the polling function.
        /// </summary>
        protected void LoginCompleted()
        {
            LoadSettings();
            ShouldPoll = true;
            if (!(AlertPollThread.ThreadState == System.Threading.ThreadState.Running))
                try
                {
                    AlertPollThread.Start();
                }
                catch (Exception)
                {
                }
            return;
        }

        /// <summary>
        /// Display tthe app settings
        /// </summary>
        protected void LoadSettings()
        {
            SignedInCheck.Checked = Properties.Settings.Default.StaySignedIn;
            NewVisCheck.Checked = Properties.Settings.Default.NewVisAlert;
            NoAgentChatCheck.Checked = Properties.Settings.Default.NoAgentChatAlert;
            OfflineContactCheck.Checked = Properties.Settings.Default.OfflineContactAlert;
            UserNameLB.Text = Properties.Settings.Default.Username;
            var SelectedItem = new KeyValuePair<Int64, string>();
            AccountCombo.Items.Clear();
            foreach (var AccountString in Properties.Settings.Default.Accounts.Split('&'))
            {
                var CurrentAccount = new KeyValuePair<Int64, string>(Convert.ToInt64(AccountString.Split('*')[0]), AccountString.Split('*')[1]);
                AccountCombo.Items.Add(CurrentAccount);
                if (CurrentAccount.Key == Properties.Settings.Default.AccountID)
                    SelectedItem = CurrentAccount;
            }
            AccountCombo.SelectedItem = SelectedItem;
        }

        /// <summary>
        /// Save the settings on the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveSettingsBtn_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.StaySignedIn = SignedInCheck.Checked;
            Properties.Settings.Default.NewVisAlert = NewVisCheck.Checked;
            Properties.Settings.Default.NoAgentChatAlert = NoAgentChatCheck.Checked;
            Properties.Settings.Default.OfflineContactAlert = OfflineContactCheck.Checked;
            if (AccountCombo.SelectedItem != null)
                Properties.Settings.Default.AccountID = ((KeyValuePair<Int64, string>)AccountCombo.SelectedItem).Key;
            Properties.Settings.Default.Save();
            Connected = false;
            StatusLB.Text = "Settings updated";
        }

        /// <summary>
        /// Poll for new notifications from teh server.
        /// </summary>
        protected static void AlertPoll()
        {
            while (!ShuttingDown)
            {
                try
                {
                    if (ShouldPoll)
                    {
                        Sender NetworkInterface = new Sender();
                        string SenderID = string.Join("|", new string[] { Properties.Settings.Default.UserCode, 
                                                                          Properties.Settings.Default.AccountID.ToString(), 
                                                                          "Windows Client", 
                                                                          CurrentVersion });
                        MessageData Response;
                        if (!Connected)
                        {
                            Response = NetworkInterface.SendMessage(ServerIP, ServerPort, new MessageData { MessageType = "Register Alert Client", SenderID = SenderID });
                        }
                        else
                        {
                            Response = NetworkInterface.SendMessage(ServerIP, ServerPort, new MessageData { MessageType = "Get Messages", SenderID = SenderID });
                        }

                        Connected = Response != null;

                        //Process potential update
                        ProcessResponse(Response);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("Connection Failed: " + e.Message);
                    Connected = false;
                }
                Thread.Sleep(1000);

            }
        }

        /// <summary>
        /// Gets the current version of the app.
        /// </summary>
        public static string CurrentVersion
        {
            get
            {
                return ApplicationDeployment.IsNetworkDeployed
                   ? ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString()
                   : Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        /// <summary>
        /// Process incoming messages
        /// </summary>
        /// <param name="Response"></param>
        private static void ProcessResponse(MessageData Response)
        {

            if (Response == null)
                return;
            Console.WriteLine(Response.MessageType);
            switch (Response.MessageType)
            {
                case "Need Registration":
                    //The client needs to register, flag is as such
                    Connected = false;
                    return;
                case "Registered":
                    //Since we haven't pulled yet, this doesn't matter right now.  Just return
                    //and wait to pull after it's registered.
                    if (Response.Message == "OK")
                        return;
                    break;
                case "Unread Messages":
                    //A list of unread messages comes in here.  That means populating a new window with the
                    //various unread messages -
                    foreach (var Message in Response.SubMessages)
                    {
                        //Set up the title and descriptions
                        string Title = "New Notification";
                        string Description = "";
                        string URLAction = "";
                        string URLText = "";

                        //Split up the submessage string into chunks
                        string[] MessageArray = Message.Message.Split('|');
                        //Swith on the type of message, do some logic to determine whether it should display, etc
                        bool Process = false;
                        switch (Message.MessageType)
                        {
                            case "New Visitor":
                                if (Properties.Settings.Default.NewVisAlert)
                                {
                                    Process = true;
                                    Title = "New Visitor";
                                    if (MessageArray[1] != "")
                                        Description = MessageArray[1] + " is on your site";
                                    else
                                        Description = "Visitor: " + MessageArray[0] + " is on your site";
                                    URLText = "View Visitor";
                                    URLAction = "https://www.chatservice.example/Live-Visitors";
                                }
                                break;
                            case "Offline Message":
                                if (Properties.Settings.Default.OfflineContactAlert)
                                {
                                    Process = true;
                                    Title = "New Offline Contact";
                                    Description = "A new message has been added by " + MessageArray[1];
                                    URLText = "View Message";
                                    URLAction = "https://www.chatservice.example/Offline-Messages";
                                }
                                break;
                            case "Visitor Initiated Chat":
                                break;
                            case "Visitor Waiting":
                                if (Properties.Settings.Default.NoAgentChatAlert)
                                {
                                    Process = true;
                                    Title = "Visitor Waiting";
                                    var SpanCalc = new TimeSpan(0, 0, Convert.ToInt32(MessageArray[1]));
                                    string TimeSpanString = (SpanCalc.Hours == 0 ? "" : SpanCalc.Hours.ToString() + "h ") +
                                                            (SpanCalc.Minutes == 0 ? "" : SpanCalc.Minutes.ToString() + "m ") +
                                                            (SpanCalc.Seconds == 0 ? "" : SpanCalc.Seconds.ToString() + "s ");
                                    Description = "You have " + MessageArray[0] + " visitors waiting for an agent to join. Oldest waiting: " + TimeSpanString;
                                    URLText = "View Visitors";
                                    URLAction = "https://www.chatservice.example/Live-Visitors";
                                }
                                break;
                            default:
                                break;
                        }
                        // If the process flag is set, show the notification
                        if (Process)
                            ShowNotification(Title, Description, URLAction, URLText);
                    }
                    break;
                case "Update Available":
                    //Only one update at a time; the server may repeat this on each poll
                    if (Updating)
                        return;
                    Updating = true;
                    Thread UpdateThread = new Thread(InitiateUpdate);
                    UpdateThread.Start(Response.Message);
                    return;
                default:
                    break;
            }
            return;
        }

        /// <summary>
        /// Kick off the update.
        /// </summary>
        /// <param name="UpdateStr"></param>
        private static void InitiateUpdate(object UpdateStr)
        {
            try
            {
                //Get the file
                using (var Client = new WebClient())
                {
                    Client.DownloadFile((string)UpdateStr, Path.GetTempPath() + "update.zip");
                }

                //Run the update process, close the app, update replaces the main exe
                ProcessStartInfo startInfo = new ProcessStartInfo(AppDomain.CurrentDomain.BaseDirectory + "LanraVexUpdater.exe");
                Process UpdaterProc = new Process();
                if (!IsAdministrator())
                {
                    startInfo.Verb = "runas";
                    UpdaterProc.StartInfo = startInfo;
                    if (UpdaterProc.Start())
                        CloseForUpdate = true;
                }
                else
                {
                    UpdaterProc.StartInfo = startInfo;
                    if (UpdaterProc.Start())
                        CloseForUpdate = true;
                }
            }
            catch (Exception)
            {
                //The download or the updater failed: a later notice tries again
                Updating = false;
            }
        }

        /// <summary>
        /// This is used to see if the app is running as an admin
        /// </summary>
        /// <returns></returns>
        private static bool IsAdministrator()
        {
            var Identity = WindowsIdentity.GetCurrent();
            var Principal = new WindowsPrincipal(Identity);
            return Principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// This shows a notification from within a specific thread - this feels a little hackish, since the thread
        /// for notifications should really start/stop/be managed from and by the notification form, but I think this
        /// is cleaner.
        /// </summary>
        /// <param name="Title"></param>
        /// <param name="Description"></param>
        /// <param name="URLAction"></param>
        /// <param name="URLText"></param>
        private static void ShowNotification(string Title, string Description, string URLAction, string URLText)
        {
                dispatcher.Invoke(()=>
                        {
                            NotificationForm NotifyForm = new NotificationForm();
                            NotifyForm.StartTop = Screen.PrimaryScreen.Bounds.Height;
                            NotifyForm.StartLeft = Screen.PrimaryScreen.WorkingArea.Width - NotifyForm.Width;
                            NotifyForm.Location = new System.Drawing.Point(NotifyForm.StartLeft, NotifyForm.StartTop);
                            NotifyForm.FinishTop = Screen.PrimaryScreen.WorkingArea.Height - NotifyForm.Height;
                            NotifyForm.FinishLeft = NotifyForm.StartLeft;
                            NotifyForm.SetData(Title, Description, URLAction, URLText);
                            NotifyForm.Show();
                            NotifyForm.BringToFront();
                            NotifyForm.ShowTransition();
                        });
        }

        /// <summary>
        /// Reset all modifiable app settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearSettings_Click(object sender, EventArgs e)
        {
            ShouldPoll = false;
            Properties.Settings.Default.Reset();
            Properties.Settings.Default.Save();
            CheckSettings();
        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void ChangeUsrBtn_Click(object sender, EventArgs e)
        {
            ShouldPoll = false;
            ShowLogin();
        }

        /// <summary>
        /// This is a really hacked together way of handling the close functionality during an automatic update.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            if (CloseForUpdate)
            {
                ClosedFromContext = true;
                this.Close();
            }
        }
    }
}
