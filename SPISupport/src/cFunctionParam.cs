using System;

namespace SPISupport
{
    /// <summary>
    /// One parameter of a value modifier's function: where its value comes from, and the value when it is fixed.
    /// </summary>
    public class cFunctionParam
    {
        private string dSource = "";
        private string dValue = "";

        public string Source
        {
            get { return dSource; }
            set { dSource = value; }
        }

        public string Value
        {
            get { return dValue; }
            set { dValue = value; }
        }

    }
}
