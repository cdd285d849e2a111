namespace SPISupport {
  using System;
  using System.Windows.Forms;
  using System.IO;
  using System.Drawing;
  using System.Collections.Generic;
  using DortaTor;
  using DortaTor.Hardware;
  using HadBoardApi;
  using HadBoardApi.HadBoardExceptions;
  using ADI.Scripting;
  public partial class cControl : IScriptable {
    #region PPORT Delcarations
    private cCtrlr dCtrlr; // controller class object

    //Declare Variables
    public static bool IsLoadFromCalFile = false;
    /// <summary>
    /// These are the port base addresses; the constructor uses only LPT1.
    /// </summary>
    const uint LPT1 = 888;
    const uint LPT2 = 632;
    const uint LPT3 = 956;
    uint PrnPort;
    uint PrnStatus;
    uint PrnCtrl;
    byte PresentCode;
    #endregion

    #region VisualCfgEd reflection enum members.
    private int CTRL_NAME;
    private int CTRL_TYPE;
    private int CTRL_REG_ADDR;
    private int CTRL_NOT_COMPLETED;
    #endregion


    /// <summary>
    /// Holds the exception message;
    /// </summary>
    public string ExceptionMessage { get; set; }
    /// <summary>
    /// Holds if the alert telling the user to program board had be shown.
    /// </summary>
    bool hadSdpBoardProgramRequiredAlert;

    private string _description = "";
    private string _name = "Control";
    private byte[] rawData = new byte[2];
    private string lastFileOpenDirectory = "";


    public cControl(cCtrlr owner) {
      dCtrlr = owner;
      PrnPort = LPT1;
      // The status and control registers sit at the base address plus 1 and plus 2. With LPT1
      // (888), these are 889 and 890.
      PrnStatus = PrnPort + 1;
      PrnCtrl = PrnPort + 2;
      ExceptionMessage = "";
      // Calibration runs in the constructor so that every Delay call made by the parallel-port
      // transfers already uses the calibrated loop count.
      CalDelay();
      hadSdpBoardProgramRequiredAlert = false;
      SelectedBoardInstanceID = null;
      TrackedControls = new List<Control>();
      HighlightColor = Color.Yellow;
    }

    /// <summary>
    /// The number of controller devices found.
    /// </summary>
    public short NumberOfDevices { get; private set; }

    /// <summary>
    /// The board instance id that is selected.
    /// </summary>
    public string SelectedBoardInstanceID { get; private set; }

    /// <summary>
    /// The invalid USB device message.
    /// </summary>
    public string InvalidBoardMessage {
      get { return "No valid USB devices connected."; }
    }

    /// <summary>
    /// Get or sets the highlight color.
    /// </summary>
    public Color HighlightColor { get; set; }

    /// <summary>
    /// Returns the list of tracked controls.
    /// </summary>
    public List<Control> TrackedControls { get; set; }

    /// <summary>
    /// Gets or sets the scripting description.
    /// </summary>
    public string Description {
      get { return _description; }
      set { _description = value; }
    }

    /// <summary>
    /// Gets or sets the scripting name.
    /// </summary>
    public string Name {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// Initializes all values from enums in the VisualConfigurationEditor loaded types. 
    /// </summary>
    public void InitializeReflectionEnums() {
      CTRL_NAME = VisualCfgEdReflection.Instance.GetVisualCfgEdEnumValue("VisualCfgEd.SearchMode", "CTRL_NAME");
      CTRL_TYPE = VisualCfgEdReflection.Instance.GetVisualCfgEdEnumValue("VisualCfgEd.SearchMode", "CTRL_TYPE");
      CTRL_REG_ADDR = VisualCfgEdReflection.Instance.GetVisualCfgEdEnumValue("VisualCfgEd.SearchMode", "CTRL_REG_ADDR");
      CTRL_NOT_COMPLETED = VisualCfgEdReflection.Instance.GetVisualCfgEdEnumValue("VisualCfgEd.SearchMode", "CTRL_NOT_COMPLETED");
    }

    /// <summary>
    /// Busy-waits on the calling thread for roughly this many 100 ns units. It never yields, so
    /// long settling delays block the UI.
    /// </summary>
    public void Delay(ulong hundredsofnanosecs) {
      for (ulong i = 0; i < hundredsofnanosecs; i++) {
        for (ulong j = 0; j < dDelayElement; j++) {

        }
      }
    }

    public void CalDelay() {
      long TempTime; //for PCs
      long NextTime;
      long timeDelay;

      TempTime = System.DateTime.Now.Ticks; //for PCs

      for (ulong j = 0; j < dDelayElement; j++) {

      }

      NextTime = System.DateTime.Now.Ticks; //for PCs

      timeDelay = NextTime - TempTime; //for PCs
      if (timeDelay < 1) {
        timeDelay = 1;
      }

      // Scales the loop count so that one Delay unit takes about one clock tick (100 ns). For
      // example, if 10,000,000 empty iterations took 50,000 ticks, dDelayElement becomes 200
      // iterations per tick.
      dDelayElement = (ulong)((double)dDelayElement / (double)timeDelay);
    }
    /// <summary>
    /// Field initializers run before the constructor body, so CalDelay always times this starting
    /// count of 10,000,000 and then replaces it with the calibrated value.
    /// </summary>
    private ulong dDelayElement = 10000000; //the initial cycle count does not necessarily produce 1 sec for the Delay

    /// <summary>
    /// Initializes the hardware interface controller plugin
    /// </summary>
    public void InitHdwInterfaceCtrlr() {
      // Will fire off Hardware Found event
      dCtrlr.Cfg.PluginMgr.Refresh();

      //Get first Hardware Plugin found.
      foreach (IHardwareFamily<IPlugInHardware> family in dCtrlr.Cfg.PluginMgr.Families) {
        // Each family with items overwrites the previous choice, so the first item of the last
        // non-empty family becomes the plugin.
        if (family.Items.Count > 0) {
          IPlugInHardware itm = family.Items[0];
          dCtrlr.Cfg.PlugInHardware = itm;
        }
      }

      // The warning appears only when neither suppression flag is set.
      if (dCtrlr.Cfg.RegisterController == null) {
        if ((!dCtrlr.Cfg.EnStartupHdwErrorMsgSuppression) &&
            (!dCtrlr.Cfg.EnRegisterControllerErrorMsgSuppression)) {
          MessageBox.Show("The RegisterController was not set to an instance.", "Hardware Interface Warning!");
        }
      }
    }

    public void InitPPort() {
      // The idle code is the baseline that every transfer ORs chip select onto and returns to when
      // it ends.
      PresentCode = dCtrlr.Cfg.PPortItems.CIdle;  //Bring port Pins are in their idle state
    }

    public string GetBoardVersion() {
      // With no board present, the cached version from the configuration is returned unchanged.
      if (HadBoard.BoardCount > 0) {
        dCtrlr.Cfg.BoardVersion = HadBoard.Board.GetFirmwareVersion();
      }
      return (dCtrlr.Cfg.BoardVersion);
    }

    public short SetDeviceName(string usbdevname) {
      // The returned index is whatever HadBoard reports after selection; this code does no
      // separate check for an unknown name.
      HadBoard.SelectBoard(usbdevname);
      return (short)HadBoard.BoardIndex;
    }

    public string GetDeviceName() {
      if (HadBoard.BoardCount > 0) {
        return HadBoard.Board.Name;
      }
      return "Not found";
    }

    public string GetDeviceNameOf(short index) {
      if (HadBoard.BoardCount > 0) {
        return HadBoard.GetInstanceID(index);
      }
      return "Not found";
    }

    public string GetInstanceID() {
      if (HadBoard.BoardCount > 0) {
        return HadBoard.Board.InstanceID;
      }
      return "Not found";
    }

    public string FWVersion() {
      if (HadBoard.BoardCount > 0) {
        return HadBoard.Board.GetFirmwareVersion();
      }
      return "Not found";

    }

    public string Version() {
      if (HadBoard.BoardCount > 0) {
        return HadBoard.Board.GetDLLVersion();
      }
      return "Not found";
    }

    /// <summary>
    /// Runs the cal comparator one time.
    /// </summary>
    [ScriptableAttribute(Description = "Runs the cal comparator one time.")]
    public void RunCalComparator(string outputfilename, int compmode) {
      // A script's call runs on the window's thread: the dialog is a window.
      if (dCtrlr.MW.InvokeRequired) {
        dCtrlr.MW.Invoke(new Action<string, int>(RunCalComparator), outputfilename, compmode);
        return;
      }
      // Constructing the dialog is the whole call; the instance is not kept.
      cCalDiffDlg cal = new cCalDiffDlg(dCtrlr, outputfilename, compmode);
    }

    /// <summary>
    /// Simply reads data from a register.
    /// </summary>
    [ScriptableAttribute(Description = "Simply reads data from a register.")]
    public byte[] SPIRead(ulong addr, int regword_len) {
      // Rounds up to whole bytes, so 12 bits give 2 bytes and 8 bits give 1 byte. The buffer stays
      // zeroed whenever no path below fills it.
      int byte_len = (int)Math.Ceiling((double)regword_len / 8);
      byte[] readback_data = new byte[byte_len];
      if (dCtrlr.Cfg.EnPPortInterface) {
        readback_data = SPIPPortRead(addr, byte_len);
      }
      if (dCtrlr.Cfg.ForceHdwTranslation) {
        if (dCtrlr.Cfg.RegisterController != null) {
          try {
            // Any failure from the plugin controller is discarded here, and the zeroed buffer is
            // returned.
            readback_data = dCtrlr.Cfg.RegisterController.Read((int)addr, regword_len).ToBytes();
          }
          catch (Exception) {
          }
        }
      }
      else {
        try {
          AssertHADSdpBoardFPGAProgrammed();
          if (!dCtrlr.Cfg.EnableRawReadWrite) {
            if (HadBoard.Board != null) {
              readback_data = HadBoard.Board.SpiRead((short)addr, byte_len);
            }
          }
          else {
            // Don't play if SPI access registers.
            if ((addr != 4) && (addr != 5)) {

              byte[] tempdata;
              int numberofRawBytes = 3;
              // Raw mode writes the fixed pair { 0x00, 0x01 } before every raw read. rawData is
              // replaced here, so a later raw write starts from this array.
              rawData = new byte[] { 0x00, 0x01 };
              if (HadBoard.Board != null) {
                HadBoard.Board.SpiWriteRaw(rawData);
              }
              tempdata = HadBoard.Board.SpiReadRaw(new byte[] { /*No Reg Addr needed*/ }, numberofRawBytes);

              // Rebuilds one byte from the 3-byte raw response. Bit 7 of tempdata[0] becomes bit
              // 0, and tempdata[1] is shifted up by one. For example, 0x80 and 0x21 give 0x43.
              byte tempByte = (byte)((tempdata[1] << 1) | ((tempdata[0] >> 7) & 0x01));
              rawData[0] = tempByte;
              // Only the first byte of the result is filled in raw mode; any further bytes stay
              // zero.
              Array.Copy(rawData, 0, readback_data, 0, 1);
            }
          }
        }
        catch (BoardConnectionException e) {
          MessageBox.Show(e.Message);
        }
        catch (SpiInitRequiredException e) {
          MessageBox.Show(e.Message);
        }
        catch (BoardApiException e) {
          MessageBox.Show(e.Message);
        }
        catch (NullReferenceException e) {
          // While no board is found, FindDevices turns this suppression on, so reads with no board
          // do not raise a message box each time.
          if (!dCtrlr.Cfg.SuppressNullReferenceException) {
            MessageBox.Show(e.Message);
          }
        }
        catch (Exception e) {
          string temp = " , " + e.Message + " Registers are not read correctly";
          ExceptionMessage = temp;
          if (!ExceptionMessage.Contains(temp)) {
            ExceptionMessage += temp;
          }
          dCtrlr.MW.WriteToStatusBar(ExceptionMessage, false);
        }
      }
      return readback_data;
    }

    /// <summary>
    /// Reads the device cal.
    /// </summary>
    [ScriptableAttribute(Description = "Reads the device cal.")]
    public void ReadDeviceCalWrapper(string filename) {
      // A script's call runs on the window's thread, which shows the cal's errors.
      if (dCtrlr.MW.InvokeRequired) {
        dCtrlr.MW.Invoke(new Action<string>(ReadDeviceCalWrapper), filename);
        return;
      }
      // The file name must be stored in the configuration before ReadDeviceCal runs.
      dCtrlr.Cfg.CalFilename = filename;
      dCtrlr.Files.ReadDeviceCal();
    }

    /// <summary>
    /// Saves the device cal.
    /// </summary>
    [ScriptableAttribute(Description = "Saves the device cal.")]
    public void SaveDeviceCalWrapper(string filename) {
      dCtrlr.Files.SaveDeviceCal(filename);
    }

    /// <summary>
    /// Simply writes data to a register.
    /// </summary>
    [ScriptableAttribute(Description = "Simply writes data to a register.")]
    public void SPIWrite(ulong addr, byte[] data, int regword_len) {
      // Rounds down, unlike SPIRead, so 12 bits give 1 byte here. This count only affects the
      // parallel-port path.
      int byte_len = (regword_len / 8);
      if (dCtrlr.Cfg.EnPPortInterface) {
        SPIPPortWrite((short)addr, data, (byte_len));
        return;
      }
      if (dCtrlr.Cfg.ForceHdwTranslation) {
        if (dCtrlr.Cfg.RegisterController != null) {
          try {
            // Any failure from the plugin controller is discarded here, so the write silently does
            // nothing.
            dCtrlr.Cfg.RegisterController.Write((int)addr, new BitVector(regword_len, data));
          }
          catch (Exception) {
          }
        }
      }
      else {
        try {
          AssertHADSdpBoardFPGAProgrammed();
          if (!dCtrlr.Cfg.EnableRawReadWrite) {
            if (HadBoard.Board != null) {
              HadBoard.Board.SpiWrite((short)addr, data);
            }
          }
          else {
            // Don't play if SPI access registers AND SPORT_CONFIG
            if ((addr != 4) && (addr != 5) && (addr != 0xFF)) {
              /* MODE == "Write LSB 0" is default mode for this method, so no bit twiddling
                present or necessary... */
              rawData[1] = 0;
              // Raw mode sends only the first data byte, followed by a zero second byte.
              Array.Copy(data, 0, rawData, 0, 1);
              if (HadBoard.Board != null) {
                HadBoard.Board.SpiWriteRaw(rawData);
              }
            }
          }
        }
        catch (BoardConnectionException e) {
          MessageBox.Show(e.Message);
        }
        catch (SpiInitRequiredException e) {
          MessageBox.Show(e.Message);
        }
        catch (BoardApiException e) {
          MessageBox.Show(e.Message);
        }
        catch (NullReferenceException e) {
          if (!dCtrlr.Cfg.SuppressNullReferenceException) {
            MessageBox.Show(e.Message);
          }
        }
        catch (Exception e) {
          string temp = " , " + e.Message + " Registers are not written correctly";
          // The message is appended only when it is not already present, so repeated identical
          // failures do not keep growing the status text.
          if (!ExceptionMessage.Contains(temp)) {
            ExceptionMessage += temp;
            dCtrlr.MW.WriteToStatusBar(ExceptionMessage, false);
          }
        }
      }
    }

    /// <summary>
    /// Writes data to a register through the parallel port.
    /// </summary>
    /// <param name="addr">Address to write.</param>
    /// <param name="data">Data to write.</param>
    /// <param name="len">Number of data bytes.</param>
    public void SPIPPortWrite(short addr, byte[] data, int len) {
      // Chip select is raised before any clocking, and every transfer ends by restoring the idle
      // pin code.
      PresentCode |= dCtrlr.Cfg.PPortItems.CS; //Chip Select is active high
      //For BigEndian, Spi data is clocked in b11 first to b0 last, and b7 first to b0 last
      if (!dCtrlr.Cfg.OldReg0.LSBFirst) {
        //BigEndian
        //Iniates an SPI transfer
        PresentCode |= dCtrlr.Cfg.PPortItems.SDI;
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay); // delay to let port value settle down, must be before CLK goes high
        //Set SDI High
        PresentCode |= dCtrlr.Cfg.PPortItems.SClk; //Clock SDI
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
        PresentCode &= dCtrlr.Cfg.PPortItems.SClkNot;//To clear the Clock bit 
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
        //Set b11 Low or High
        if (len > 2) {
          PresentCode &= dCtrlr.Cfg.PPortItems.SDINot;
        }
        else {
          PresentCode |= dCtrlr.Cfg.PPortItems.SDI;
        }
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
        PresentCode |= dCtrlr.Cfg.PPortItems.SClk; //Clock SDI
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
        PresentCode &= dCtrlr.Cfg.PPortItems.SClkNot;//To clear the Clock bit 
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);

        //Set b7 Low or High
        if (len > 1) {
          PresentCode &= dCtrlr.Cfg.PPortItems.SDINot;
        }
        else {
          PresentCode |= dCtrlr.Cfg.PPortItems.SDI;
        }
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
        PresentCode |= dCtrlr.Cfg.PPortItems.SClk; //Clock SDI
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
        PresentCode &= dCtrlr.Cfg.PPortItems.SClkNot;//To clear the Clock bit 
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);

        //Transmiting Bits before last bit
        for (int i = 12; i > -1; --i) {
          Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
          // Math.Pow(2, i) selects a single address bit; the cast to int is exact for i up to 12.
          if ((addr & ((int)Math.Pow(2, i))) == ((int)Math.Pow(2, i))) {
            PresentCode &= dCtrlr.Cfg.PPortItems.SDINot;
          }
          else {
            PresentCode |= dCtrlr.Cfg.PPortItems.SDI;
          }
          Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
          PresentCode |= dCtrlr.Cfg.PPortItems.SClk; //Clock SDI
          Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
          PresentCode &= dCtrlr.Cfg.PPortItems.SClkNot;//To clear the Clock bit 
        }
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);


        //Send LSB
        for (int i = 0; i < len; i++) {
          for (int j = 7; j > -1; --j) {
            Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
            if ((data[i] & ((int)Math.Pow(2, j))) == ((int)Math.Pow(2, j))) {
              PresentCode &= dCtrlr.Cfg.PPortItems.SDINot;
            }
            else {
              PresentCode |= dCtrlr.Cfg.PPortItems.SDI;
            }
            Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
            PresentCode |= dCtrlr.Cfg.PPortItems.SClk; //Clock SDI
            Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
            PresentCode &= dCtrlr.Cfg.PPortItems.SClkNot;//To clear the Clock bit 
          }
        }
      }
      else {
        //LittleEndian
        //Transmitting Bits before last bit
        for (int i = 0; i < 12; i++) {
          Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
          if ((addr & ((int)Math.Pow(2, i))) == ((int)Math.Pow(2, i))) {
            PresentCode &= dCtrlr.Cfg.PPortItems.SDINot;
          }
          else {
            PresentCode |= dCtrlr.Cfg.PPortItems.SDI;
          }
          Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
          Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
          PresentCode |= dCtrlr.Cfg.PPortItems.SClk; //Clock SDI
          Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
          PresentCode &= dCtrlr.Cfg.PPortItems.SClkNot;//To clear the Clock bit 
        }
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);

        //Set b1 High (if len variable bytes >1) Else Set Low
        if (len > 1) {
          PresentCode &= dCtrlr.Cfg.PPortItems.SDINot;
        }
        else {
          PresentCode |= dCtrlr.Cfg.PPortItems.SDI;
        }
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay); // delay to let port value settle down, must be before CLK goes high
        PresentCode |= dCtrlr.Cfg.PPortItems.SClk; //CLK High
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay); // delay for CLK, don't change data
        PresentCode &= dCtrlr.Cfg.PPortItems.SClkNot;//To clear the Clock bit 
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);

        //Set b0 High (if len variable bytes >2) Else Set Low
        if (len > 2) {
          PresentCode &= dCtrlr.Cfg.PPortItems.SDINot;
        }
        else {
          PresentCode |= dCtrlr.Cfg.PPortItems.SDI;
        }
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
        PresentCode |= dCtrlr.Cfg.PPortItems.SClk; //CLK High
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
        PresentCode &= dCtrlr.Cfg.PPortItems.SClkNot;//To clear the Clock bit 
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);

        //Sent control word bit 11 as a Logic 1.
        PresentCode |= dCtrlr.Cfg.PPortItems.SDI;
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
        PresentCode |= dCtrlr.Cfg.PPortItems.SClk; //CLK High
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
        PresentCode &= dCtrlr.Cfg.PPortItems.SClkNot;//To clear the Clock bit 
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);

        //Transmit the bytes in order from the Most significant byte pos to Least significant byte position.
        //Byte position 0 is last byte
        for (int i = len - 1; i > -1; --i) {
          // Only bits 0 to 6 of each byte are clocked in this branch.
          for (int j = 0; j < 7; j++) {
            Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
            if ((data[i] & ((int)Math.Pow(2, j))) == ((int)Math.Pow(2, j))) {
              PresentCode &= dCtrlr.Cfg.PPortItems.SDINot;
            }
            else {
              PresentCode |= dCtrlr.Cfg.PPortItems.SDI;
            }
            Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
            PresentCode |= dCtrlr.Cfg.PPortItems.SClk; //CLK High
            Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
            PresentCode &= dCtrlr.Cfg.PPortItems.SClkNot;//To clear the Clock bit 
          }
        }
      }

      Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
      // Returning to the idle code leaves the pins in the same state that InitPPort sets.
      PresentCode = dCtrlr.Cfg.PPortItems.CIdle; //Bring port Pins are in their idle state
    }

    /// <summary>
    /// Reads an SPI Port
    /// </summary>
    public byte[] SPIPPortRead(ulong addr, int len) {
      int index = 0;
      byte bit0 = 0;

      byte[] rdata = new byte[len];

      PresentCode |= dCtrlr.Cfg.PPortItems.CS; //Chip Select is active high

      //For BigEndian, Spi data is clocked in b11 first to b0 last, and b7 first to b0 last
      if (!dCtrlr.Cfg.OldReg0.LSBFirst) {
        //BigEndian
        //Iniates an SPI transfer

        //Set b11 Low
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay); // delay to let port value settle down, must be before CLK goes high
        PresentCode &= dCtrlr.Cfg.PPortItems.SDINot;
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
        PresentCode |= dCtrlr.Cfg.PPortItems.SClk; //Clock SDI
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
        PresentCode &= dCtrlr.Cfg.PPortItems.SClkNot;//To clear the Clock bit 
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
        //Set b7 Low or High
        if (len > 2) {
          PresentCode &= dCtrlr.Cfg.PPortItems.SDINot;
        }
        else {
          PresentCode |= dCtrlr.Cfg.PPortItems.SDI;
        }
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
        PresentCode |= dCtrlr.Cfg.PPortItems.SClk; //Clock SDI
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
        PresentCode &= dCtrlr.Cfg.PPortItems.SClkNot;//To clear the Clock bit 
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);

        //Set b2 Low or High
        if (len > 1) {
          PresentCode &= dCtrlr.Cfg.PPortItems.SDINot;
        }
        else {
          PresentCode |= dCtrlr.Cfg.PPortItems.SDI;
        }
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
        PresentCode |= dCtrlr.Cfg.PPortItems.SClk; //Clock SDI
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
        PresentCode &= dCtrlr.Cfg.PPortItems.SClkNot;//To clear the Clock bit 
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);

        // The read frame mirrors the write frame, except that the first bit clears SDI, which
        // marks the transfer as a read.
        for (int i = 12; i > -1; --i) {
          Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
          if (((int)addr & (int)Math.Pow(2, i)) == ((int)Math.Pow(2, i))) {
            PresentCode &= dCtrlr.Cfg.PPortItems.SDINot; //SDINot = Data Out Port High
          }
          else {
            PresentCode |= dCtrlr.Cfg.PPortItems.SDI;   //SDI = Data Out Port Low
          }
          Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
          PresentCode |= dCtrlr.Cfg.PPortItems.SClk; //Clock SDI bit into SDIoutport
          Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
          PresentCode &= dCtrlr.Cfg.PPortItems.SClkNot; //C to clear the Clock bit 
        }

        //Send Dummy Control bit 0
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);

        // Each byte is clocked through in eight clock pulses and stored MSB first, from index 0
        // upward.
        for (int i = 0; i < len; i++) {
          index = 0;
          bit0 = 0;
          for (int j = 7; j > -1; --j) {
            Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
            PresentCode |= dCtrlr.Cfg.PPortItems.SClk; //Clock SDI bit out SDIoutport
            Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
            PresentCode &= dCtrlr.Cfg.PPortItems.SClkNot;//To clear the Clock bit 
            Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
            bit0 = 0;
            index = index | ((int)Math.Pow(2, j) & bit0);
          }
          rdata[i] = (byte)index;
        }
      }
      else {
        //LittleEndian
        //Set Bits 0 through 11
        for (int i = 0; i < 12; i++) {
          Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
          if (((int)addr & (int)Math.Pow(2, i)) == ((int)Math.Pow(2, i))) {
            PresentCode &= dCtrlr.Cfg.PPortItems.SDINot; //SDINot = Data Out Port High
          }
          else {
            PresentCode |= dCtrlr.Cfg.PPortItems.SDI;   //SDI = Data Out Port Low
          }
          Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
          Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
          PresentCode |= dCtrlr.Cfg.PPortItems.SClk; //Clock SDI bit into SDIoutport
          Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
          PresentCode &= dCtrlr.Cfg.PPortItems.SClkNot;//To clear the Clock bit 
        }//12 clockbits are sent

        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);

        //Sent control word bit 11 as a Logic Low if a two byte register, High if not a two byte register.
        if (len > 1) {
          PresentCode &= dCtrlr.Cfg.PPortItems.SDINot; //SDINot = Data Out Port High
        }
        else {
          PresentCode |= dCtrlr.Cfg.PPortItems.SDI;   //SDI = Data Out Port Low
        }
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay); // delay to let port value settle down, must be before CLK goes high
        PresentCode |= dCtrlr.Cfg.PPortItems.SClk; //CLK High
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
        PresentCode &= dCtrlr.Cfg.PPortItems.SClkNot;//To clear the Clock bit 
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);

        //Sent control word bit 11 as a Logic Low if a two byte register, High if not a two byte register.
        if (len > 2) {
          PresentCode &= dCtrlr.Cfg.PPortItems.SDINot; //SDINot = Data Out Port High
        }
        else {
          PresentCode |= dCtrlr.Cfg.PPortItems.SDI;   //SDI = Data Out Port Low
        }
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay); // delay to let port value settle down, must be before CLK goes high
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
        PresentCode |= dCtrlr.Cfg.PPortItems.SClk; //CLK High
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
        PresentCode &= dCtrlr.Cfg.PPortItems.SClkNot;//To clear the Clock bit 
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);

        //Sent control word bit 11 as a Logic Low
        PresentCode &= dCtrlr.Cfg.PPortItems.SDINot;
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay); // delay to let port value settle down, must be before CLK goes high
        PresentCode |= dCtrlr.Cfg.PPortItems.SClk; //CLK High
        Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
        PresentCode &= dCtrlr.Cfg.PPortItems.SClkNot;//To clear the Clock bit 

        //Read each byte LSB to MSB.
        for (int i = len - 1; i > -1; --i) {
          index = 0;
          bit0 = 0;
          for (int j = 0; j < 7; j++) {
            Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
            PresentCode |= dCtrlr.Cfg.PPortItems.SClk; //Clock SDI bit out SDIoutport
            Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
            PresentCode &= dCtrlr.Cfg.PPortItems.SClkNot;//To clear the Clock bit 
            Delay(dCtrlr.Cfg.PPortItems.SettlingDelay);
            bit0 = 0;
            index = index | ((int)Math.Pow(2, j) & bit0);
          }
          rdata[i] = (byte)index;
        }
      }
      PresentCode = dCtrlr.Cfg.PPortItems.CIdle; //Bring port Pins are in their idle state

      return rdata;
    }

    /// <summary>
    /// Fills memory map with values if the memory maps have values stored in them
    /// </summary>
    public void FillMemoryMap() {
      //The magic in here is all in the memory maps which are created in control panel and other places
      byte[] mmblkval = new byte[dCtrlr.Cfg.MemoryMapProfileBlockLength];
      // The transfer width in bits is the block length times the bits per entry. For example, 4
      // entries of 16 bits give 64 bits, which SPIWrite turns into 8 bytes.
      int mmdatawidth = dCtrlr.Cfg.MemoryMapProfileBlockLength * dCtrlr.Cfg.MemoryMapSingleProfileBitLength;
      // Each block is written at its own address; an empty map writes nothing.
      foreach (cMemoryMapBlock mmblk in dCtrlr.Cfg.ProfileMemoryMap.MemoryMapBlocks) {
        mmblkval = mmblk.BlockValue.ToBytes();
        dCtrlr.Control.SPIWrite(mmblk.BlockAddr, mmblkval, mmdatawidth);
      }

      byte[] mmcoblkval = new byte[dCtrlr.Cfg.MemoryMapCoefficientBlockLength];
      mmdatawidth = dCtrlr.Cfg.MemoryMapCoefficientBlockLength * dCtrlr.Cfg.MemoryMapSingleCoefficientBitLength;
      foreach (cMemoryMapBlock mmblk in dCtrlr.Cfg.CoefficientMemoryMap.MemoryMapBlocks) {
        mmcoblkval = mmblk.BlockValue.ToBytes();
        dCtrlr.Control.SPIWrite(mmblk.BlockAddr, mmcoblkval, mmdatawidth);
      }
    }

    /// <summary>
    /// Reads memory map.
    /// </summary>
    public void ReadMemoryMap() {
      ulong addr = 0;
      // The read-back maps are cleared first, so repeated reads replace the earlier results
      // instead of appending to them.
      dCtrlr.Cfg.ReadProfileMemoryMap.Clear();
      dCtrlr.Cfg.ReadCoefficientMemoryMap.Clear();
      BitVector temp;

      byte[] mmblkval = new byte[dCtrlr.Cfg.MemoryMapProfileBlockLength];
      int mmdatawidth = dCtrlr.Cfg.MemoryMapProfileBlockLength * dCtrlr.Cfg.MemoryMapSingleProfileBitLength;
      foreach (cMemoryMapBlock mmblk in dCtrlr.Cfg.ProfileMemoryMap.MemoryMapBlocks) {
        mmblkval = dCtrlr.Control.SPIRead(mmblk.BlockAddr, mmdatawidth);
        addr = mmblk.BlockAddr;
        // The width passed to BitVector must match the width used for the read, so the block holds
        // exactly mmdatawidth bits.
        temp = new BitVector(mmdatawidth, mmblkval);

        dCtrlr.Cfg.ReadProfileMemoryMap.MemoryMapBlocks.Add(
          new cMemoryMapBlock(addr,
                              temp,
                              dCtrlr.Cfg.MemoryMapProfileBlockLength,
                              dCtrlr.Cfg.MemoryMapSingleProfileBitLength));
      }

      byte[] mmcoblkval = new byte[dCtrlr.Cfg.MemoryMapCoefficientBlockLength];
      mmdatawidth = dCtrlr.Cfg.MemoryMapCoefficientBlockLength * dCtrlr.Cfg.MemoryMapSingleCoefficientBitLength;
      foreach (cMemoryMapBlock mmblk in dCtrlr.Cfg.CoefficientMemoryMap.MemoryMapBlocks) {
        mmcoblkval = dCtrlr.Control.SPIRead(mmblk.BlockAddr, mmdatawidth);
        addr = mmblk.BlockAddr;
        temp = new BitVector(mmdatawidth, mmcoblkval);

        dCtrlr.Cfg.ReadCoefficientMemoryMap.MemoryMapBlocks.Add(
          new cMemoryMapBlock(addr,
                              temp,
                              dCtrlr.Cfg.MemoryMapCoefficientBlockLength,
                              dCtrlr.Cfg.MemoryMapSingleCoefficientBitLength));
      }
    }

    /// <summary>
    /// Controls the PIO pins of the HADBoards.
    /// </summary>
    public void Control_USB_IO(short usb1, short usb2, short usb3, short usb4, short usb5) {
      if (HadBoard.BoardCount > 0) {
        HadBoard.Board.ControlUsbIO(usb1, usb2, usb3, usb4, usb5);
      }
    }

    /// <summary>
    /// Finds the number of devices (boards) connected
    /// </summary>
    public short FindDevices(bool show_error = true) {
      // Board scanning is skipped entirely when a plugin register controller is set; the count
      // then reflects whatever HadBoard already holds.
      if (dCtrlr.Cfg.RegisterController == null) {  // Only invoke if we don't have a plugin - which is just about always.
        dCtrlr.MW.WriteToStatusBar("", false);
        HadBoard.FindBoards();

        if (0 < HadBoard.BoardCount) {
          string bestmatch = null;
          foreach (HadBoard board in HadBoard.Boards) {
            Console.WriteLine("Board found: Name = {0}, Instance = {1}", board.Name, board.InstanceID);
            // A previously selected instance ID that is still present wins. With no previous
            // selection, the last board enumerated is chosen.
            if (SelectedBoardInstanceID == null || SelectedBoardInstanceID == board.InstanceID) {
              bestmatch = board.InstanceID;
            }
          }
          // If the previous selection has disappeared, this falls back to the board HadBoard
          // currently reports.
          if (bestmatch == null) {
            bestmatch = HadBoard.Board.InstanceID;
          }
          // With at least one board present, null-reference messages are shown again.
          dCtrlr.Cfg.SuppressNullReferenceException = false;
          HadBoard.SelectBoard(SelectedBoardInstanceID = bestmatch);
        }
        else {
          dCtrlr.Cfg.SuppressNullReferenceException = true;
          if (!dCtrlr.Cfg.EnStartupHdwErrorMsgSuppression &&
              (show_error == true)) {
            // Error window 21 is shown only when startup suppression is off and the caller asked
            // for errors.
            dCtrlr.Control.ShowErrorWin((int)ErrorCode.NoBoardFound, "", (int)ErrorActn.Nothing);
          }
          SelectedBoardInstanceID = null;
        }
      }
	  // Start configuring the chip GUI...
      if (SelectedBoardInstanceID == null) {
        // With no board selected, the channel falls back to the configured default so that the GUI
        // can still be configured.
        dCtrlr.Cfg.USBChan = dCtrlr.Cfg.DefaultUSBChan;
      }
      else {
        dCtrlr.Cfg.USBChan = SelectedBoardInstanceID;
      }

      AssertHADSdpBoardFPGAProgrammed();
      // The stored count is refreshed on every call, even when scanning was skipped.
      return NumberOfDevices = (short)HadBoard.BoardCount;
    }

    /// <summary>
    /// Programs an HAD FPGA with the selected file
    /// </summary>
    public void ProgramFPGA() {
      // Boards driven through a plugin are programmed by that plugin, so no dialog is shown.
      if (dCtrlr.Cfg.RegisterController!=null) {
        // When using a plugin, it takes care of this.
        return;
      }
      try {
        if (HadBoard.BoardCount == 0) {
          return;
        }
        var openFileDialog = new OpenFileDialog();
        openFileDialog.CheckFileExists = true;
        openFileDialog.CheckPathExists = true;
        openFileDialog.InitialDirectory = lastFileOpenDirectory;
        // The default file filter depends on the board interface: MCS files for SDP boards and
        // binary files otherwise.
        if (HadBoard.Board.HasSdpInterface) {
          openFileDialog.Filter = "MCS Files (*.mcs)|*.mcs|All Files (*.*)|*.*";
        }
        else {
          openFileDialog.Filter = "Binary Files (*.bin)|*.bin|All Files (*.*)|*.*";
        }
        if (DialogResult.OK == openFileDialog.ShowDialog()) {
          HadBoard.Board.ConfigureFpga(openFileDialog.FileName);
          // The directory is remembered only after ConfigureFpga returns without throwing, so a
          // failed load keeps the previous starting folder.
          this.lastFileOpenDirectory = Path.GetDirectoryName(openFileDialog.FileName);

          dCtrlr.MW.WriteToFPGAStatusBar("The FPGA was successfully programmed.");	

        }
      }
      catch (BoardConnectionException e) {
        MessageBox.Show(e.Message);
      }
      catch (BoardApiException e) {
        MessageBox.Show(e.Message);
      }
      catch (Exception e) {
        MessageBox.Show(e.Message);
      }
    }
    /// <summary>
    /// Initializes the SPI firmware with the configured chip select.
    /// </summary>
    public void SPIInitFW() {
      // Uses the chip select currently held in the configuration.
      SPIInitFW(dCtrlr.Cfg.ChipSel);
    }
  }
}
