using System;
using System.Linq;
using System.Text;

namespace DortaTor
{
    /// <summary>
    /// This class defines a 64-bit integer used as packed native unsigned integer. The packed 64 bits of this IntegerVector64 are interpreted using bit flags or smaller sections of integers. The data structure also provides utility functions to use as a byte stream, useful when it is to be transfered using serial protocol.
    /// </summary>
    /// <remarks>
    /// IntegerVector64 is a union class. We refer subrange of bits in the 64-bit space as sections, represented with the Section type.
    /// </remarks>
    public struct BitVector64 : IEquatable<BitVector64>, IComparable<BitVector64>, IComparable, IConvertible
    {

        /// <summary>
        /// Represents a section, or a subrange of bits, within a bit field, or BitVector64
        /// </summary>
        public struct Section
        {
            // member data
            private int     _high;    // highest bit
            private int     _low;    // lowest bit
            private ulong    _mask;    // mask that captures the bits within this section

            /// <summary>
            /// Initialize a new instance of Section.
            /// </summary>
            /// <param name="high">highest bit</param>
            /// <param name="low">lowest bit</param>
            /// <remarks>For the 64 bits integer, bits are indexed from 0 to 63</remarks>
            internal Section(int high, int low)
            {
                // Callers are expected to keep 0 <= low <= high <= 63; nothing here checks it.
                _high   = high;
                _low    = low;

                // calculate the mask to use
                int     length      = high - low + 1;
                // C# masks a ulong shift count to six bits, so 1UL << 64 would be 1 and the mask
                // would come out 0. The full-width case is therefore set directly. Example: high
                // 7, low 4 gives length 4 and mask 0xF << 4 = 0xF0.
                if (length == 64)
                    _mask           = (~((ulong)0));
                else
                    _mask           = ((((ulong)1) << length) - 1) << _low;
            }

            #region Properties

            /// <summary>
            /// Highest bit of section
            /// </summary>
            public int High { get { return _high; } }
            /// <summary>
            /// Lowest bit of section
            /// </summary>
            public int Low { get { return _low; } }
            /// <summary>
            /// Mask used on the main bit vector to extract/replace this section
            /// </summary>
            public ulong Mask { get { return _mask; } }

            #endregion
        }

        /// <summary>
        /// Storage of member instance
        /// </summary>
        ulong _value;

        /// <summary>
        /// Initialize a new instance of IntegerVector64.
        /// </summary>
        /// <param name="value">Initial value</param>
        public BitVector64(long value) : this((ulong)value) { }
        /// <summary>
        /// Initialize a new instance of IntegerVector64.
        /// </summary>
        /// <param name="value">Initial value</param>
        public BitVector64(int value) : this((uint)value) { }
        /// <summary>
        /// Initialize a new instance of IntegerVector64.
        /// </summary>
        /// <param name="value">Initial value</param>
        public BitVector64(short value) : this((ushort)value) { }
        /// <summary>
        /// Initialize a new instance of IntegerVector64.
        /// </summary>
        /// <param name="value">Initial value</param>
        public BitVector64(sbyte value) : this((byte)value) { }
        /// <summary>
        /// Initialize a new instance of IntegerVector64.
        /// </summary>
        /// <param name="value">Initial value</param>
        public BitVector64(ulong value)
        {
            _value          = value;
        }
        /// <summary>
        /// Initialize a new instance of IntegerVector64.
        /// </summary>
        /// <param name="value">Initial value</param>
        public BitVector64(uint value) : this((ulong)value) { }
        /// <summary>
        /// Initialize a new instance of IntegerVector64.
        /// </summary>
        /// <param name="value">Initial value</param>
        public BitVector64(ushort value) : this((ulong)value) { }
        /// <summary>
        /// Initialize a new instance of IntegerVector64.
        /// </summary>
        /// <param name="value">Initial value</param>
        public BitVector64(byte value) : this((ulong)value) { }
        /// <summary>
        /// Initialize a new instance of IntegerVector64.
        /// </summary>
        /// <param name="value">Initial value</param>
        public BitVector64(params byte[] value) : this(value, 0) { }
        /// <summary>
        /// Initialize a new instance of IntegerVector64.
        /// </summary>
        /// <param name="value">Initial value</param>
        /// <param name="startIndex">Starting index of array</param>
        /// <remarks>The array given will be interpreted with little-endian style</remarks>
        public BitVector64(byte[] value, int startIndex)
        {
            // Bytes are read with BitConverter, least significant first on a little-endian
            // machine: {0x34, 0x12} gives 0x1234.
            int     length = sizeof(ulong);

            // With fewer than eight bytes left, the missing high bytes are zero-filled. A
            // startIndex equal to the array length gives 0. A larger one makes the copy count
            // negative, and Array.Copy throws.
            if (value.Length - startIndex < length)
            {
                // recreate the array
                byte[]  bytes = new byte[length];
                Array.Copy(value, startIndex, bytes, 0, Math.Min(value.Length - startIndex, length));
                _value        = BitConverter.ToUInt64(bytes, 0);
            }
            else
                _value        = BitConverter.ToUInt64(value, startIndex);
        }

