/*
 * SPI phase built around exactly one data section, whose assigned data also resizes the phase.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace DortaTor.Protocols.Spi
{
    public class SpiDataPhase : SpiPhase
    {
        private SpiData _spiData;

        public SpiDataPhase(XElement elem)
            : base(elem)
        {
            // Must be one and only one section
            try { _spiData = (from s in Sections where s is SpiData select s).Single() as SpiData; }
            catch (InvalidOperationException)
            {
                // Single throws InvalidOperationException both for no match and for several, so
                // either case ends here.
                throw new ArgumentException("SpiDataPhase element must contain one and only one SpiData section.");
            }
        }

        public BitVector Data
        {
            get { return _spiData.Data; }
            set
            {
                _spiData.Data = value;
                // Phase length becomes data width plus the non-Fill sections; for example 2 fixed
                // bits and 8 data bits give 10, and _SetLength gives the Fill section 8 bits.
                Length = value.Length + FixedLength;
            }
        }
    }
}
