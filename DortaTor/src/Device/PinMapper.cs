using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;

namespace DortaTor.Device
{
    /// <summary>
    /// Maps device port pins to function pins. Performed at runtime.
    /// </summary>
    public sealed class PinMapper
    {
        private List<_PinFunctionMap> _pinMaps;

        /// <summary>
        /// Initializes a new instance of the <see cref="PinMapper"/> class.
        /// </summary>
        /// <param name="elem">The XML element.</param>
        public PinMapper(XElement elem)
        {
            // Only direct "Map" children without a namespace are read.
            _pinMaps = new List<_PinFunctionMap>((from mapElem in elem.Elements("Map") select new _PinFunctionMap(mapElem)));
        }

        /// <summary>
        /// Maps physical pins to pin functions.
        /// </summary>
        /// <param name="pinFunctions">The pin functions.</param>
        /// <param name="portController">The port controller that can be used to acces physical ports from the maps</param>
        public void Map(List<PinFunction> pinFunctions, IPortController portController)
        {
            // For each map, only the first function with a matching Id is mapped, and then only to
            // the first port with a matching PortId.
            foreach (_PinFunctionMap m in _pinMaps)
            {
                foreach (PinFunction f in pinFunctions)
                {
                    if (m.FunctionId.Equals(f.Id))
                    {
                        foreach (DevicePort p in portController.Ports)
                        {
                            if (m.PortId == p.PortId)
                            {
                                // Functions with no map, and maps whose port is not found, are
                                // left untouched without any error.
                                f.Map(p, m.Section);
                                break;
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Unmaps physical pins from pin functions.
        /// </summary>
        /// <param name="pinFunctions">The pin functions.</param>
        public void UnMap(List<PinFunction> pinFunctions)
        {
            foreach (PinFunction f in pinFunctions)
            {
                f.Unmap();
            }
        }

        /// <summary>
        /// Contains map information between port pins and function pins.
        /// </summary>
        private class _PinFunctionMap
        {
            public string FunctionId;
            public int PortId;
            public BitVector.Section Section;

            /// <summary>
            /// Initializes a new instance of the <see cref="_PinFunctionMap"/> class.
            /// </summary>
            /// <param name="elem">The XML element.</param>
            public _PinFunctionMap(XElement elem)
            {
                // A missing FunctionId becomes an empty string and a missing PortId becomes 0.
                FunctionId = XPropertyLoader.GetAttribute(elem, "FunctionId", "");
                PortId = XPropertyLoader.GetAttribute(elem, "PortId", 0);
                Section = BitVector.CreateSection(elem);
            }
        }
    }
}
