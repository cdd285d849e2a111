/*
 * Groups an ordered list of pins with a BitVector value of the same length, and keeps an
 * output-enable vector in which bit i is set when pin i's direction is Output. The constructor
 * subscribes to each pin's DirectionChanged event, so any direction change rebuilds that vector.
 * Sections created from the port name a bit range and read and write the port's own value through
 * it.
 */
using System;
using System.Collections.Generic;

namespace DortaTor.Device
{
/// <summary>
/// Provides an observable collection of device pins.
/// </summary>
public sealed class DevicePort: IDescriptive
{
    private string _name;                   // overrides IDescriptive
    private string _description;            // overrides IDescriptive
    private int _portId;
    private List<DevicePin> _pins;
    private BitVector _value;
    private BitVector _oe;

    public DevicePort(
        string name,
        string description,
        int portId,
        List<DevicePin> pins,
        BitVector value
    )
    {
        // If the lengths differ, the constructor throws before setting any field or subscribing to
        // any pin.
        if (pins.Count == value.Length)
        {
            _name = name;
            _description = description;
            _portId = portId;
            _pins = pins;
            _value = value;
            // Must run after _pins and _value are assigned, since it reads both.
            _SetOutputEnable();
    
            foreach (DevicePin pin in _pins)
            {
                // From here on, each pin's event holds a reference back to this port.
                pin.DirectionChanged += _Pin_DirectionChanged;
            }
        }
        else
        {
            throw new ArgumentException(
                "Device port pin count must equal value length.");
        }
    }

    public int PortId
    {
        get { return _portId; }
    }

    public List<DevicePin> Pins
    {
        get { return _pins; }
    }

    public BitVector Value
    {
        get { return _value; }
    }

    public BitVector OutputEnable
    {
        get { return _oe; }
    }

    public DevicePort.Section CreateSection(int high, int low)
    {
        // The section refers to this port rather than to a copy, so its Value always reads and
        // writes the live port value.
        return new DevicePort.Section(this, new BitVector.Section(high, low));
    }

    private void _Pin_DirectionChanged(object sender, EventArgs e)
    {
        _SetOutputEnable();
    }

    private void _SetOutputEnable()
    {
        // A fresh vector replaces the old one, so a vector obtained earlier from OutputEnable does
        // not see later direction changes.
        _oe = new BitVector(_value.Length);

        for (int i = 0; i < _pins.Count; i++)
        {
            // For example, pins with directions Output, Input, Output give bits 0 and 2 set and
            // bit 1 clear.
            _oe[i] = _pins[i].Direction == PinDirection.Output;
        }
    }

    public string Name
    {
        get { return _name; }
    }

    public string Description
    {
        get { return _description; }
    }

    public class Section
    {
        private DevicePort _port;
        private BitVector.Section _valueSection;

        internal Section(DevicePort port, BitVector.Section valueSection)
        {
            _port = port;
            _valueSection = valueSection;
        }

        public DevicePort Port
        {
            get { return _port; }
        }

        public BitVector.Section ValueSection
        {
            get { return _valueSection; }
        }

        public BitVector Value
        {
            // The port value is indexed on every read, so the result reflects the value at that
            // moment.
            get { return _port._value[_valueSection]; }

            // The write goes straight into the port's value, so other sections that overlap this
            // range see the change.
            set { _port._value[_valueSection] = value; }
        }
    }
}
}
