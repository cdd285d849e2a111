using System;
using System.Text;
using System.Xml.Linq;

namespace DortaTor
{
    /// <summary>
    /// A vector of bits of any length. Unlike BitVector64 it is a reference type and keeps its
    /// length, so SPI sequences and memory-map blocks wider than 64 bits fit in it.
    /// </summary>
    /// <remarks>
    /// Bit 0 is the least significant bit. Byte arrays are little-endian, as in BitVector64: byte 0
    /// holds bits 7..0.
    /// </remarks>
    public class BitVector
    {
        /// <summary>
        /// Represents a section, or a subrange of bits, within a BitVector
        /// </summary>
        public class Section
        {
            private int _high;    // highest bit
            private int _low;     // lowest bit

            internal Section(int high, int low)
            {
                _high = high;
                _low = low;
            }

            /// <summary>
            /// Highest bit of section
            /// </summary>
            public int High { get { return _high; } }
            /// <summary>
            /// Lowest bit of section
            /// </summary>
            public int Low { get { return _low; } }
            /// <summary>
            /// Number of bits in the section
            /// </summary>
            public int Length { get { return _high - _low + 1; } }
        }

        /// <summary>
        /// Storage, bit 0 first
        /// </summary>
        private bool[] _bits;

        /// <summary>
        /// Initialize a new instance of BitVector with all bits cleared.
        /// </summary>
        /// <param name="length">Number of bits</param>
        public BitVector(int length)
        {
            _bits = new bool[length];
        }
        /// <summary>
        /// Initialize a new instance of BitVector with the low length bits of value.
        /// </summary>
        public BitVector(int length, long value) : this(length, (ulong)value) { }
        /// <summary>
        /// Initialize a new instance of BitVector with the low length bits of value.
        /// </summary>
        public BitVector(int length, ulong value) : this(length)
        {
            for (int i = 0; i < length && i < 64; i++)
                _bits[i] = ((value >> i) & 1) != 0;
        }
        /// <summary>
        /// Initialize a new instance of BitVector from a little-endian byte array. A short array is
        /// zero-extended and a long one truncated.
        /// </summary>
        public BitVector(int length, byte[] value) : this(length)
        {
            for (int i = 0; i < length && i / 8 < value.Length; i++)
                _bits[i] = ((value[i / 8] >> (i % 8)) & 1) != 0;
        }

        /// <summary>
        /// Number of bits
        /// </summary>
        public int Length { get { return _bits.Length; } }

        /// <summary>
        /// The low 64 bits as a number
        /// </summary>
        public ulong Value
        {
            get
            {
                ulong res = 0;
                for (int i = Math.Min(_bits.Length, 64) - 1; i >= 0; i--)
                    res = (res << 1) | (_bits[i] ? 1UL : 0UL);
                return res;
            }
        }

        #region Indexer

        /// <summary>
        /// Gets and sets a bit at location index
        /// </summary>
        public bool this[int index]
        {
            get { return _bits[index]; }
            set { _bits[index] = value; }
        }
        /// <summary>
        /// Gets and sets the bits from high down to low. The result is right-aligned.
        /// </summary>
        public BitVector this[int high, int low]
        {
            get { return this[new Section(high, low)]; }
            set { this[new Section(high, low)] = value; }
        }
        /// <summary>
        /// Gets and sets a section. Setting copies the low bits of value into the section, zero
        /// where value is shorter, and keeps the bits outside the section.
        /// </summary>
        public BitVector this[Section section]
        {
            get
            {
                BitVector res = new BitVector(section.Length);
                Array.Copy(_bits, section.Low, res._bits, 0, section.Length);
                return res;
            }
            set
            {
                for (int i = 0; i < section.Length; i++)
                    _bits[section.Low + i] = i < value.Length && value._bits[i];
            }
        }

        #endregion

        /// <summary>
        /// Determine a section based on high bit and low bit given.
        /// </summary>
        public static Section CreateSection(int high, int low)
        {
            return new Section(high, low);
        }

        /// <summary>
        /// Determine a section from the High and Low attributes of an element.
        /// </summary>
        public static Section CreateSection(XElement elem)
        {
            int low = XPropertyLoader.GetAttribute(elem, "Low", 0);
            return new Section(XPropertyLoader.GetAttribute(elem, "High", low), low);
        }

        /// <summary>
        /// Convert to a little-endian byte array of (Length + 7) / 8 bytes
        /// </summary>
        public byte[] ToBytes()
        {
            byte[] res = new byte[(_bits.Length + 7) / 8];
            for (int i = 0; i < _bits.Length; i++)
                if (_bits[i])
                    res[i / 8] |= (byte)(1 << (i % 8));
            return res;
        }

        /// <summary>
        /// Parse a string of digits in base 2, 4, 8 or 16. Every digit gives its full width of bits,
        /// so leading zeros count in the length.
        /// </summary>
        public static BitVector Parse(string value, int fromBase)
        {
            int width = _DigitWidth(fromBase);
            BitVector res = new BitVector(value.Length * width);
            for (int d = 0; d < value.Length; d++)
            {
                int digit = Convert.ToInt32(value.Substring(d, 1), 16);
                if (digit >= fromBase)
                    throw new FormatException(string.Format("'{0}' is not a base {1} digit.", value[d], fromBase));
                int low = (value.Length - d - 1) * width;
                for (int b = 0; b < width; b++)
                    res._bits[low + b] = ((digit >> b) & 1) != 0;
            }
            return res;
        }

        /// <summary>
        /// Convert to a string in base 2, 4, 8 or 16, with as many digits as the length needs,
        /// leading zeros included.
        /// </summary>
        public string ToString(int toBase)
        {
            int width = _DigitWidth(toBase);
            StringBuilder sb = new StringBuilder();
            for (int low = ((_bits.Length + width - 1) / width - 1) * width; low >= 0; low -= width)
            {
                int digit = 0;
                for (int b = 0; b < width && low + b < _bits.Length; b++)
                    if (_bits[low + b])
                        digit |= 1 << b;
                sb.Append("0123456789ABCDEF"[digit]);
            }
            return sb.ToString();
        }

        public override string ToString()
        {
            return ToString(16);
        }

        private static int _DigitWidth(int numberBase)
        {
            switch (numberBase)
            {
                case 2: return 1;
                case 4: return 2;
                case 8: return 3;
                case 16: return 4;
                default: throw new ArgumentException("Only bases 2, 4, 8 and 16 are supported.");
            }
        }

        #region Operator overloads

        /// <summary>
        /// Concatenation: a takes the high bits and b the low bits.
        /// </summary>
        public static BitVector operator +(BitVector a, BitVector b)
        {
            BitVector res = new BitVector(a.Length + b.Length);
            Array.Copy(b._bits, 0, res._bits, 0, b.Length);
            Array.Copy(a._bits, 0, res._bits, b.Length, a.Length);
            return res;
        }

        public static explicit operator ulong(BitVector bv)
        {
            return bv.Value;
        }

        public static explicit operator BitVector(ulong value)
        {
            return new BitVector(64, value);
        }

        #endregion
    }
}
