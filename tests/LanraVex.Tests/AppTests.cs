using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LanraVex.Properties;
using Xunit;

namespace LanraVex.Tests
{
    /// <summary>
    /// LanraVex as Program.Main runs it, against the alert server stand-in on this machine
    /// </summary>
    public sealed class RunningApp : IDisposable
    {
        public SettingsForm Form;
        public Process Server;
        public readonly List<string> Received = new List<string>();
        private readonly Thread UIThread;

        public RunningApp()
        {
            // The settings are saved before the window is built, so SettingsForm finds a signed-in
            // user and the account list "1*Main Site&2*Second Site" with account 2 chosen.
            StartServer();
            Settings.Default.Username = "agent";
            Settings.Default.UserCode = "AG100";
            Settings.Default.Accounts = "1*Main Site&2*Second Site";
            Settings.Default.AccountID = 2;
            Settings.Default.Save();
            // Waiting for Load ensures that Form has been set and its handle exists before any
            // Invoke call from the test thread.
            var Loaded = new ManualResetEvent(false);
            UIThread = new Thread(() => { Form = new SettingsForm(); Form.Load += (s, e) => Loaded.Set(); Application.Run(Form); });
            UIThread.Start();
            Assert.True(Loaded.WaitOne(20000));
        }

        public void StartServer()
        {
            Server = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AlertServer.exe"))
                                   { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            Server.OutputDataReceived += (s, e) => { lock (Received) if (e.Data != null && e.Data.StartsWith("Received")) Received.Add(e.Data); };
            Server.BeginOutputReadLine();
        }

        public void StopServer()
        {
            Server.Kill();
            Server.WaitForExit();
        }

        public T OnUI<T>(Func<T> Work)
        {
            // Invoke blocks until the work has run on the UI thread and hands back its result as
            // object, hence the cast.
            return (T)Form.Invoke(Work);
        }

        public void OnUI(Action Work)
        {
            Form.Invoke(Work);
        }

        public static Control Find(Form Window, string Name)
        {
            // The search is recursive. It throws if no control has that name, which fails the
            // test.
            return Window.Controls.Find(Name, true)[0];
        }

        /// <summary>
        /// Press a button of the settings window without waiting, as a dialog may open
        /// </summary>
        public void Press(string Name)
        {
            // Show comes first because PerformClick does nothing on a button that cannot be
            // selected, as in a hidden window.
            Form.BeginInvoke((Action)(() => { Form.Show(); ((Button)Find(Form, Name)).PerformClick(); }));
        }

        public static bool WaitFor(Func<bool> Condition)
        {
            // This tries up to 200 times at 100 ms, about 20 seconds. The result is checked once
            // more, so a condition that turns true on the last sleep still passes.
            for (int Tries = 0; Tries < 200 && !Condition(); Tries++)
                Thread.Sleep(100);
            return Condition();
        }

        public List<T> OpenForms<T>()
        {
            return OnUI(() => Application.OpenForms.OfType<T>().ToList());
        }

        /// <summary>
        /// Sign in through the open LoginForm, and return its status text
        /// </summary>
        public string SignIn(string Password)
        {
            // Exactly one LoginForm must be open. On success it closes, so the returned status is
            // read from the closed form.
            Assert.True(WaitFor(() => OpenForms<LoginForm>().Count == 1));
            LoginForm Login = OpenForms<LoginForm>()[0];
            return OnUI(() =>
            {
                Find(Login, "UsernameBox").Text = "agent";
                Find(Login, "PasswordBox").Text = Password;
                ((Button)Find(Login, "LoginBtn")).PerformClick();
                return Find(Login, "StatusLB").Text;
            });
        }

        /// <summary>
        /// Wait until the stand-in has polls from the client registered under its current SenderID
        /// </summary>
        public void WaitPolling()
        {
            string Poll = "Received Get Messages " + Settings.Default.UserCode + "|" + Settings.Default.AccountID + "|Windows Client|1.0.0.2";
            // Two matching polls in a row as the newest lines show the client registered and
            // polling under the current code. A single match could be a poll left over from before
            // the change.
            Assert.True(WaitFor(() => { lock (Received) return Received.Count > 1 && Received.Skip(Received.Count - 2).All(Line => Line == Poll); }));
        }

        public bool ReceivedInOrder(params string[] Lines)
        {
            lock (Received)
            {
                int From = 0;
                // Each prefix is searched only after the previous match. FindIndex returns -1 on a
                // miss, which makes From 0 and ends the search with false.
                foreach (string Line in Lines)
                    if ((From = Received.FindIndex(From, Seen => Seen.StartsWith(Line)) + 1) == 0)
                        return false;
                return true;
            }
        }

        public NotifyIcon Tray
        {
            // notifyIcon1 is private to SettingsForm, so it is read through reflection.
            get { return (NotifyIcon)typeof(SettingsForm).GetField("notifyIcon1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form); }
        }

        /// <summary>
        /// The tray menu's Close ends the app
        /// </summary>
        public void Dispose()
        {
            // BeginInvoke is used because the tray menu's Close ends the UI thread's message loop.
            // The server is stopped even when the join times out, and only then does the assert
            // run.
            Form.BeginInvoke((Action)(() => Tray.ContextMenu.MenuItems[1].PerformClick()));
            bool Ended = UIThread.Join(20000);
            StopServer();
            Assert.True(Ended);
        }
    }

    public class AppTests : IClassFixture<RunningApp>
    {
        private readonly RunningApp App;

        public AppTests(RunningApp App)
        {
            this.App = App;
        }

        [Fact]
        public void StartShowsVersionUserAndSavedAccount()
        {
            App.OnUI(() =>
            {
                Assert.Equal("Selmevia Alert Settings", App.Form.Text);
                Assert.Equal("Version: 1.0.0.2", RunningApp.Find(App.Form, "VersionLB").Text);
                Assert.Equal(Settings.Default.Username, RunningApp.Find(App.Form, "UserNameLB").Text);
                var Accounts = (ComboBox)RunningApp.Find(App.Form, "AccountCombo");
                // The saved account string splits into key and name pairs; only the names are
                // shown in the combo box.
                Assert.Equal(new[] { "Main Site", "Second Site" }, Accounts.Items.Cast<KeyValuePair<long, string>>().Select(Account => Account.Value));
                Assert.Equal(Settings.Default.AccountID, ((KeyValuePair<long, string>)Accounts.SelectedItem).Key);
            });
        }

        [Fact]
        public void ClearSettingsResetsAndSignsInAgain()
        {
            // This is set to false so the assert after ClearSettings can show that clearing
            // restored it to true.
            Settings.Default.NewVisAlert = false;
            App.Press("ClearSettings");
            Assert.Equal("Wrong username or password", App.SignIn("wrong"));
            Assert.True(Settings.Default.NewVisAlert);
            Assert.Equal("", Settings.Default.Username);
            Assert.Single(App.OpenForms<LoginForm>());

            App.SignIn("secret");
            Assert.True(RunningApp.WaitFor(() => App.OpenForms<LoginForm>().Count == 0));
            Assert.Equal("AG100", Settings.Default.UserCode);
            Assert.Equal("1*Main Site&2*Second Site", Settings.Default.Accounts);
            // The LoginForm saves the first account's id: "1*Main Site&2*Second Site" becomes
            // "1*Main Site", then "1".
            Assert.Equal(1, Settings.Default.AccountID);
            Assert.Equal("agent", App.OnUI(() => RunningApp.Find(App.Form, "UserNameLB").Text));
            App.WaitPolling();
        }

        [Fact]
        public void ChangeUserPollsUnderTheNewUser()
        {
            App.WaitPolling();
            Settings.Default.UserCode = "OLD1";
            Assert.True(RunningApp.WaitFor(() => App.ReceivedInOrder("Received Get Messages OLD1", "Received Register Alert Client OLD1")));
            App.Press("ChangeUsrBtn");
            App.SignIn("secret");
            Assert.True(RunningApp.WaitFor(() => App.ReceivedInOrder("Received Register Alert Client OLD1", "Received Register Alert Client AG100|1|")));
            App.WaitPolling();
        }

        [Fact]
        public void SaveStoresSettingsAndRegistersAgain()
        {
            App.WaitPolling();
            // This swaps between the two accounts: a saved 1 gives 2, and a saved 2 gives 1.
            long Chosen = 3 - Settings.Default.AccountID;
            Settings.Default.AccountID = 9;
            Assert.Equal("Settings updated", App.OnUI(() =>
            {
                // The form reloads with saved account 9, which matches no entry in the combo box,
                // and saving must still report success.
                typeof(SettingsForm).GetMethod("LoadSettings", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(App.Form, null);
                ((Button)RunningApp.Find(App.Form, "SaveSettingsBtn")).PerformClick();
                return RunningApp.Find(App.Form, "StatusLB").Text;
            }));
            string Status = App.OnUI(() =>
            {
                App.Form.Show();
                ((CheckBox)RunningApp.Find(App.Form, "OfflineContactCheck")).Checked = false;
                ((ComboBox)RunningApp.Find(App.Form, "AccountCombo")).SelectedIndex = (int)Chosen - 1;
                ((Button)RunningApp.Find(App.Form, "SaveSettingsBtn")).PerformClick();
                return RunningApp.Find(App.Form, "StatusLB").Text;
            });
            Assert.Equal("Settings updated", Status);
            // Reload reads back what Save stored instead of the values held in memory.
            Settings.Default.Reload();
            Assert.False(Settings.Default.OfflineContactAlert);
            Assert.Equal(Chosen, Settings.Default.AccountID);
            App.WaitPolling();
            Assert.True(App.ReceivedInOrder("Received Register Alert Client AG100|" + Chosen + "|"));
        }

        [Fact]
        public void TrayOpensTheWindowAndClosingOnlyHidesIt()
        {
            App.OnUI(() =>
            {
                Assert.Equal("Selmevia Chat Alerts", App.Tray.Text);
                App.Form.Close();
                Assert.False(App.Form.Visible);
                // The double-click handler is called directly, with null event arguments, in place
                // of a real mouse event.
                typeof(SettingsForm).GetMethod("notifyIcon1_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(App.Form, new object[] { App.Tray, null });
                Assert.True(App.Form.Visible);
                App.Form.Close();
                Assert.False(App.Form.IsDisposed || App.Form.Visible);
                App.Tray.ContextMenu.MenuItems[0].PerformClick();
                Assert.True(App.Form.Visible);
            });
        }

        [Fact]
        public void PollingTriesAnUnreachableServerAgain()
        {
            App.StopServer();
            lock (App.Received)
                App.Received.Clear();
            Thread.Sleep(2500);
            App.StartServer();
            Assert.True(RunningApp.WaitFor(() => App.ReceivedInOrder("Received Register Alert Client AG100|")));
            App.WaitPolling();
        }

        [Fact]
        public void UnreadMessagesPopUpForTickedAlertsOnly()
        {
            Settings.Default.NewVisAlert = true;
            Settings.Default.OfflineContactAlert = false;
            Settings.Default.NoAgentChatAlert = true;
            App.WaitPolling();
            foreach (string Line in new[] { "New Visitor|v1|Alice", "Offline Message|7|Bob", "Visitor Waiting|2|65", "Visitor Initiated Chat|v2|Carol" })
                App.Server.StandardInput.WriteLine(Line);

            // With these three settings, only two of the four alerts are expected to show as
            // popups.
            Assert.True(RunningApp.WaitFor(() => App.OpenForms<NotificationForm>().Count == 2));
            // This waits out the slide-in, which moves each popup at most 10 pixels per 15 ms
            // tick.
            Thread.Sleep(2000);
            // "Visitor Waiting|2|65" gives 2 visitors and 65 seconds, which is shown as "1m 5s".
            Assert.Equal(new[] { "New Visitor: Alice is on your site", "Visitor Waiting: You have 2 visitors waiting for an agent to join. Oldest waiting: 1m 5s " },
                         App.OpenForms<NotificationForm>().Select(Popup => App.OnUI(() => RunningApp.Find(Popup, "TitleLB").Text + ": " + RunningApp.Find(Popup, "DescriptionLB").Text)));
            foreach (NotificationForm Popup in App.OpenForms<NotificationForm>())
            {
                App.OnUI(() =>
                {
                    // Each popup must end flush with the bottom-right corner of the primary
                    // screen's working area.
                    Assert.Equal(new System.Drawing.Point(Screen.PrimaryScreen.WorkingArea.Width - Popup.Width, Screen.PrimaryScreen.WorkingArea.Height - Popup.Height), Popup.Location);
                    ((Button)RunningApp.Find(Popup, "CloseBtn")).PerformClick();
                });
            }
            Assert.Empty(App.OpenForms<NotificationForm>());
        }
    }
}
