/*
 * Holds named bit ranges of a value, and a snapshot of an address plus its value in which each
 * field's bits are extracted. The cProfile constructor clones every field definition it is given
 * and fills in the clone's Value, so the caller's definitions are never written to.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DortaTor;
using System.CodeDom;
using System.Xml.XPath;

namespace SPISupport
{
    public class cMemoryMapProfileBitField : ICloneable
    {
        public cMemoryMapProfileBitField(string name, int lsb, int msb)
        {
            this.Name = name;
            this.LSB = lsb;
            this.MSB = msb;
        }

        public string Name { get; set; }
        public int LSB { get; set; }
        public int MSB { get; set; }
        public ulong Value { get; set; }

        public object Clone()
        {
            // Only Name, LSB and MSB are copied; Value starts at zero and is set by cProfile.
            return new cMemoryMapProfileBitField(this.Name, this.LSB, this.MSB);
        }
    }

    public class cProfile
    {
        public cProfile(ulong address, BitVector blockval, List<cMemoryMapProfileBitField> memory_map_profile_bitfields)
        {
            this.Address = address;
            this.Value = blockval;
            this.MemoryMapProfileBitFields = new List<cMemoryMapProfileBitField>();
            foreach (cMemoryMapProfileBitField m in memory_map_profile_bitfields)
            {
                cMemoryMapProfileBitField n = m.Clone() as cMemoryMapProfileBitField;
                // Indexes the block value with MSB before LSB to read this field's bit range into
                // the clone.
                n.Value = (ulong)blockval[m.MSB, m.LSB];
                this.MemoryMapProfileBitFields.Add(n);
            }
        }
        #region Public Members
        public List<cMemoryMapProfileBitField> MemoryMapProfileBitFields { get; private set; }
        public ulong Address { get; private set; }
        public BitVector Value { get; private set; }

        public void Clear()
        {

        }
        #endregion
    }
}