        #region Indexer

        /// <summary>
        /// Gets and sets a bit at location index
        /// </summary>
        /// <param name="index">Bit location</param>
        /// <returns>Bit value at given index</returns>
        public BitVector64 this[int index]
        {
            get
            {
                // A single-bit section, so the result is always 0 or 1.
                return this[new BitVector64.Section(index, index)];
            }
            set
            {
                // Only bit 0 of value lands at index; its higher bits are masked off.
                this[new BitVector64.Section(index, index)] = value;
            }
        }
        /// <summary>
        /// Gets and sets a range of bits starting from location index to index + length - 1
        /// </summary>
        /// <param name="high">Highest bit of section.</param>
        /// <param name="low">Starting bit location</param>
        /// <returns>Subrange of bits</returns>
        public BitVector64 this[int high, int low]
        {
            get
            {
                return this[new BitVector64.Section(high, low)];
            }
            set
            {
                this[new BitVector64.Section(high, low)] = value;
            }
        }
        public BitVector64 this[Section section]
        {
            // The result is right-aligned at bit 0: section 7..4 of 0xA5 gives 0xA.
            get
            {
                // obtain the value of given section
                ulong       res = (_value & section.Mask) >> section.Low;
                return      new BitVector64(res);
            }
            set
            {
                // Bits of value wider than the section are dropped, and bits outside the section
                // keep their state. Writing 0x1A to 7..4 of 0 gives 0xA0.
                _value      = (_value & ~section.Mask) | ((((ulong)value) << section.Low) & section.Mask);
            }
        }

        #endregion

        /// <summary>
        /// Determine a section based on high bit and low bit given.
        /// </summary>
        /// <param name="high">Highest bit of section.</param>
        /// <param name="low">Starting bit location</param>
        /// <returns>Section</returns>
        public static Section CreateSection(int high, int low)
        {
            return new Section(high, low);
        }

        /// <summary>
        /// Determine a section of bit vector based on index given.
        /// </summary>
        /// <param name="index">Bit location</param>
        /// <returns>Section</returns>
        public static Section CreateSection(int index)
        {
            return new Section(index, index);
        }

        /// <summary>
        /// Reverse the byte order of given section
        /// </summary>
        /// <param name="high">Highest bit of section.</param>
        /// <param name="low">Starting bit location</param>
        /// <returns>Section value with reversed byte order</returns>
        public BitVector64 Reverse(int high, int low)
        {
            return Reverse(new Section(high, low));
        }

