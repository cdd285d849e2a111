/*
 * Describes a named function that occupies Length bits. It is loaded from an XML element, which
 * must carry a non-empty Id. A PinFunction starts unmapped; Map binds it to a DevicePort and a
 * BitVector.Section of equal length, after which Value reads and writes that slice of the port
 * value, and Unmap removes the binding. While unmapped, reading Value returns a new BitVector of
 * Length bits, and assignments to Value are discarded.
 */
using System;
using System.Xml.Linq;

namespace DortaTor.Device
{
/// <summary>
/// A collection of physical device pins providing a specific function
/// represented by a <see cref="BitVector"/> value.
/// </summary>
/// <remarks>The <see cref="BitVector"/> value is reversed in the sense that
/// the least significant bit of the <see cref="PinFunction.Value"/> is mapped
/// to the most significant device pin.</remarks>
public sealed class PinFunction: IDescriptive
{
    private string _name;
    private string _description;
    private string _id;
    private int _length;
    private DevicePort _port;
    private BitVector.Section _section;   

    public PinFunction(XElement elem)
    {
        _id = XPropertyLoader.GetAttribute(elem, "Id", "");

        // A missing or empty Id throws, so every loaded function has an Id.
        if (_id != "")
        {
            // The Id doubles as the display name when no Name attribute is given.
            _name = XPropertyLoader.GetAttribute(elem, "Name", _id);
            _description = XPropertyLoader.GetAttribute(elem, "Description", "");
            // Without a Length attribute, the function occupies a single bit.
            _length = XPropertyLoader.GetAttribute(elem, "Length", 1);
            _port = null;
            _section = null;
        }
        else
        {
            throw new ArgumentException(
                "PinFunction must have a unique \"Id\" attribute.");
        }
    }

    public int Length
    {
        get { return _length; }
    }

    public string Id
    {
        get { return _id; }
    }

    public bool IsMapped
    {
        // Mapping is judged by the port alone; Map and Unmap always set the port and the section
        // together.
        get { return _port != null; }
    }

    public DevicePort Port
    {
        get { return _port; }
    }

    public BitVector.Section Section
    {
        get { return _section; }
    }

    public BitVector Value
    {
        get
        {
            if (_port != null)
            {
                return _port.Value[_section];
            }
            else
            {
                // A new vector is built on each read, so changes made to it are not stored
                // anywhere.
                return new BitVector(_length);
            }
        }

        set
        {
            // When unmapped, the assigned value is dropped without an error.
            if (_port != null)
            {
                _port.Value[_section] = value;
            }
        }
    }

    internal void Map(DevicePort port, BitVector.Section section)
    {
        // For example, a function of Length 4 needs a section of length 4; any other length throws
        // and leaves the previous mapping in place.
        if (section.Length == _length)
        {
            _port = port;
            _section = section;
        }
        else
        {
            throw new ArgumentException("PinFunction length must match " +
                "BitVector.Section length.");
        }
    }

    internal void Unmap()
    {
        _port = null;
        _section = null;
    }

    public string Name
    {
        get { return _name; }
    }

    public string Description
    {
        get { return _description; }
    }
}
}
