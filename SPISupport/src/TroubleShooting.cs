using System;
using System.Collections.Generic;
using DortaTor;

namespace SPISupport
{
    /// <summary>
    /// The SPI trace: while Cfg.EnTS is set, each read, write and transfer is kept as an entry.
    /// Device-index writes and transfer writes are kept only when their Display flag is set.
    /// </summary>
    public class TroubleShooting
    {
        public enum SpiOperation
        {
            Read,
            Write,
            Transfer
        }

        private bool dDisplayDeviceIndexWrite = true;
        private bool dDisplayTransferWrite = true;
        private List<string> dEntries = new List<string>();

        public bool DisplayDeviceIndexWrite
        {
            get { return dDisplayDeviceIndexWrite; }
            set { dDisplayDeviceIndexWrite = value; }
        }

        public bool DisplayTransferWrite
        {
            get { return dDisplayTransferWrite; }
            set { dDisplayTransferWrite = value; }
        }

        /// <summary>
        /// One line an entry: operation, address and value in hex, comment.
        /// </summary>
        public List<string> Entries
        {
            get { return dEntries; }
        }

        public void AddEntry(ulong address, BitVector value, string comment, SpiOperation operation)
        {
            dEntries.Add(string.Format("{0} {1:X} {2} {3}", operation, address, value.ToString(16), comment));
        }
    }
}