        /// <summary>
        /// Reverse the byte order of given section
        /// </summary>
        /// <param name="section">Section</param>
        /// <returns>Section value with reversed byte order</returns>
        public BitVector64 Reverse(Section section)
        {
            // Bits, not bytes, are mirrored within the section width, and the result is
            // right-aligned. Section 3..0 holding 0b0011 gives 0b1100. The vector itself is not
            // modified.
            ulong       res         = (ulong)this[section];
            ulong       rev         = 0;

            int         length      = section.High - section.Low + 1;
            // The loop runs the full section width, so leading zeros become trailing ones: an
            // 8-bit section holding 0x01 gives 0x80.
            for (int i = 0; i < length; i ++)
            {
                rev                 = (rev << 1) + (res & 0x01);
                res               >>= 1;
            }
            return      new BitVector64(rev);
        }

        /// <summary>
        /// Convert to byte array
        /// </summary>
        /// <param name="bv">BitVector64 value</param>
        /// <remarks>The return values are in little-endian byte order</remarks>
        /// <returns>Byte array</returns>
        public static byte[] GetBytes(BitVector64 bv)
        {
            // Always eight bytes.
            return BitConverter.GetBytes(bv._value);
        }
        /// <summary>
        /// Convert to byte array
        /// </summary>
        /// <param name="bv">BitVector64 value</param>
        /// <param name="length">Length of array to return</param>
        /// <remarks>The return values are in little-endian byte order</remarks>
        /// <returns>Byte array</returns>
        public static byte[] GetBytes(BitVector64 bv, int length)
        {
            byte[]      res     = BitConverter.GetBytes(bv._value);
            // Array.Resize keeps the first length bytes, the low-order ones on a little-endian
            // machine, and zero-pads beyond eight. Length 2 of 0x123456 gives {0x56, 0x34}. A
            // negative length throws.
            if (length != res.Length)
                Array.Resize(ref res, length);
            return      res;
        }

        /// <summary>
        /// Parse a string and converts to BitVector64
        /// </summary>
        /// <param name="value">Integer string</param>
        /// <returns>BitVector64 value</returns>
        public static BitVector64 Parse(string value)
        {
            // Base 16 matches the default ToString, so the two round-trip.
            return Parse(value, 16);
        }
        /// <summary>
        /// Parse a string and converts to BitVector64
        /// </summary>
        /// <param name="value">Integer string</param>
        /// <param name="fromBase">Base of string given</param>
        /// <returns>BitVector64 value</returns>
        public static BitVector64 Parse(string value, int fromBase)
        {
            // Convert.ToUInt64 accepts only bases 2, 8, 10 and 16. It throws on other bases, bad
            // digits or overflow; a null string gives 0.
            return new BitVector64(Convert.ToUInt64(value, fromBase));
        }

        /// <summary>
        /// Convert to string representation
        /// </summary>
        /// <returns>String value</returns>
        /// <remarks>The string representation is in base 16</remarks>
        public override string ToString()
        {
            return ToString(16);
        }

        /// <summary>
        /// Convert to string representation
        /// </summary>
        /// <param name="toBase">Base of string given</param>
        /// <returns>String value</returns>
        public string ToString(int toBase)
        {
            // The cast to long keeps the bit pattern. Bases 2, 8 and 16 print it unsigned-looking,
            // but in base 10 a value with bit 63 set prints as negative. Hex digits are lowercase,
            // without leading zeros.
            return Convert.ToString((long)_value, toBase);
        }

        public override bool Equals(object obj)
        {
            return obj is BitVector64 && Equals((BitVector64)obj);
        }

        public override int GetHashCode()
        {
            // The hash is the low 32 bits, so values differing only in the upper half share a
            // hash.
            return (int)this;
        }

