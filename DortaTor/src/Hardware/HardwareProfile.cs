using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

using DortaTor.Device;

namespace DortaTor.Hardware
{
    /// <summary>
    /// This class identifies a collection of devices that are deployed on one hardware working together under one usage scenario. 
    /// Hardware profile is usually used at the time plugin hardware is required to communicate with a series of devices.
    /// </summary>
    public class HardwareProfile : IDescriptive
    {
        /// <summary>
        /// Profile name
        /// </summary>
        private string _name;
        /// <summary>
        /// Profile description
        /// </summary>
        private string _description;
        /// <summary>
        /// Collection of devices used by this profile
        /// </summary>
        private List<IDevice> _devices;
        /// <summary>
        /// Plug-in mapper that helps to configure cross platform plug-in 
        /// hardware and the devices using this hardware
        /// </summary>
        private IPlugInHardware _plugInHardware;
        /// <summary>
        /// Stays null when the XML has no PlugInMapper element. In that case setting PlugInHardware
        /// only stores the value and maps nothing.
        /// </summary>
        private PlugInMapper _plugInMapper;

        /// <summary>
        /// Initialize a new instance of HardwareProfile with default settings.
        /// </summary>
        public HardwareProfile()
            : this(XElement.Parse("<HardwareProfile Name=\"Default\"/>"))
        { }

        /// <summary>
        /// Construct a hardware profile from XML element.
        /// </summary>
        /// <param name="elem">XML element</param>
        public HardwareProfile(XElement elem)
        {
            _Load(elem);
        }

        /// <summary>
        /// Construct a hardware profile from XML reader.
        /// </summary>
        /// <param name="reader">XML reader</param>
        public HardwareProfile(XmlReader reader)
        {
            // XNode.ReadFrom consumes the node the reader is positioned on. If that node is not an
            // element, the cast gives null.
            _Load(XNode.ReadFrom(reader) as XElement);
        }

        /// <summary>
        /// Construct a hardware profile from a URI pointing to an XML file.
        /// </summary>
        /// <param name="uri">XML file URI</param>
        public HardwareProfile(string uri)
        {
            XDocument xDoc = XDocument.Load(uri);
            // Only a root element named HardwareProfile is accepted; a deeper one is not searched
            // for.
            if (xDoc.Element("HardwareProfile") != null)
            {
                _Load(xDoc.Element("HardwareProfile"));
            }
            else
            {
                throw new ArgumentException(
                        "XML document must provide a \"HardwareProfile\" element."
                    );
            }
        }

        /// <summary>
        /// Collection of devices
        /// </summary>
        public List<IDevice> Devices { get { return _devices; } }

        /// <summary>
        /// Gets/sets the plug-in hardware to be used for communication
        /// </summary>
        public IPlugInHardware PlugInHardware
        {
            get { return _plugInHardware; }
            // Order matters: devices are unmapped from the old hardware before the field is
            // replaced, then mapped to the new one. Mapping happens only when the mapper's
            // HardwareId matches the hardware's Id, so a non-matching or null value leaves every
            // device unmapped.
            set 
            {
                // unmap the plug in hardware from all registered devices
                if (_plugInHardware != null && _plugInMapper != null)
                    if (_plugInMapper.HardwareId.Equals(_plugInHardware.Id))
                        foreach (var d in _devices)
                            _plugInMapper.UnMap(d);

                _plugInHardware = value;

                // map the plug in hardware to all registered devices
                if (_plugInHardware != null && _plugInMapper != null)
                    if (_plugInMapper.HardwareId.Equals(_plugInHardware.Id))
                        foreach (var d in _devices)
                            _plugInMapper.Map(d, _plugInHardware);

            }
        }

        public bool ContainsDevice(string name)
        {
            // Returns false when no device has been added.
            return _devices.Where<IDevice>(d => d.Name.Equals(name)).Any();
        }

        #region Private helper methods

        /// <summary>
        /// Load all required data from XML object 
        /// </summary>
        /// <param name="elem">XML element</param>
        private void _Load(XElement elem)
        {
            // Reloading drops the hardware reference without unmapping devices. The device list
            // always starts empty, because nothing in the XML is read into it here.
            _plugInHardware = null;
            _devices = new List<IDevice>();

            // Missing attributes fall back to empty strings.
            _name = XPropertyLoader.GetAttribute(elem, "Name", "");
            _description = XPropertyLoader.GetAttribute(elem, "Description", "");

            // plug-in mapper
            XElement plugInMapper = elem.Element("PlugInMapper");
            if (plugInMapper != null)
                _plugInMapper = new PlugInMapper(plugInMapper);
            else
                _plugInMapper = null;
        }

        #endregion

        #region IDescriptive Members

        public string Name { get { return _name; } }

        public string Description { get { return _description; } }

        #endregion
    }
}
