using System;

namespace SPISupport
{
    /// <summary>
    /// Reloads combo box DestCtrlname: when the source selects item i, it gets the switched list ListIndexArray[i].
    /// </summary>
    public class cReLoadListItem
    {
        private string dDestCtrlname = "";
        private string[] dListIndexArray = new string[0];

        public string DestCtrlname
        {
            get { return dDestCtrlname; }
            set { dDestCtrlname = value; }
        }

        public string[] ListIndexArray
        {
            get { return dListIndexArray; }
            set { dListIndexArray = value; }
        }

    }
}
