using System;
using System.Collections.Generic;

namespace SPISupport
{
    /// <summary>
    /// An item an update carries over: a key of a section of a file, and how it is loaded.
    /// </summary>
    public class cUpdateStorage
    {
        private string dName = "";
        private string dHeader = "";
        private string dKey = "";
        private string dLoadType = "";
        private List<string> dVal = new List<string>();

        public string Name
        {
            get { return dName; }
            set { dName = value; }
        }

        public string Header
        {
            get { return dHeader; }
            set { dHeader = value; }
        }

        public string Key
        {
            get { return dKey; }
            set { dKey = value; }
        }

        public string LoadType
        {
            get { return dLoadType; }
            set { dLoadType = value; }
        }

        public List<string> Val
        {
            get { return dVal; }
            set { dVal = value; }
        }

    }
}