        #region Operator overloads
        /// <summary>
        /// Bitwise invert operation
        /// </summary>
        /// <param name="bv">BitVector64 value</param>
        /// <returns>Bitwise inverted BitVector64</returns>
        public static BitVector64 operator ~(BitVector64 bv)
        {
            return new BitVector64(~bv._value);
        }
        /// <summary>
        /// Bitwise AND of two BitVector64's
        /// </summary>
        /// <param name="bv1">BitVector64 1</param>
        /// <param name="bv2">BitVector64 2</param>
        /// <returns>Newly created BitVector64 that is bitwise ANDed of bv1 and bv2</returns>
        public static BitVector64 operator &(BitVector64 bv1, BitVector64 bv2)
        {
            return new BitVector64(bv1._value & bv2._value);
        }
        /// <summary>
        /// Bitwise OR of two BitVector64's
        /// </summary>
        /// <param name="bv1">BitVector64 1</param>
        /// <param name="bv2">BitVector64 2</param>
        /// <returns>Newly created BitVector64 that is bitwise ORed of bv1 and bv2</returns>
        public static BitVector64 operator |(BitVector64 bv1, BitVector64 bv2)
        {
            return new BitVector64(bv1._value | bv2._value);
        }
        /// <summary>
        /// Bitwise XOR of two BitVector64's
        /// </summary>
        /// <param name="bv1">BitVector64 1</param>
        /// <param name="bv2">BitVector64 2</param>
        /// <returns>Newly created BitVector64 that is bitwise XORed of bv1 and bv2</returns>
        public static BitVector64 operator ^(BitVector64 bv1, BitVector64 bv2)
        {
            return new BitVector64(bv1._value ^ bv2._value);
        }
        /// <summary>
        /// Left shift of BitVector64
        /// </summary>
        /// <param name="bv">BitVector64</param>
        /// <param name="amount">Amount of shift</param>
        /// <returns>Newly created BitVector64 that is shifted to left</returns>
        public static BitVector64 operator <<(BitVector64 bv, int amount)
        {
            // C# masks the shift count to six bits, so shifting by 64 in either direction returns
            // the value unchanged.
            return new BitVector64(bv._value << amount);
        }
        /// <summary>
        /// Right shift of BitVector64
        /// </summary>
        /// <param name="bv">BitVector64</param>
        /// <param name="amount">Amount of shift</param>
        /// <returns>Newly created BitVector64 that is shifted to right</returns>
        public static BitVector64 operator >>(BitVector64 bv, int amount)
        {
            return new BitVector64(bv._value >> amount);
        }

        // comparison operations

        public static bool operator ==(BitVector64 bv1, BitVector64 bv2)
        {
            return bv1._value == bv2._value;
        }
        public static bool operator !=(BitVector64 bv1, BitVector64 bv2)
        {
            return !(bv1._value == bv2._value);
        }
        /// <summary>
        /// Comparisons are unsigned: 0x8000000000000000 is greater than 1, though as a long it
        /// would be negative.
        /// </summary>
        public static bool operator >=(BitVector64 bv1, BitVector64 bv2)
        {
            return bv1._value >= bv2._value;
        }
        public static bool operator <=(BitVector64 bv1, BitVector64 bv2)
        {
            return bv1._value <= bv2._value;
        }
        public static bool operator >(BitVector64 bv1, BitVector64 bv2)
        {
            return bv1._value > bv2._value;
        }
        public static bool operator <(BitVector64 bv1, BitVector64 bv2)
        {
            return bv1._value < bv2._value;
        }

        // type conversion

        public static explicit operator long(BitVector64 bv)
        {
            // Reinterprets the bit pattern, so a value with bit 63 set gives a negative long.
            return BitConverter.ToInt64(BitConverter.GetBytes(bv._value), 0);
        }
        public static explicit operator int(BitVector64 bv)
        {
            // Narrower targets keep the low-order bytes on a little-endian machine and drop the
            // rest without an overflow check: 0x180000000 to int gives int.MinValue.
            return BitConverter.ToInt32(BitConverter.GetBytes(bv._value), 0);
        }
        public static explicit operator short(BitVector64 bv)
        {
            return BitConverter.ToInt16(BitConverter.GetBytes(bv._value), 0);
        }
        public static explicit operator ulong(BitVector64 bv)
        {
            return bv._value;
        }
        public static explicit operator uint(BitVector64 bv)
        {
            return BitConverter.ToUInt32(BitConverter.GetBytes(bv._value), 0);
        }
        public static explicit operator ushort(BitVector64 bv)
        {
            return BitConverter.ToUInt16(BitConverter.GetBytes(bv._value), 0);
        }
        public static explicit operator byte(BitVector64 bv)
        {
            return BitConverter.GetBytes(bv._value)[0];
        }

