/*
 * An SPI frame section whose bits depend on the transfer direction, taking the read and write
 * values from XML.
 */
using System;
using System.Xml.Linq;

namespace DortaTor.Protocols.Spi
{
  public class SpiDirection : SpiSection
  {
    private int _readValue;
    private int _writeValue;
    private ProtocolDirection _direction;

    public SpiDirection(XElement elem) : base(elem)
    {
      // Parsed as hexadecimal, so "1F" gives 31. The defaults give 1 for read and 0 for write.
      _readValue = Convert.ToInt32(XPropertyLoader.GetAttribute(elem, "ReadValue", "1"), 16);
      _writeValue = Convert.ToInt32(XPropertyLoader.GetAttribute(elem, "WriteValue", "0"), 16);
    }

    public ProtocolDirection Direction
    {
      get { return _direction; }
      set { _direction = value; }
    }

    public int ReadValue
    {
      get { return _readValue; }
    }

    public int WriteValue
    {
      get { return _writeValue; }
    }

    public override BitVector Value
    {
      // Only Write selects the write value. Any other direction gives the read value, padded into
      // Length bits.
      get { return new BitVector(Length, _direction == ProtocolDirection.Write ? _writeValue : _readValue); }
    }
  }
}
