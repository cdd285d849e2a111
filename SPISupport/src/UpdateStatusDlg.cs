using System;
using System.Windows.Forms;

namespace SPISupport
{
    /// <summary>
    /// Shows what a program update is doing: the action, the file, where it comes from and goes
    /// to, how far the update and its step are, and the time left.
    /// </summary>
    public partial class UpdateStatusDlg : Form
    {
        public UpdateStatusDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the strings as they are given; callable from any thread.
        /// </summary>
        public void ReFreshStrings(string action, string file, string source, string destination, string total, string step, string timeleft)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string, string, string, string, string, string, string>(ReFreshStrings),
                    action, file, source, destination, total, step, timeleft);
                return;
            }
            ActionLbl.Text = action;
            FileLbl.Text = file;
            SourceLbl.Text = source;
            DestinationLbl.Text = destination;
            TotalLbl.Text = total;
            StepLbl.Text = step;
            TimeLeftLbl.Text = timeleft;
            // The update runs on the window's thread: the strings are painted before its next step.
            Application.DoEvents();
        }
    }
}
