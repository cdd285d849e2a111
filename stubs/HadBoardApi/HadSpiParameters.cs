// Stand-in for the USB evaluation board API, which can't be had: the SPI interface settings.
namespace HadBoardApi
{
    public struct HadSpiParameters
    {
        public short LongInst;
        public short LsbFirst;
        public short SdoActive;
    }
}
