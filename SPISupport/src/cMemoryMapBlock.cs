/*
 * Holds one block of a memory map: a start address, its contents as a BitVector, a block length
 * and a single-entry bit width. All four come from the constructor and can be replaced through the
 * properties afterwards; nothing here checks that the lengths agree with the vector.
 */
using System;
using DortaTor;

namespace SPISupport
{
    /// <summary>
    /// One block of a memory map: its address and the value of all its entries.
    /// </summary>
    public class cMemoryMapBlock
    {
        private ulong dBlockAddr;
        private BitVector dBlockValue;
        private int dBlockLength;
        private int dSingleBitLength;

        /// <summary>
        /// Stores the four arguments in field order with no checks, so any address, vector, length
        /// or bit width, zero or negative included, is kept exactly as given.
        /// </summary>
        public cMemoryMapBlock(ulong addr, BitVector value, int blockLength, int singleBitLength)
        {
            dBlockAddr = addr;
            dBlockValue = value;
            dBlockLength = blockLength;
            dSingleBitLength = singleBitLength;
        }

        public ulong BlockAddr
        {
            get { return dBlockAddr; }
            set { dBlockAddr = value; }
        }

        public BitVector BlockValue
        {
            get { return dBlockValue; }
            set { dBlockValue = value; }
        }

        public int BlockLength
        {
            get { return dBlockLength; }
            set { dBlockLength = value; }
        }

        public int SingleBitLength
        {
            get { return dSingleBitLength; }
            set { dSingleBitLength = value; }
        }

    }
}
