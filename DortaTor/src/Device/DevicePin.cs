/*
 * Describes one device pin: a fixed name, description and number, a pin type whose flags mark the
 * directions the pin allows, and a current direction that can change. The Direction setter accepts
 * exactly Input or Output, and only when that flag is contained in the pin type. Every accepted
 * assignment raises DirectionChanged, which DevicePort uses to rebuild its output-enable bits.
 */
using System;

namespace DortaTor.Device
{
/// <summary>
/// Provide basic device pin information and observable direction.
/// </summary>
public sealed class DevicePin: IDescriptive
{
    private string _name;
    private string _description;
    private int _number;
    private PinDirection _pinType;
    private PinDirection _direction;

    public DevicePin(
        string name,
        string description,
        int number,
        PinDirection pinType,
        PinDirection direction
    )
    {
        _name = name;
        _description = description;
        _number = number;
        _pinType = pinType;
        // Assigned through the property rather than the field so the initial direction is
        // validated too; _name is set first so that any error message can name the pin.
        Direction = direction;
    }

    public DevicePin(PinDirection pinType, PinDirection direction)
        : this("", "", 0, pinType, direction)
    {
    }

    /// <summary>
    /// Internal, so only code in this assembly, such as DevicePort, can subscribe.
    /// </summary>
    internal event EventHandler DirectionChanged;

    public int Number
    {
        get { return _number; }
    }

    public PinDirection PinType
    {
        get { return _pinType; }
    }

    public PinDirection Direction
    {
        get { return _direction; }

        set
        {
            // Combined values such as Input together with Output, and any other value, are
            // rejected here.
            if (value == PinDirection.Input || value == PinDirection.Output)
            {
                // Bitwise subset test: a pin type that includes both Input and Output accepts
                // either, while a pin type that lacks the requested flag throws below.
                if ((_pinType & value) == value)
                {
                    _direction = value;

                    // Fires even when the new direction equals the old one.
                    if (DirectionChanged != null)
                        DirectionChanged(this, new EventArgs());
                }
                else
                {
                    throw new ArgumentException(
                        String.Format(
                            "Pin \"{0}\" is a {1}-only pin.  " +
                            "It cannot be set to {2}.", _name, _pinType, value
                        )
                    );
                }
            }
            else
            {
                throw new ArgumentException(
                    String.Format(
                        "Pin \"{0}\" cannot be both {1} and {2}.", _name,
                        PinDirection.Input, PinDirection.Output
                    )
                );
            }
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
}
}
