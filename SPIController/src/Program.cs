using System;
using System.Windows.Forms;

namespace SPIController
{
    static class Program
    {
        /// <summary>
        /// SPIController [startup file]: SPI.cfg when none is given.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            cSPIExec exec = new cSPIExec();
            exec.LoadMembers();
            if (exec.Controller.ContinueLoading)
            {
                SPIBase.cMainWinBase mw = exec.Controller.MWForm;
                // The message loop runs until the main window closes.
                mw.FormClosed += delegate
                {
                    if (mw.CloseExec)
                    {
                        exec.Close();
                    }
                };
                Application.Run(new ApplicationContext(mw));
            }
        }
    }
}
