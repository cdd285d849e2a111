using System;

namespace SPISupport
{
    /// <summary>
    /// A USB IO line that a control drives: its name and the values for off and on.
    /// </summary>
    public class cCtrlUSBIOItem
    {
        private string dCtrlUSBIOname = "";
        private string dOffValue = "0";
        private string dOnValue = "1";
        private bool dResetable;

        public string CtrlUSBIOname
        {
            get { return dCtrlUSBIOname; }
            set { dCtrlUSBIOname = value; }
        }

        public string OffValue
        {
            get { return dOffValue; }
            set { dOffValue = value; }
        }

        public string OnValue
        {
            get { return dOnValue; }
            set { dOnValue = value; }
        }

        public bool Resetable
        {
            get { return dResetable; }
            set { dResetable = value; }
        }

    }
}
