/*
 * Holds a device's IO interface settings as plain properties over private fields; setters store
 * values as given, with no checks.
 */
using System;
using System.Collections.Generic;

namespace SPISupport
{
    /// <summary>
    /// The device's IO interface: its type, address and mapped lines.
    /// </summary>
    public class cIO
    {
        /// <summary>
        /// Type is USB until set.
        /// </summary>
        private eTypes dType = eTypes.USB;
        private uint dAddr;
        /// <summary>
        /// Stored on its own; nothing keeps it equal to the Mapped list's count.
        /// </summary>
        private uint dMappedQty;
        /// <summary>
        /// Starts empty rather than null, but the setter may replace it with any list, null
        /// included.
        /// </summary>
        private List<string> dMapped = new List<string>();

        public eTypes Type
        {
            get { return dType; }
            set { dType = value; }
        }

        public uint Addr
        {
            get { return dAddr; }
            set { dAddr = value; }
        }

        public uint MappedQty
        {
            get { return dMappedQty; }
            set { dMappedQty = value; }
        }

        public List<string> Mapped
        {
            get { return dMapped; }
            set { dMapped = value; }
        }

    }
}
