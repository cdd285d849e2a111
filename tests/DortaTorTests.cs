/*
 * Checks two paths of the device code against inputs built by hand. An SPI protocol parsed from
 * XML must frame an address and its data into one expected bit sequence. A register written and
 * then read through the same in-memory controller must come back with its value and width.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DortaTor;
using DortaTor.Device;
using DortaTor.Device.Control;
using DortaTor.Protocols.Spi;
using Xunit;

namespace SPITests
{
    public class DortaTorTests
    {
        /// <summary>
        /// Goes into every phase and section element of the protocol XML below.
        /// </summary>
        private const string Spi = "Assembly=\"DortaTor.dll\" Namespace=\"DortaTor.Protocols.Spi\"";

        [Fact]
        public void GetWriteSequencesJoinsInstructionAndDataPhases()
        {
            XElement elem = XElement.Parse(
                "<SpiProtocol Name=\"SPI\" Access=\"Read, Write\"><Phases>" +
                "<SpiInstructionPhase " + Spi + " Length=\"16\"><Sections>" +
                "<SpiDirection " + Spi + " Length=\"1\" ReadValue=\"1\" WriteValue=\"0\"/>" +
                "<SpiCount " + Spi + " Length=\"2\" Offset=\"-1\"/>" +
                "<SpiAddress " + Spi + " Fill=\"True\"/>" +
                "</Sections></SpiInstructionPhase>" +
                "<SpiDataPhase " + Spi + " Stall=\"True\"><Sections><SpiData " + Spi + " Fill=\"True\"/></Sections></SpiDataPhase>" +
                "</Phases></SpiProtocol>");
            SpiProtocol protocol = new SpiProtocol(elem);

            // The expected 16-bit instruction 0x0123 holds direction bit 0 (WriteValue), count
            // bits 0 (one 8-bit data word with Offset -1) and address 0x123 in the 13 address
            // bits. The data phase then adds 0xA5 as the low 8 bits, so there is one 24-bit
            // sequence.
            List<BitVector> seqs = protocol.GetWriteSequences(0x123, new BitVector(8, 0xA5UL));

            Assert.Single(seqs);
            Assert.Equal(24, seqs[0].Length);
            Assert.Equal("0123A5", seqs[0].ToString(16));
        }

        /// <summary>
        /// Keeps each written value under its address. Read builds a vector of the requested width,
        /// and reading an address that was never written throws KeyNotFoundException from the
        /// dictionary.
        /// </summary>
        private class MemoryRegisterController : IRegisterController
        {
            public Dictionary<int, BitVector> Regs = new Dictionary<int, BitVector>();
            public void Initialize(IControllableDevice device) { }
            public void Select(IControllableDevice device, DortaTor.Protocols.IProtocol protocol) { }
            public void Write(int address, BitVector data) { Regs[address] = data; }
            public BitVector Read(int address, int wordLength) { return new BitVector(wordLength, Regs[address].Value); }
        }

        [Fact]
        public void RegisterWriteThenRegisterReadGivesTheValueBack()
        {
            MemoryRegisterController ctrl = new MemoryRegisterController();
            Register written = new Register(0x20, 16);
            written.Value = new BitVector(16, 0x1234UL);
            new RegisterWrite(written).Run(ctrl);

            Register read = new Register(0x20, 16);
            new RegisterRead(read).Run(ctrl);

            Assert.Equal(0x1234UL, read.Value.Value);
            Assert.Equal(16, read.Value.Length);
        }
    }
}
