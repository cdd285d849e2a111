/*
 * SPI packet description loaded from XML: access flags, bit order and an ordered list of phases,
 * with at most one instruction phase and exactly one data phase. A write fills the shared
 * instruction and data phases with the address, a count of 1, the direction and the data. It then
 * renders the phases into bit vectors, starting a new vector after each phase marked Stall. A read
 * sets up the same phases with a new data vector of the requested width and returns the phase list
 * itself. Both calls change the stored phase objects, so each result reflects the latest call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DortaTor.Protocols.Spi
{
    /// <summary>
    /// Describes the data format of an SPI packet.
    /// </summary>
    public class SpiProtocol : ProtocolBase
    {
        private bool _sdoActive;
        private bool _lsbFirst;
        private ProtocolDirection _access;
        private SpiClockPolarity _readPolarity;
        private SpiClockPolarity _writePolarity;
        private List<SpiPhase> _phases;
        private SpiInstructionPhase _instructionPhase;
        private SpiDataPhase _dataPhase;

        public SpiProtocol()
            : base("SPI", "Serial Peripheral Interface")
        {
        }

        public SpiProtocol(XElement elem)
            : base(elem)
        {
            // Empty values from the element fall back to the SPI defaults.
            if (Name == "") Name = "SPI";
            if (Description == "") Description = "Serial Peripheral Interface";

            _sdoActive = XPropertyLoader.GetAttribute(elem, "SdoActive", false);
            _lsbFirst = XPropertyLoader.GetAttribute(elem, "LsbFirst", false);

            // Enum.Parse accepts a comma-separated flag list, so the default "Read, Write" grants
            // both directions.
            _access = (ProtocolDirection)Enum.Parse(typeof(ProtocolDirection), XPropertyLoader.GetAttribute(elem, "Access", "Read, Write"));

            XElement phasesElem = elem.Element(XName.Get("Phases", elem.GetDefaultNamespace().NamespaceName));
            if (phasesElem != null)
            {
                _phases = XPropertyLoader.CreateInstanceList<SpiPhase>(phasesElem);

                // Must be 0 or 1 instruction phases
                try { _instructionPhase = (from phase in _phases where phase is SpiInstructionPhase select phase).SingleOrDefault() as SpiInstructionPhase; }
                catch (InvalidOperationException)
                {
                    // Duplicates end here; SingleOrDefault leaves null when there is no
                    // instruction phase.
                    throw new ArgumentException("SpiProtocol phase list cannot contain more than one SpiInstructionPhase.");
                }

                // Must be one and only one data phase
                try { _dataPhase = (from phase in _phases where phase is SpiDataPhase select phase).Single() as SpiDataPhase; }
                catch (InvalidOperationException)
                {
                    throw new ArgumentException("SpiProtocol phase list must contain one and only one SpiDataPhase.");
                }
            }
            else
            {
                throw new ArgumentException("SpiProtocol element must contain a \"Phases\" element.");
            }
        }

        public bool SdoActive
        {
            get { return _sdoActive; }
            set { _sdoActive = value; }
        }

        public bool LsbFirst
        {
            get { return _lsbFirst; }
            set { _lsbFirst = value; }
        }

        public ProtocolDirection Access
        {
            get { return _access; }
            set { _access = value; }
        }

        public SpiClockPolarity ReadPolarity
        {
            get { return _readPolarity; }
            set { _readPolarity = value; }
        }

        public SpiClockPolarity WritePolarity
        {
            get { return _writePolarity; }
            set { _writePolarity = value; }
        }

        public List<SpiPhase> Phases { get { return _phases; } }

        public SpiInstructionPhase InstructionPhase { get { return _instructionPhase; } }

        public SpiDataPhase DataPhase { get { return _dataPhase; } }

        public List<BitVector> GetWriteSequences(int address, BitVector data)
        {
            // Access is a flag set, so the write bit is tested on its own.
            if ((_access & ProtocolDirection.Write) != 0)
            {
                List<BitVector> values = new List<BitVector>();

                if (_instructionPhase != null)
                {
                    _instructionPhase.Address = address;
                    _instructionPhase.Count = 1;
                    _instructionPhase.DataDirection = ProtocolDirection.Write;
                }

                // Setting Data also resizes the data phase, so it must come before rendering for
                // the packet width to match.
                _dataPhase.Data = data;

                // Get the packet values.
                for (int i = 0; i < _phases.Count; )
                {
                    // Stall on a phase ends the vector after it. Phases A with Stall, then B and C
                    // give two vectors, A and B joined with C. With no Stall set, all phases form
                    // one vector, and Stall on the last phase has no effect.
                    BitVector value = _phases[i].GetValue(_lsbFirst);

                    // Join following phases until a stalling phase is reached.
                    while (++i < _phases.Count && _phases[i - 1].Stall == false)
                    {
                        value += _phases[i].GetValue(_lsbFirst);
                    }

                    values.Add(value);
                }

                return values;
            }
            else
            {
                throw new InvalidOperationException(string.Format("Protocol does not support a {0} operation.", ProtocolDirection.Write));
            }
        }

        public List<SpiPhase> GetReadSequences(int address, int bitLength)
        {
            if ((_access & ProtocolDirection.Read) != 0)
            {
                if (_instructionPhase != null)
                {
                    _instructionPhase.Address = address;
                    _instructionPhase.Count = 1;
                    _instructionPhase.DataDirection = ProtocolDirection.Read;
                }

                // The data phase is sized to bitLength bits before the phases are returned;
                // bitLength must be at least 1, since the phase length has to exceed its fixed
                // part.
                _dataPhase.Data = new BitVector(bitLength);

                // The returned list is the protocol's own list, not a copy, and later calls change
                // its phases.
                return _phases;
            }
            else
            {
                throw new InvalidOperationException(string.Format("Protocol does not support a {0} operation.", ProtocolDirection.Read));
            }
        }
    }
}
