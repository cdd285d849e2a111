using System;

namespace SPISupport
{
    /// <summary>
    /// A device of the SPI DEVICES list: its name, description and ID number.
    /// </summary>
    public class cDeviceID
    {
        private string dName;
        private string dDesc;
        private int dValue;

        public cDeviceID(string name, string desc, int value)
        {
            dName = name;
            dDesc = desc;
            dValue = value;
        }

        public string Name
        {
            get { return dName; }
            set { dName = value; }
        }

        public string Desc
        {
            get { return dDesc; }
            set { dDesc = value; }
        }

        public int Value
        {
            get { return dValue; }
            set { dValue = value; }
        }

    }
}
