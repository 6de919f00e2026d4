using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace LanraVex
{
    /// <summary>
    /// A popup for one alert, which slides from its start to its finish position
    /// </summary>
    public partial class NotificationForm : Form
    {
        /// <summary>
        /// Where the popup starts, and where it slides to
        /// </summary>
        public int StartTop, StartLeft, FinishTop, FinishLeft;

        //The page the link opens
        private string URLAction;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public NotificationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fill the title, the description and the link
        /// </summary>
        /// <param name="Title"></param>
        /// <param name="Description"></param>
        /// <param name="URLAction"></param>
        /// <param name="URLText"></param>
        public void SetData(string Title, string Description, string URLAction, string URLText)
        {
            TitleLB.Text = Title;
            DescriptionLB.Text = Description;
            URLLink.Text = URLText;
            this.URLAction = URLAction;
        }

        /// <summary>
        /// Start sliding from the start to the finish position
        /// </summary>
        public void ShowTransition()
        {
            TransitionTimer.Start();
        }

        /// <summary>
        /// Move one step towards the finish position, and stop there
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TransitionTimer_Tick(object sender, EventArgs e)
        {
            this.Location = new Point(Left + Math.Max(-10, Math.Min(10, FinishLeft - Left)), Top + Math.Max(-10, Math.Min(10, FinishTop - Top)));
            if (Left == FinishLeft && Top == FinishTop)
                TransitionTimer.Stop();
        }

        /// <summary>
        /// Open the page in the browser
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void URLLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(URLAction);
        }

        /// <summary>
        /// Close the popup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
