/*
 * Data section of an SPI phase that holds a bit vector and re-renders it at the section's length.
 */
using System.Xml.Linq;

namespace DortaTor.Protocols.Spi
{
    public class SpiData : SpiSection
    {
        private BitVector _data;

        public SpiData(XElement elem)
            : base(elem)
        {
            _data = new BitVector(Length);
        }

        public BitVector Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public override BitVector Value
        {
            // Width follows this section's Length, not the width of the stored Data vector.
            get { return new BitVector(Length, _data.Value); }
        }
    }
}
