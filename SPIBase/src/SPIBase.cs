/*
 * Three base classes hold shared state for a Windows Forms program: an execution form, a
 * controller and a main window. The controller keeps references to one instance of each form
 * through settable properties. The objects are therefore wired together by assignment, since every
 * constructor takes no arguments. Actual loading is left to derived classes through two empty
 * virtual LoadMembers methods, one of which takes a configuration file name.
 */
namespace SPIBase
{
    using System;
using System.Windows.Forms;
using System.Drawing;

    public class cSPIExecBase : System.Windows.Forms.Form
    {
        /// <summary>
        /// Controller this form works with; it stays null until other code assigns it, since
        /// nothing here sets it.
        /// </summary>
        protected cCtrlrBase dBC;
        protected int dRevComp;
        protected bool dShutDown;
        protected string dSPICfgFilename = "SPI.cfg";
        protected string dDLLRev = "";
        protected string dDLLName = "";
        protected string dCurrentDLLName = "";
        protected string dDeviceCfgFilename = "";
        protected string dCurrDir = "";
        protected int dTCPAddr = 55000;
        public cSPIExecBase()
        {
        }
        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(115, 0);
            this.Name = "cSPIExecBase";
            this.Load += new System.EventHandler(this.cSPIExecBase_Load);
        }
        public string DLLName
        {
            get
            {
                return dDLLName;
            }
            set
            {
                dDLLName = value;
            }
        }
        /// <summary>
        /// Only a stored flag: setting it starts no shutdown here, so its effect depends on code
        /// that reads it.
        /// </summary>
        public bool ShutDown
        {
            get
            {
                return dShutDown;
            }
            set
            {
                dShutDown = value;
            }
        }
        public string CurrDir
        {
            get
            {
                return dCurrDir;
            }
            set
            {
                dCurrDir = value;
            }
        }
        /// <summary>
        /// Stored as given with no range check, and holds 55000 until set.
        /// </summary>
        public int TCPAddr
        {
            get
            {
                return dTCPAddr;
            }
            set
            {
                dTCPAddr = value;
            }
        }
        /// <summary>
        /// Empty hook for derived forms; this class never calls it, so the caller decides when
        /// members load.
        /// </summary>
        public virtual void LoadMembers()
        {
        }
        private void cSPIExecBase_Load(object sender, System.EventArgs e)
        {
        }
    }

    public class cCtrlrBase
    {
        protected cMainWinBase dMWForm;
        protected cSPIExecBase dEWB;
        /// <summary>
        /// Starts true; the base class never reads it, so it matters only where other code checks
        /// it.
        /// </summary>
        protected bool dContinueLoading = true;
        public cCtrlrBase()
        {
        }
        public cMainWinBase MWForm
        {
            get
            {
                return dMWForm;
            }
            set
            {
                dMWForm = value;
            }
        }
        public cSPIExecBase EWB
        {
            get
            {
                return dEWB;
            }
            set
            {
                dEWB = value;
            }
        }
        public bool ContinueLoading
        {
            get
            {
                return dContinueLoading;
            }
            set
            {
                dContinueLoading = value;
            }
        }
        /// <summary>
        /// The base does nothing with the file name, so a null or empty argument passes without
        /// error.
        /// </summary>
        public virtual void LoadMembers(string spicfgfilename)
        {
        }
    }

    public class cMainWinBase : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts true and, like ContinueLoading, acts only through code that reads it.
        /// </summary>
        protected bool dCloseExec = true;
        public cMainWinBase()
        {
        }
        public bool CloseExec
        {
            get
            {
                return dCloseExec;
            }
            set
            {
                dCloseExec = value;
            }
        }
    }
}
