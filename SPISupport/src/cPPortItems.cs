/*
 * Holds the parallel-port settings for the SPI lines: the port address, a byte mask for each line
 * and, for most lines, a second Not mask, plus CIdle and a settling delay. Every value is a plain
 * field with a get/set pair and no validation, so each one starts at zero until it is set.
 */
using System;

namespace SPISupport
{
    /// <summary>
    /// The parallel port address and the bit masks of its SPI lines.
    /// </summary>
    public class cPPortItems
    {
        private uint dAddr;
        private byte dCS;
        /// <summary>
        /// Each Not mask is stored apart from its line's mask; nothing here keeps the two
        /// consistent, so a pair set one at a time can disagree until both are written.
        /// </summary>
        private byte dCSNot;
        private byte dSClk;
        private byte dSClkNot;
        private byte dSDI;
        private byte dSDINot;
        /// <summary>
        /// SDO has only the one mask, with no Not form beside it.
        /// </summary>
        private byte dSDO;
        private byte dCIdle;
        /// <summary>
        /// A ulong with no unit fixed here; it starts at zero, so no delay value is present until
        /// it is set.
        /// </summary>
        private ulong dSettlingDelay;

        public uint Addr
        {
            get { return dAddr; }
            set { dAddr = value; }
        }

        public byte CS
        {
            get { return dCS; }
            set { dCS = value; }
        }

        public byte CSNot
        {
            get { return dCSNot; }
            set { dCSNot = value; }
        }

        public byte SClk
        {
            get { return dSClk; }
            set { dSClk = value; }
        }

        public byte SClkNot
        {
            get { return dSClkNot; }
            set { dSClkNot = value; }
        }

        public byte SDI
        {
            get { return dSDI; }
            set { dSDI = value; }
        }

        public byte SDINot
        {
            get { return dSDINot; }
            set { dSDINot = value; }
        }

        public byte SDO
        {
            get { return dSDO; }
            set { dSDO = value; }
        }

        public byte CIdle
        {
            get { return dCIdle; }
            set { dCIdle = value; }
        }

        public ulong SettlingDelay
        {
            get { return dSettlingDelay; }
            set { dSettlingDelay = value; }
        }

    }
}
