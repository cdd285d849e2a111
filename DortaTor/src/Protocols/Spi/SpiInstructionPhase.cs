/*
 * SPI instruction phase that picks optional direction, count and address sections out of the
 * loaded sections and lets callers set them through typed properties. Each of these sections may
 * appear at most once. When one is absent, its property reads as a neutral value and writes to it
 * are dropped.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace DortaTor.Protocols.Spi
{
    public class SpiInstructionPhase : SpiPhase
    {
        private SpiAddress _spiAddress;
        private SpiCount _spiCount;
        private SpiDirection _spiDirection;

        public SpiInstructionPhase(XElement elem)
            : base(elem)
        {
            // Must be 0 or 1 direction bit field
            try { _spiDirection = (from s in Sections where s is SpiDirection select s).SingleOrDefault() as SpiDirection; }
            catch (InvalidOperationException)
            {
                // SingleOrDefault returns null when there is none and throws only on duplicates,
                // which is turned into an ArgumentException.
                throw new ArgumentException("SpiInstructionPhase cannot contain more than one SpiDirection section.");
            }

            // Must be 0 or 1 count bit field
            try { _spiCount = (from s in Sections where s is SpiCount select s).SingleOrDefault() as SpiCount; }
            catch (InvalidOperationException)
            {
                throw new ArgumentException("SpiInstructionPhase cannot contain more than one SpiCount section.");
            }

            // Must be 0 or 1 address bit field
            try { _spiAddress = (from s in Sections where s is SpiAddress select s).SingleOrDefault() as SpiAddress; }
            catch (InvalidOperationException)
            {
                throw new ArgumentException("SpiInstructionPhase cannot contain more than one SpiAddress section.");
            }
        }

        /// <summary>
        /// Hides the protected base Length to make it public; setting it still goes through the
        /// base checks and resizes the Fill section.
        /// </summary>
        public new int Length
        {
            get { return base.Length; }
            set { base.Length = value; }
        }

        public ProtocolDirection DataDirection
        {
            get
            {
                // Undefined when the phase has no direction section; the setter then discards the
                // value.
                return _spiDirection != null ? _spiDirection.Direction : ProtocolDirection.Undefined;
            }
            set
            {
                if (_spiDirection != null)
                {
                    _spiDirection.Direction = value;
                }
            }
        }

        public int Address
        {
            // Reads 0 when no address section exists, and the setter likewise does nothing then.
            get { return _spiAddress != null ? _spiAddress.Address : 0; }
            set
            {
                if (_spiAddress != null)
                {
                    _spiAddress.Address = value;
                }
            }
        }

        public int Count
        {
            // Same rule for count: 0 without a section, and sets are ignored.
            get { return _spiCount != null ? _spiCount.Count : 0; }
            set
            {
                if (_spiCount != null)
                {
                    _spiCount.Count = value;
                }
            }
        }
    }
}
