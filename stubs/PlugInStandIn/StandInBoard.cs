// Stand-in for a plug-in board (a device), which can't be had. Its registers and its one 8-pin
// port are kept in memory: a register write is framed with the selected SPI protocol, sent and stored,
// a read gives back what was stored (zeros where nothing was).
using System.Collections.Generic;
using DortaTor;
using DortaTor.Device;
using DortaTor.Hardware;
using DortaTor.Protocols;
using DortaTor.Protocols.Spi;

namespace PlugInStandIn
{
    public class StandInBoard : IPlugInHardware, IRegisterController, IPortController
    {
        private string dId;
        private string dInstance;
        private SpiProtocol dProtocol;
        private List<BitVector> dSentFrames = new List<BitVector>();
        private Dictionary<int, BitVector> dRegs = new Dictionary<int, BitVector>();
        private List<DevicePort> dPorts = new List<DevicePort>();
        private Dictionary<int, ulong> dPortValues = new Dictionary<int, ulong>();

        public StandInBoard(string familyId, int index)
        {
            dId = "Board" + index;
            dInstance = familyId + "." + dId;
            List<DevicePin> pins = new List<DevicePin>();
            for (int i = 0; i < 8; i++)
                pins.Add(new DevicePin("P0." + i, "", i, PinDirection.Output, PinDirection.Output));
            dPorts.Add(new DevicePort("Port0", "", 0, pins, new BitVector(8)));
        }

        public string Name { get { return "Plug-in stand-in " + dId; } }

        public string Description { get { return "In-memory registers and port"; } }

        public WebResource WebPage { get { return null; } }

        public string Id { get { return dId; } }

        public string Instance { get { return dInstance; } }

        /// <summary>
        /// Every frame the register writes sent, in order.
        /// </summary>
        public List<BitVector> SentFrames { get { return dSentFrames; } }

        public List<DevicePort> Ports { get { return dPorts; } }

        public void Initialize(IControllableDevice device)
        {
        }

        public void Select(IControllableDevice device, IProtocol protocol)
        {
            dProtocol = protocol as SpiProtocol;
        }

        public void Write(int address, BitVector data)
        {
            if (dProtocol != null)
                dSentFrames.AddRange(dProtocol.GetWriteSequences(address, data));
            dRegs[address] = data;
        }

        public BitVector Read(int address, int wordLength)
        {
            BitVector stored;
            return new BitVector(wordLength, dRegs.TryGetValue(address, out stored) ? stored.Value : 0UL);
        }

        public void Write(DevicePort port)
        {
            dPortValues[port.PortId] = port.Value.Value;
        }

        /// <summary>
        /// The port takes the value last written to it.
        /// </summary>
        public void Read(DevicePort port)
        {
            ulong value;
            if (dPortValues.TryGetValue(port.PortId, out value))
                port.Value[port.Value.Length - 1, 0] = new BitVector(port.Value.Length, value);
        }
    }
}