        public static implicit operator BitVector64(long value)
        {
            return new BitVector64(value);
        }
        /// <summary>
        /// Goes through the int constructor, which casts via uint, so -1 becomes 0xFFFFFFFF rather
        /// than all 64 bits. short and sbyte likewise widen without sign extension; only long -1
        /// sets every bit.
        /// </summary>
        public static implicit operator BitVector64(int value)
        {
            return new BitVector64(value);
        }
        public static implicit operator BitVector64(short value)
        {
            return new BitVector64(value);
        }
        public static implicit operator BitVector64(sbyte value)
        {
            return new BitVector64(value);
        }
        public static implicit operator BitVector64(ulong value)
        {
            return new BitVector64(value);
        }
        public static implicit operator BitVector64(uint value)
        {
            return new BitVector64(value);
        }
        public static implicit operator BitVector64(ushort value)
        {
            return new BitVector64(value);
        }
        public static implicit operator BitVector64(byte value)
        {
            return new BitVector64(value);
        }
        public static implicit operator BitVector64(byte[] value)
        {
            // Arrays shorter than eight bytes are zero-filled at the top; a null array throws.
            return new BitVector64(value);
        }

        #endregion

        #region IEquatable<IntegerVector64> Members

        public bool Equals(BitVector64 other)
        {
            return this == other;
        }

        #endregion

        #region IComparable<IntegerVector64> Members

        /// <summary>
        /// Uses the same unsigned ordering as the comparison operators.
        /// </summary>
        public int CompareTo(BitVector64 other)
        {
            if (this == other)
                return 0;
            else if (this > other)
                return 1;
            else
                return -1;
        }

        /// <summary>
        /// obj must be a boxed BitVector64; the unboxing cast throws for null or any other type.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((BitVector64)obj);
        }

        #endregion

        #region IConvertible Members

        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new InvalidCastException("Cannot cast BitVector64 to Boolean.");
        }

        /// <summary>
        /// The integer members reuse the explicit casts, so they truncate instead of throwing on
        /// overflow. SByte, Boolean, Char, floating-point, Decimal and DateTime targets throw
        /// InvalidCastException.
        /// </summary>
        byte IConvertible.ToByte(IFormatProvider provider)
        {
            return (byte)this;
        }

        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new InvalidCastException("Cannot cast BitVector64 to Char.");
        }

        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new InvalidCastException("Cannot cast BitVector64 to DateTime.");
        }

        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new InvalidCastException("Cannot cast BitVector64 to Decimal.");
        }

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            throw new InvalidCastException("Cannot cast BitVector64 to Double.");
        }

        short IConvertible.ToInt16(IFormatProvider provider)
        {
            return (short)this;
        }

        int IConvertible.ToInt32(IFormatProvider provider)
        {
            return (int)this;
        }

        long IConvertible.ToInt64(IFormatProvider provider)
        {
            return (long)this;
        }

        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new InvalidCastException("Cannot cast BitVector64 to SByte.");
        }

        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new InvalidCastException("Cannot cast BitVector64 to Single.");
        }

        string IConvertible.ToString(IFormatProvider provider)
        {
            // Formats the unsigned value in base 10 through the provider, unlike ToString(), which
            // uses base 16.
            return Convert.ToString(_value, provider);
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Converts the raw ulong, so Convert's own range checks apply. A value above
            // int.MaxValue requested as Int32 throws OverflowException here, while ToInt32
            // truncates.
            return Convert.ChangeType(_value, conversionType, provider);
        }

        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            return (ushort)this;
        }

        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            return (uint)this;
        }

        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            return _value;
        }

        #endregion
    }

}
