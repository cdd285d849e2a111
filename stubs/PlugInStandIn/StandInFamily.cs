// Stand-in for a plug-in hardware family (a device driver), which can't be had. Refresh finds as
// many boards as the environment variable PLUGIN_BOARD_COUNT says (none when unset, so that the
// SPI program uses the evaluation board unless asked otherwise).
using System;
using System.Xml.Linq;
using DortaTor.Hardware;

namespace PlugInStandIn
{
    public class StandInFamily : HardwareFamilyBase<IPlugInHardware>
    {
        public StandInFamily(XElement elem) : base(elem)
        {
        }

        public override void Refresh()
        {
            int count;
            if (!int.TryParse(Environment.GetEnvironmentVariable("PLUGIN_BOARD_COUNT"), out count))
                count = 0;
            Items.Clear();
            for (int i = 0; i < count; i++)
                Items.Add(new StandInBoard(Id, i));
        }
    }
}
