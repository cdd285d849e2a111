using System;

namespace SPISupport
{
    /// <summary>
    /// A chip grade entry: a key and its description.
    /// </summary>
    public class cChipGradeSub
    {
        private int dKey;
        private string dDesc;

        public cChipGradeSub(int key, string desc)
        {
            dKey = key;
            dDesc = desc;
        }

        public int Key
        {
            get { return dKey; }
            set { dKey = value; }
        }

        public string Desc
        {
            get { return dDesc; }
            set { dDesc = value; }
        }

    }
}
