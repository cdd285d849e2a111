using System;

namespace SPISupport
{
    /// <summary>
    /// One attribute of an XML element, as the file readers collect them.
    /// </summary>
    public class cXMLAttr
    {
        private string dName = "";
        private string dValue = "";

        public string Name
        {
            get { return dName; }
            set { dName = value; }
        }

        public string Value
        {
            get { return dValue; }
            set { dValue = value; }
        }

    }
}
