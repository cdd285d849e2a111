/*
 * Declares static bindings to the native FIFOInterface.dll, so managed code can query versions and
 * status, drive I/O lines, set up and transfer over SPI, load an FPGA image, pick USB devices and
 * turn error numbers into text. Each method forwards its arguments straight to the named native
 * export, and the class keeps no state of its own.
 */
using System;
using System.Text;

using System.Windows.Forms;

using System.Runtime.InteropServices;


namespace SPISupport
{
    /// <summary>
    /// The library is loaded on the first call to any member, so a missing DLL or export shows up
    /// only then, as DllNotFoundException or EntryPointNotFoundException. StringBuilder arguments
    /// are output buffers, and the caller must give them enough capacity before the call.
    /// </summary>
    public class SPIIntrface
    {
        // Version
        //Check Software Version
        [DllImport("FIFOInterface.dll", EntryPoint = "Version")]
        public static extern Int16 Version_DLL(Int16 index);
        //Check Firmware Version
        [DllImport("FIFOInterface.dll", EntryPoint = "FWVersion")]
        public static extern Int32 Version_FW(Int16 index, StringBuilder str);
        //Check Board Version
        [DllImport("FIFOInterface.dll", EntryPoint = "BoardVersion")]
        public static extern Int32 Version_Board(StringBuilder str);

        // UTIL
        [DllImport("FIFOInterface.dll", EntryPoint = "GetStatus")]
        public static extern Int32 Control_GetStatus(ref byte flags);
        /// <summary>
        /// Both Control_USB_IO overloads share one managed name but bind to different exports: four
        /// arguments select ControlABCD, and five select ControlUSB_IO.
        /// </summary>
        [DllImport("FIFOInterface.dll", EntryPoint = "ControlABCD")]
        public static extern Int32 Control_USB_IO(Int16 A, Int16 B, Int16 C, Int16 D);
        [DllImport("FIFOInterface.dll", EntryPoint = "ControlUSB_IO")]
        public static extern Int32 Control_USB_IO(Int16 usb1, Int16 usb2, Int16 usb3, Int16 usb4, Int16 usb5);

        // SPI
        [DllImport("FIFOInterface.dll", EntryPoint = "SPI_InitFW")]
        public static extern Int32 SPI_InitFW(Int16 channel, ref SPIParameters param);
        /// <summary>
        /// SPIParameters is passed by reference, so the native code receives a pointer to the
        /// caller's struct.
        /// </summary>
        [DllImport("FIFOInterface.dll", EntryPoint = "SPI_InitChannel")]
        public static extern Int32 SPI_InitChannel(ref SPIParameters param);
        /// <summary>
        /// Passing ref to the first element of a byte array hands the native side a pointer to the
        /// whole array, which must hold at least length bytes.
        /// </summary>
        [DllImport("FIFOInterface.dll", EntryPoint = "SPI_Read")]
        public static extern Int32 SPI_Read(Int16 address, ref byte data, Int32 length);
        [DllImport("FIFOInterface.dll", EntryPoint = "SPI_Write")]
        public static extern Int32 SPI_Write(Int16 address, ref byte data, Int32 length);

        // FPGA Configure
        [DllImport("FIFOInterface.dll", EntryPoint = "FPGAConfigure")]
        public static extern Int32 FPGA_Configure(StringBuilder RBFfilename);

        // Device
        //Find USB devices (HAD Board)
        [DllImport("FIFOInterface.dll", EntryPoint = "FindDevices")]
        public static extern Int16 Device_Find();
        //Get the number of USB devices (HAD Board)
        [DllImport("FIFOInterface.dll", EntryPoint = "GetDeviceCount")]
        public static extern Int16 Device_GetCount();
        //Get USB device name by index
        [DllImport("FIFOInterface.dll", EntryPoint = "GetDeviceNameOf")]
        public static extern void Device_GetNameOf(Int16 index, StringBuilder name);
        //Get USB device name
        [DllImport("FIFOInterface.dll", EntryPoint = "GetDeviceName")]
        public static extern void Device_GetName(StringBuilder name);
        //Set USB device name
        [DllImport("FIFOInterface.dll", EntryPoint = "SetDeviceName")]
        public static extern Int16 Device_SetName(StringBuilder name);
        //Get USB device index
        [DllImport("FIFOInterface.dll", EntryPoint = "GetDeviceIndex")]
        public static extern Int16 Device_GetIndex();

        //Error
        [DllImport("FIFOInterface.dll", EntryPoint = "GetErrorMessage")]
        public static extern void Error_GetMessage(Int32 errNum, StringBuilder str);
    }
}
