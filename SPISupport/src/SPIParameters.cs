using System;
using System.Runtime.InteropServices;

namespace SPISupport
{
    /// <summary>
    /// The SPI interface settings, laid out as the firmware interface takes them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SPIParameters
    {
        public Int16 LongInst;
        public Int16 LSBFirst;
        public Int16 SDOActive;
    }
}
