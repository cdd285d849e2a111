/*
 * Tests how BitVector reads and writes sections by high and low bit, which operand of a
 * concatenation ends up high, whether parsing and printing keep digits past 64 bits, and how it
 * converts to and from bytes.
 */
using DortaTor;
using Xunit;

namespace SPITests
{
    public class BitVectorTests
    {
        [Fact]
        public void SettingASectionKeepsTheOtherBits()
        {
            BitVector bv = new BitVector(16, 0xFFFFUL);
            bv[BitVector.CreateSection(11, 4)] = new BitVector(8, 0x5AUL);
            Assert.Equal(0xF5AFUL, bv.Value);
            // A wider value is cut to the section, a narrower one zero-extended.
            bv[7, 4] = new BitVector(8, 0xF3UL);
            bv[15, 12] = new BitVector(1, 1UL);
            Assert.Equal(0x153FUL, bv.Value);
            Assert.Equal(0x53UL, (ulong)bv[11, 4]);
        }

        [Fact]
        public void ConcatenationPutsTheLeftOperandInTheHighBits()
        {
            BitVector bv = new BitVector(4, 0xAUL) + new BitVector(8, 0x5UL);
            Assert.Equal(12, bv.Length);
            Assert.Equal(0xA05UL, bv.Value);
        }

        [Fact]
        public void ParseAndToStringRoundTripPast64BitsWithLeadingZeros()
        {
            string hex = "00123456789ABCDEF0FEDCBA98";
            // 26 hex digits give 104 bits, but Value holds only the low 64, the last 16 digits.
            BitVector bv = BitVector.Parse(hex, 16);
            Assert.Equal(hex.Length * 4, bv.Length);
            Assert.Equal(hex, bv.ToString(16));
            Assert.Equal(0x9ABCDEF0FEDCBA98UL, bv.Value);
            Assert.Equal("0101", BitVector.Parse("0101", 2).ToString(2));
        }

        [Fact]
        public void ByteArraysAreLittleEndian()
        {
            // The bytes are taken lowest first, as 0xFF1234, and cut to 12 bits; ToBytes rounds 12
            // bits up to two bytes.
            BitVector bv = new BitVector(12, new byte[] { 0x34, 0x12, 0xFF });
            Assert.Equal(0x234UL, bv.Value);
            Assert.Equal(new byte[] { 0x34, 0x02 }, bv.ToBytes());
            // A short array is zero-extended.
            Assert.Equal(new byte[] { 0x01, 0x00, 0x00 }, new BitVector(24, new byte[] { 1 }).ToBytes());
        }
    }
}
