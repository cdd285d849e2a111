using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using SPISupport;
using Xunit;

// The tests change the process's working folder and build WinForms windows: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SPITests
{
    /// <summary>
    /// A temporary working folder holding a copy of the shipped data files.
    /// </summary>
    public sealed class TestEnv : IDisposable
    {
        private readonly string dOldDir;
        private readonly List<cCtrlr> dCtrlrs = new List<cCtrlr>();

        static TestEnv()
        {
            // The program loads VisualCfgEd.dll from its working folder once per process. Loaded
            // from the tests' own folder it is the assembly the tests reference.
            string dir = Environment.CurrentDirectory;
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            typeof(cCtrlr).Assembly.GetType("SPISupport.VisualCfgEdReflection").GetMethod("CreateInstance").Invoke(null, null);
            Environment.CurrentDirectory = dir;
        }

        public TestEnv()
        {
            dOldDir = Environment.CurrentDirectory;
            Dir = Path.Combine(Path.GetTempPath(), "spitest" + Guid.NewGuid().ToString("N"));
            CopyDir(Path.Combine(RepoRoot, "data"), Dir);
            // The program looks for its DLLs in its working folder.
            foreach (string dll in new[] { "SPISupport3.dll", "VisualCfgEd.dll" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dll), Path.Combine(Dir, dll));
            Environment.CurrentDirectory = Dir;
        }

        public string Dir { get; private set; }

        public static string RepoRoot
        {
            get
            {
                string d = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(d, "SPI.sln")))
                    d = Path.GetDirectoryName(d.TrimEnd(Path.DirectorySeparatorChar));
                return d;
            }
        }

        /// <summary>
        /// Starts the SPI program on a start-up file as SPIController does, with its script server
        /// on a port of its own.
        /// </summary>
        public cCtrlr StartProgram(string startupfile)
        {
            cCtrlr ctrlr = NewCtrlr();
            ctrlr.EWB = new SPIBase.cSPIExecBase();
            ctrlr.EWB.TCPAddr = Port;
            ctrlr.LoadMembers(startupfile);
            dCtrlrs.Add(ctrlr);
            return ctrlr;
        }

        /// <summary>
        /// The SPI program's controller. Loading the plug-in hardware families moves the working
        /// folder to DortaTor.dll's, which is the program's own folder but not the test's.
        /// </summary>
        public cCtrlr NewCtrlr()
        {
            cCtrlr ctrlr = new cCtrlr();
            Environment.CurrentDirectory = Dir;
            return ctrlr;
        }

        /// <summary>
        /// A free port on the loopback address.
        /// </summary>
        public static int Port
        {
            get
            {
                TcpListener l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                int port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                return port;
            }
        }

        /// <summary>
        /// The window control of a device control, found by its name.
        /// </summary>
        public Control Ctrl(cCtrlr ctrlr, string name)
        {
            return ctrlr.Control.FindCtrl("SPISupport", name).Thectrl;
        }

        /// <summary>
        /// A box of a window, found by its name.
        /// </summary>
        public static Control Box(Control window, string name)
        {
            return window.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Raises a window's handler as its menu item or button does. Each modal window that it
        /// opens is given to fill and then its OK is pressed; one without OK (a message box), or
        /// one whose OK was refused, is closed.
        /// </summary>
        public static void Raise(object window, string handler, Action<Form> fill = null, object sender = null)
        {
            List<Form> answered = new List<Form>();
            Timer closer = new Timer();
            closer.Interval = 50;
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToArray())
                {
                    Control[] ok = f.Controls.Find("OKBtn", true);
                    if (ok.Length == 0 || answered.Contains(f))
                    {
                        f.Close();
                        continue;
                    }
                    answered.Add(f);
                    // Posted, so that a message box that OK opens meets this timer again.
                    f.BeginInvoke(new Action(() =>
                    {
                        fill?.Invoke(f);
                        ((Button)ok[0]).PerformClick();
                    }));
                }
            };
            closer.Start();
            window.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(window, new[] { sender ?? window, EventArgs.Empty });
            closer.Stop();
        }

        private static void CopyDir(string src, string dest)
        {
            Directory.CreateDirectory(dest);
            foreach (string f in Directory.GetFiles(src))
                File.Copy(f, Path.Combine(dest, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(src))
                CopyDir(d, Path.Combine(dest, Path.GetFileName(d)));
        }

        public void Dispose()
        {
            foreach (cCtrlr ctrlr in dCtrlrs)
            {
                // The editor's slot is process-wide: clear it for the next program.
                if (ctrlr.Cfg.VisualCfgEdCtrlr != null)
                    ctrlr.Cfg.VisualCfgEdCtrlr = null;
                ctrlr.MW.Dispose();
            }
            Environment.CurrentDirectory = dOldDir;
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
