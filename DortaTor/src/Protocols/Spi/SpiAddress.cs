/*
 * Address section of an SPI phase that holds an integer address and renders it as a bit vector of
 * the section's length.
 */
using System.Xml.Linq;

namespace DortaTor.Protocols.Spi
{
    /// <summary>
    /// Serial address component of device communication
    /// </summary>
    public class SpiAddress : SpiSection
    {
        private int _address;

        public SpiAddress(XElement elem)
            : base(elem)
        {
            _address = 0;
        }

        public int Address
        {
            get { return _address; }
            set { _address = value; }
        }

        public override BitVector Value
        {
            // Built anew on each read, so a changed Address or Length shows in the next packet.
            get { return new BitVector(Length, _address); }
        }
    }
}
