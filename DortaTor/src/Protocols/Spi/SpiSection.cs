/*
 * Abstract SPI frame section with a bit Length, a Fill flag and a Value that subclasses supply.
 */
using System.Xml.Linq;

namespace DortaTor.Protocols.Spi
{
  public abstract class SpiSection
  {
    private bool _fill;
    private int _length;

    public SpiSection(XElement elem)
    {
      _fill = XPropertyLoader.GetAttribute(elem, "Fill", false);
      // Both attributes are optional: when absent, Fill is false and Length is 1.
      _length = XPropertyLoader.GetAttribute(elem, "Length", 1);

    }

    /// <summary>
    /// Unlike the XML defaults, this constructor sets Fill to true.
    /// </summary>
    internal SpiSection()
    {
      _fill = true;
      _length = 1;
    }


    public bool Fill
    {
      get { return _fill; }
      set { _fill = value; }
    }

    public int Length
    {
      get { return _length; }
      set { _length = value; }
    }

    public abstract BitVector Value { get; }
  }
}
