/*
 * Builds a device description either from XML (an element, a reader, or a document loaded from a
 * URI) or directly from a name, description and web resource. Every XML constructor funnels into
 * _Load, which reads the Name and Description attributes and turns each PinFunction child of a
 * PinFunctions element into a PinFunction. The parameterless constructor loads a minimal element
 * named "Default" that has no pins. After any constructor returns normally, the pin-function list
 * exists, possibly empty, and Identifier starts as null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using DortaTor.Protocols;

namespace DortaTor.Device
{
/// <summary>
/// Represents an evaluation board or other physical entity that can be
/// controlled in some way.
/// </summary>
public class ControllableDevice: IControllableDevice
{
    private string _name;               // overrides IDescriptive
    private string _description;        // overrides IDescriptive
    private WebResource _webpage;       // overrides IWebPageProvider
    private object _identifier;         // implements IControllableDevice
    private List<PinFunction> _pinFunctions;

    public ControllableDevice()
        : this(XElement.Parse("<Device Name=\"Default\"/>"))
    {
    }

    public ControllableDevice(XElement elem)
    {
        _Load(elem);
    }

    public ControllableDevice(XmlReader reader)
    {
        // XNode.ReadFrom consumes the node at the reader's current position; if that node is not
        // an element, the cast yields null and that null is passed to _Load.
        _Load(XNode.ReadFrom(reader) as XElement);
    }

    public ControllableDevice(string uri)
    {
        XDocument xdoc = XDocument.Load(uri);
        // XDocument.Element only matches the root element, so a document whose root has any other
        // name falls through to the exception below.
        XElement xdev = xdoc.Element("Device");

        if (xdev != null)
        {
            _Load(xdev);
        }
        else
        {
            throw new ArgumentException(
                "XML document must provide a \"Device\" element.");
        }
    }

    public ControllableDevice(string name, string description,
        WebResource webpage)
    {
        _name = name;
        _description = description;
        _webpage = webpage;
        _identifier = null;

        // An empty list keeps PinFunctions non-null for devices built without XML.
        _pinFunctions = new List<PinFunction>();
    }

    private void _Load(XElement elem)
    {
        // The third argument is the fallback used when the attribute is absent.
        _name = XPropertyLoader.GetAttribute(elem, "Name", "");
        _description = XPropertyLoader.GetAttribute(elem, "Description", "");
        // Devices loaded from XML never get a web resource, so WebPage stays null for them.
        _webpage = null;
        _identifier = null;

        XElement pins = elem.Element("PinFunctions");

        if (pins != null)
        {
            // One PinFunction per PinFunction child, in document order; a child without an Id
            // makes the PinFunction constructor throw, which aborts the whole load.
            _pinFunctions = new List<PinFunction>(
                from pfElem in pins.Elements("PinFunction")
                select new PinFunction(pfElem)
            );
        }
        else
        {
            _pinFunctions = new List<PinFunction>();
        }
    }

    /// <summary>
    /// The identifier used to distinguish the device when multiple devices
    /// of the same type are connected to the system.
    /// </summary>
    public object Identifier
    {
        get { return _identifier; }

        // Identifier is the only property that can change after construction.
        set { _identifier = value; }
    }

    public List<IProtocol> ControlProtocols
    {
        get { return null; }
    }

    public List<PinFunction> PinFunctions
    {
        get { return _pinFunctions; }
    }

    public string Name
    {
        get { return _name; }
    }

    public string Description
    {
        get { return _description; }
    }

    public WebResource WebPage
    {
        get { return _webpage; }
    }
}
}
