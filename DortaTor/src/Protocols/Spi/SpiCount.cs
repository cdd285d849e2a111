using System;
using System.Xml.Linq;

namespace DortaTor.Protocols.Spi
{
/// <summary>
/// Defines a section within a communication channel used for communicating
/// count or limit information.
/// </summary>
public class SpiCount: SpiSection
{
    private int _offset;
    private int _minimum;
    private int _maximum;
    private int _count;

    /// <summary>
    /// Initializes the <see cref="SpiCount" /> object.
    /// </summary>
    /// <param name="elem">
    /// The XML element defining the characteristics of the count.
    /// </param>
    public SpiCount(XElement elem)
        : base(elem)
    {
        // Default range is 0 to Int32.MaxValue, and the default offset is -1.
        _minimum = XPropertyLoader.GetAttribute(elem, "Minimum", 0);
        _maximum = XPropertyLoader.GetAttribute(elem, "Maximum", Int32.MaxValue);
        _offset = XPropertyLoader.GetAttribute(elem, "Offset", -1);
        // The count starts at the minimum, so it begins inside the range.
        _count = _minimum;
    }

    /// <summary>
    /// Gets or sets the value of the SPI section in base ten.
    /// </summary>
    /// <value>The value of the SPI section in base ten.</value>
    public int Count
    {
        get { return _count; }

        // Clamps the count. With Minimum 1 and Maximum 16, setting 20 gives 16 and setting 0 gives
        // 1. If Minimum exceeds Maximum, the result is always Minimum.
        set { _count = Math.Max(Math.Min(value, _maximum), _minimum); }
    }

    /// <summary>
    /// Gets the value offset.
    /// </summary>
    /// <value>The offset added to the <see cref="Count" />.</value>
    public int Offset
    {
        get { return _offset; }
    }

    /// <summary>
    /// Gets the value of the lowest count.
    /// </summary>
    /// <value>The value of the lowest count.</value>
    /// <seealso cref="Maximum" />
    public int Minimum
    {
        get { return _minimum; }
    }

    /// <summary>
    /// Gets the value of the highest count.
    /// </summary>
    /// <value>The value of the highest count.</value>
    /// <seealso cref="Minimum" />
    public int Maximum
    {
        get { return _maximum; }
    }

    /// <summary>
    /// Gets the SPI <c>SCL:CS</c> section value.
    /// </summary>
    /// <value>The SPI <c>SCL:CS</c> section value.</value>
    public override BitVector Value
    {
        // The encoded value is count plus offset. With the default offset, count 1 encodes as 0. A
        // sum beyond Int32.MaxValue wraps in unchecked arithmetic.
        get { return new BitVector(Length, _count + _offset); }
    }
}
}
