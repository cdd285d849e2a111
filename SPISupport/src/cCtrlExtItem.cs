using System;
using System.Collections.Generic;

namespace SPISupport
{
    /// <summary>
    /// A switched list of a control: Keys are the register values, Values the texts shown for them.
    /// </summary>
    public class cCtrlExtItem : ICloneable
    {
        private string dFuncName = "";
        private List<string> dKeys = new List<string>();
        private List<string> dValues = new List<string>();

        public string FuncName
        {
            get { return dFuncName; }
            set { dFuncName = value; }
        }

        public List<string> Keys
        {
            get { return dKeys; }
            set { dKeys = value; }
        }

        public List<string> Values
        {
            get { return dValues; }
            set { dValues = value; }
        }

        public object Clone()
        {
            cCtrlExtItem item = new cCtrlExtItem();
            item.FuncName = dFuncName;
            item.Keys.AddRange(dKeys);
            item.Values.AddRange(dValues);
            return item;
        }

    }
}
