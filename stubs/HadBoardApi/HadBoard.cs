// Stand-in for the USB evaluation board (a device), which can't be had. Its boards keep their SPI
// registers in memory, one set for each chip select: a write stores the bytes at the address, a
// read returns what was stored (0 where nothing was). FindBoards finds as many boards as the
// environment variable HADBOARD_COUNT says (1 when unset); HADBOARD_SDP=1 makes them SDP boards,
// whose FPGA must be configured with ConfigureFpga before SPI operations.
using System;
using System.Collections.Generic;
using System.IO;
using HadBoardApi.HadBoardExceptions;

namespace HadBoardApi
{
    public class HadBoard
    {
        private static List<HadBoard> dBoards = new List<HadBoard>();
        private static int dBoardIndex = -1;

        private string dName;
        private string dInstanceID;
        private bool dHasSdpInterface;
        private bool dIsFpgaConfigured;
        private bool dSpiInitialized;
        private short dChannel;
        private HadSpiParameters dSpiParameters;
        private short[] dUsbIO = new short[5];
        private byte[] dRawData = new byte[0];
        private Dictionary<int, byte[]> dRegs = new Dictionary<int, byte[]>();

        private HadBoard(int index)
        {
            dName = "Evaluation board " + index;
            dInstanceID = "HAD-" + index;
            dHasSdpInterface = Environment.GetEnvironmentVariable("HADBOARD_SDP") == "1";
        }

        #region Static members

        /// <summary>
        /// The selected board, null when there is none.
        /// </summary>
        public static HadBoard Board
        {
            get { return dBoardIndex >= 0 && dBoardIndex < dBoards.Count ? dBoards[dBoardIndex] : null; }
        }

        public static int BoardCount
        {
            get { return dBoards.Count; }
        }

        public static int BoardIndex
        {
            get { return dBoardIndex; }
        }

        public static IEnumerable<HadBoard> Boards
        {
            get { return dBoards; }
        }

        /// <summary>
        /// Finds the boards that HADBOARD_COUNT says are attached. Boards found before keep their
        /// registers; the first board is selected when none is.
        /// </summary>
        public static void FindBoards()
        {
            int count;
            if (!int.TryParse(Environment.GetEnvironmentVariable("HADBOARD_COUNT"), out count))
                count = 1;
            while (dBoards.Count < count)
                dBoards.Add(new HadBoard(dBoards.Count));
            if (dBoards.Count > count)
                dBoards.RemoveRange(count, dBoards.Count - count);
            if (dBoardIndex >= count || (dBoardIndex < 0 && count > 0))
                dBoardIndex = count > 0 ? 0 : -1;
        }

        /// <summary>
        /// Selects the board with that instance ID; an unknown ID keeps the selection.
        /// </summary>
        public static void SelectBoard(string instanceId)
        {
            int i = dBoards.FindIndex(b => b.dInstanceID == instanceId);
            if (i >= 0)
                dBoardIndex = i;
        }

        public static string GetInstanceID(short index)
        {
            if (index < 0 || index >= dBoards.Count)
                throw new BoardApiException("There is no board " + index + ".");
            return dBoards[index].dInstanceID;
        }

        #endregion

        public string Name
        {
            get { return dName; }
        }

        public string InstanceID
        {
            get { return dInstanceID; }
        }

        public bool HasSdpInterface
        {
            get { return dHasSdpInterface; }
        }

        public bool IsFpgaConfigured
        {
            get { return dIsFpgaConfigured; }
        }

        /// <summary>
        /// The chip select and the settings that SpiInitInterface or SpiInitChannel was last given.
        /// </summary>
        public short Channel
        {
            get { return dChannel; }
        }

        public HadSpiParameters SpiParameters
        {
            get { return dSpiParameters; }
        }

        /// <summary>
        /// The five PIO values that ControlUsbIO was last given.
        /// </summary>
        public short[] UsbIO
        {
            get { return dUsbIO; }
        }

        public string GetFirmwareVersion()
        {
            return "1.0.0";
        }

        public string GetDLLVersion()
        {
            return typeof(HadBoard).Assembly.GetName().Version.ToString();
        }

        public void SpiInitInterface(short channel, HadSpiParameters param)
        {
            SpiInitInterface(channel, param, false, false, false);
        }

        public void SpiInitInterface(short channel, HadSpiParameters param, bool cpol, bool cpha, bool longDelay)
        {
            dChannel = channel;
            dSpiParameters = param;
            dSpiInitialized = true;
        }

        public void SpiInitChannel(HadSpiParameters param)
        {
            dSpiParameters = param;
            dSpiInitialized = true;
        }

        public byte[] SpiRead(short addr, int byteCount)
        {
            byte[] data = new byte[byteCount];
            byte[] stored;
            // Scripts and the window may use the board at the same time.
            lock (dRegs)
            {
                if (dRegs.TryGetValue(_Key(addr), out stored))
                    Array.Copy(stored, data, Math.Min(stored.Length, byteCount));
            }
            return data;
        }

        public void SpiWrite(short addr, byte[] data)
        {
            lock (dRegs)
            {
                dRegs[_Key(addr)] = (byte[])data.Clone();
            }
        }

        public void SpiWriteRaw(byte[] data)
        {
            _CheckReady();
            dRawData = (byte[])data.Clone();
        }

        /// <summary>
        /// Returns count bytes of what the last raw write sent.
        /// </summary>
        public byte[] SpiReadRaw(byte[] prefix, int count)
        {
            _CheckReady();
            byte[] data = new byte[count];
            Array.Copy(dRawData, data, Math.Min(dRawData.Length, count));
            return data;
        }

        public void ControlUsbIO(short usb1, short usb2, short usb3, short usb4, short usb5)
        {
            dUsbIO = new short[] { usb1, usb2, usb3, usb4, usb5 };
        }

        public void ConfigureFpga(string path)
        {
            if (!File.Exists(path))
                throw new BoardApiException("The FPGA file " + path + " was not found.");
            dIsFpgaConfigured = true;
        }

        private int _Key(short addr)
        {
            _CheckReady();
            return (dChannel << 16) | (ushort)addr;
        }

        private void _CheckReady()
        {
            if (!dSpiInitialized)
                throw new SpiInitRequiredException("The SPI interface of " + dName + " must be initialized first.");
            if (dHasSdpInterface && !dIsFpgaConfigured)
                throw new BoardApiException("The FPGA of " + dName + " is not configured.");
        }
    }
}
