using System;
using System.Windows.Forms;
using SelmeviaHelpers.SocketStuff;

namespace LanraVex
{
    /// <summary>
    /// Signs the chat agent in, and saves the user and the accounts on success
    /// </summary>
    public partial class LoginForm : Form
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public LoginForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Send the username and password to the server.  Save the user when they are right, else show why not.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoginBtn_Click(object sender, EventArgs e)
        {
            MessageData Response = new Sender().SendMessage(Properties.Settings.Default.ServerIP, Properties.Settings.Default.ServerPort,
                                                            new MessageData { MessageType = "Login", SenderID = UsernameBox.Text, Message = PasswordBox.Text });
            if (Response == null)
                StatusLB.Text = "The server can't be reached";
            else if (Response.MessageType == "Logged In")
            {
                Properties.Settings.Default.Username = UsernameBox.Text;
                Properties.Settings.Default.UserCode = Response.SenderID;
                Properties.Settings.Default.Accounts = Response.Message;
                Properties.Settings.Default.AccountID = Convert.ToInt64(Response.Message.Split('&')[0].Split('*')[0]);
                Properties.Settings.Default.Save();
                this.Close();
            }
            else
                StatusLB.Text = Response.Message;
        }
    }
}
