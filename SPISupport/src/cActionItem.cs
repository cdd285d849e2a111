using System.Collections.Generic;

namespace SPISupport
{
    /// <summary>
    /// One action of Update.tmp: set key in section header of file name to the values val.
    /// </summary>
    public class cActionItem
    {
        public string type = "";
        public string name = "";
        public string header = "";
        public string key = "";
        public List<string> val = new List<string>();
    }
}
