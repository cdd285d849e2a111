/*
 * Holds the SPI program's settings, working paths, hardware objects and open dialogs behind
 * get/set properties, most of which only store a value. The constructor fixes the order of setup:
 * it seeds the chip-select list, creates the application-data folder, derives the LAN-share and
 * update paths from it, builds the poll timer, hooks the trace timer to the owner's handler, loads
 * the hardware description, and last takes a shallow copy as Defaults. The PlugInHardware setter
 * later uses the hardware profile, device and SPI frame that LoadHardware built: it takes the
 * register and port controllers from the board and initializes the register controller for that
 * device. ChipSel and VisualCfgEdCtrlr are the other setters that do more than store: ChipSel
 * grows ChipSelects, and VisualCfgEdCtrlr registers its value with a shared reflection helper.
 * Derived paths are computed once, so changing a source path later does not move what was built
 * from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using DortaTor.Device;
using DortaTor.Hardware;
using DortaTor.Protocols.Spi;

namespace SPISupport
{
    /// <summary>
    /// The configuration of the SPI program: what the start-up file and the device cfg say, the
    /// register trees, the paths it works in and the dialogs that are open.
    /// </summary>
    public class cCfg
    {
        /// <summary>
        /// The owner passed to the constructor; it is also handed to the poll timer, and its
        /// Control supplies the trace timer's Tick handler.
        /// </summary>
        cCtrlr dCtrlr;
        /// <summary>
        /// Built by LoadHardware during construction and never null afterwards, because the
        /// PlugInHardware setter writes to it without a check.
        /// </summary>
        HardwareProfile dHardwareProfile;
        /// <summary>
        /// Stays null when the hardware description has no SpiProtocol element; the PlugInHardware
        /// setter then passes null to Select.
        /// </summary>
        SpiProtocol dSpiProtocol;

        /// <summary>
        /// Each cActionItem names a type, a file name, a section header, a key and a list of
        /// values; the list starts empty and nothing in this class fills it.
        /// </summary>
        List<cActionItem> dActionItems = new List<cActionItem>();
        cCluster dADC = new cCluster();
        cChannel dADCBase = new cChannel("ADCBase");
        string dAltDeviceIDDesc = "";
        string dAltDeviceIDName = "";
        int dAltDeviceIDValue;
        /// <summary>
        /// Field initializers run before the constructor body, so this path already holds the
        /// SPIController folder under the user's roaming application data when the constructor
        /// creates it and derives the network and update paths from it.
        /// </summary>
        string dAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SPIController");
        string dASMFilename;
        cCluster dAUX = new cCluster();
        /// <summary>
        /// Like the Cfgs and Macros paths, this is fixed against the executable's folder when the
        /// object is built, not against the current directory.
        /// </summary>
        string dAuxiliaryPath = Path.Combine(Application.StartupPath, "Aux-cfgs");
        string dBoardVersion = "";
        string dCalDesc = "";
        cCalDiffDlg dCalDiffDlg;
        string dCalFilename = "";
        List<string> dCfgFileStr = new List<string>();
        cChipGrade dChipGrade = new cChipGrade();
        /// <summary>
        /// The starting chip select; the constructor puts it into ChipSelects, so that list begins
        /// as {1}.
        /// </summary>
        short dChipSel = 1;
        bool dChipSelectIsolation = true;
        /// <summary>
        /// Assigned in the constructor and not null after it, which the ChipSel setter relies on
        /// when it calls Contains.
        /// </summary>
        List<short> dChipSelects;
        cMemoryMap dCoefficientMemoryMap = new cMemoryMap();
        bool dCoefficientMemoryMapByteReverse;
        int dCompMatch = 3;
        short dController_SDOActiveEn;
        bool dCopyHadBoardSetup;
        cCryptologyDlog dCryptologyDlog;
        bool dDebugInProgress;
        string dDebugLocalNetworkAddr = "";
        /// <summary>
        /// USBChan starts with the same text; the two strings are set independently afterwards.
        /// </summary>
        string dDefaultUSBChan = "Ezusb-0";
        /// <summary>
        /// Set as the last step of construction; inside the copy this field is null, because the
        /// clone is taken before the assignment.
        /// </summary>
        cCfg dDefaults;
        bool dDeleteTransferFunction;
        bool dDevCfgFileIsPublished;
        string dDevCfgsPath = Path.Combine(Application.StartupPath, "Cfgs");
        ControllableDevice dDevice;
        string dDeviceCfgFilename = "";
        List<cDeviceID> dDeviceIDList = new List<cDeviceID>();
        bool dEnableRawReadWrite;
        bool dEnAsyncXfer = true;
        bool dEnAutoChanUpdate;
        bool dEnAutomation;
        bool dEnCfgSaveAsMItem;
        bool dEnEng;
        cChannel dEng = new cChannel("Eng");
        ulong dEngAccess = 0xf6;
        eEngAccessModes dEngAccessMode = eEngAccessModes.Standard;
        ulong dEngAccessReg = 0x100;
        cCluster dEngADC = new cCluster();
        cCluster dEngAUX = new cCluster();
        bool dEnNetworkConnectionErrorMsgSuppression;
        bool dEnPgmAutoUpdate;
        bool dEnPPortInterface;
        bool dEnReadReqBit;
        bool dEnRegisterControllerErrorMsgSuppression;
        bool dEnScript;
        bool dEnScriptLog;
        bool dEnStartupHdwErrorMsgSuppression;
        bool dEnTS;
        bool dEnTxErrorMsg;
        byte dExtSyncBit = 7;
        bool dForceHdwTranslation;
        string dFTPSiteAddr = "";
        string dFTPSiteInstallerAddr = "";
        int dGenericFormat;
        int dGenericRegLen = 8;
        cChannel dGlobal = new cChannel("Global");
        string dHadBoardSetupFilename = "HadBoardSetup.exe";
        string dHadBoardSetupLogFilename = "HadBoardSetup.log";
        /// <summary>
        /// The two registry paths and their version keys are only stored here as strings; this
        /// class itself reads nothing from the registry.
        /// </summary>
        string dHadBoardSetupRegPath = @"HKEY_CURRENT_USER\Software\HadBoard";
        string dHadBoardSetupVersionKey = "Version";
        bool dHasCfgsDir;
        bool dIgnoreIncorrectDUT;
        bool dIgnoreLocalStatus;
        bool dIgnoreReadTest;
        bool dIgnoreResetDuringNewDUT;
        bool dIgnoreWriteAllRegs;
        string dInstallerExternalMainName = "SPIControllerSetup.exe";
        string dInstallerInternalMainName = "SPIControllerSetup.exe";
        cIO dIO = new cIO();
        string dLocalNetworkAddr;
        string dLocalNetworkInstallerAddr;
        MacroEditorDlg dMacroEditorDlg;
        cMacroGroup dMacroGroup = new cMacroGroup();
        string dMacroGroupFilename;
        string dMacrosPath = Path.Combine(Application.StartupPath, "Macros");
        bool dMacrosRunning;
        /// <summary>
        /// The main window starts at 1024 by 768 at the screen origin; as ushort these four values
        /// cannot hold a negative position.
        /// </summary>
        ushort dMainWinHt = 768;
        ushort dMainWinLt = 0;
        ushort dMainWinTp = 0;
        ushort dMainWinWt = 1024;
        int dMemoryMapCoefficientBlockLength;
        bool dMemoryMapFileLoaded;
        int dMemoryMapManTxTrigBit;
        int dMemoryMapProfileBlockLength;
        ulong dMemoryMapProfileIndexReg;
        int dMemoryMapRegLSB;
        int dMemoryMapRegMSB;
        int dMemoryMapSingleCoefficientBitLength;
        int dMemoryMapSingleProfileBitLength;
        List<string> dMenuInhibitorsList = new List<string>();
        bool dModifyDeviceIDList;
        int dNetworkInstallVersion;
        int dNetworkType = 1;
        bool dNewSPIProtocol;
        cReg0 dOldReg0 = new cReg0();
        /// <summary>
        /// One of the few flags that start set; EnAsyncXfer, ChipSelectIsolation and
        /// StdConfiguration are the others.
        /// </summary>
        bool dPerformNewDUT = true;
        bool dPgmAutoUpdate;
        string dPgmPath = Application.StartupPath;
        bool dPgmUpdatePerformed;
        IPlugInHardware dPlugInHardware;
        HardwareManager<IPlugInHardware> dPluginMgr;
        cPollTimer dPollTimer;
        IPortController dPortController;
        cPPortItems dPPortItems = new cPPortItems();
        ulong dProductCfgAccess;
        ulong dProductCfgAccessReg;
        cMemoryMap dProfileMemoryMap = new cMemoryMap();
        cMemoryMap dReadCoefficientMemoryMap = new cMemoryMap();
        cMemoryMap dReadProfileMemoryMap = new cMemoryMap();
        ulong dReadReg4Index;
        ulong dReadReg5Index;
        byte dReadReqBit = 1;
        double dReadReqDelay = 1;
        /// <summary>
        /// The read-test register starts at the same address as EngAccessReg; the two are separate
        /// fields and can be set apart.
        /// </summary>
        ulong dReadTestReg = 0x100;
        ulong dReadTestValue = 0xaa;
        ulong dReg4Index;
        /// <summary>
        /// Reg5Index starts at 1 while Reg4Index and both ReadReg indexes start at 0.
        /// </summary>
        ulong dReg5Index = 1;
        IRegisterController dRegisterController;
        cRevisions dRevisions = new cRevisions();
        string dScriptFilename;
        string dScriptLogFilename;
        int dSecurityRestriction;
        /// <summary>
        /// A bare file name with no folder, unlike the path fields above.
        /// </summary>
        string dSPICfgFilename = "SPI.cfg";
        List<string> dSPICfgFileStr = new List<string>();
        string dSPIControllerLogFilename = "Update.log";
        string dSPIControllerSetupRegPath = @"HKEY_CURRENT_USER\Software\SPIController";
        string dSPIControllerSetupVersionKey = "Version";
        SpiCtrlrCfgDlg dSpiCtrlrCfgDlg;
        bool dStartRecording;
        bool dStdConfiguration = true;
        bool dSuppressNullReferenceException;
        bool dTestCfgNameEn;
        TestVectForm dTestVect;
        byte dTransferBit;
        ulong dTransferReg = 0xff;
        /// <summary>
        /// Created once with the object; its entry list only grows, because nothing here clears it.
        /// </summary>
        TroubleShooting dTroubleShooting = new TroubleShooting();
        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the thread that owns the window; it is
        /// created stopped, and construction only attaches the handler.
        /// </summary>
        Timer dTSTimer = new Timer();
        bool dTSTimerElapsed;
        bool dUpdateCtrlrFromDUT;
        bool dUpdateCtrlrFromDUTCfg;
        /// <summary>
        /// Read once by the constructor to build dUpdateFilename; a later change to it leaves that
        /// path as it was.
        /// </summary>
        string dUpdateDirName = "Update";
        string dUpdateFilename;
        string dUpdateStatus = "";
        UpdateStatusDlg dUpdateStatusDlg;
        string dUpdateStatusFilename = "UpdateStatus.xml";
        string dUSBChan = "Ezusb-0";
        bool dUseReg45Transfer;
        object dVisualCfgEdCtrlr;
        bool dVisualCfgEdIsAvailable;

        /// <summary>
        /// Every object that the program uses without a null check exists once construction ends.
        /// </summary>
        public cCfg(cCtrlr owner)
        {
            // The owner must not be null: the constructor dereferences owner.Control below and
            // passes owner to the poll timer.
            dCtrlr = owner;
            // The Any_* handlers only act on chip selects in this list.
            dChipSelects = new List<short> { dChipSel };
            // The program keeps its own files under the user's application-data folder.
            Directory.CreateDirectory(dAppDataPath);
            // The LAN share that the update check and Program Update read: the folder SPI_LAN_SHARE
            // names, when it is set.
            string lanshare = Environment.GetEnvironmentVariable("SPI_LAN_SHARE");
            // With SPI_LAN_SHARE unset or empty this becomes the Network folder under the
            // application-data path, for example ...\SPIController\Network; with it set, the
            // variable's text is used as given.
            dLocalNetworkAddr = string.IsNullOrEmpty(lanshare) ? Path.Combine(dAppDataPath, "Network") : lanshare;
            // The Installer folder sits under whichever address was chosen; unlike the
            // application-data folder, neither folder is created here.
            dLocalNetworkInstallerAddr = Path.Combine(dLocalNetworkAddr, "Installer");
            // Two Combine calls give ...\SPIController\Update\Update.tmp; the Update folder is not
            // created at this point.
            dUpdateFilename = Path.Combine(Path.Combine(dAppDataPath, dUpdateDirName), "Update.tmp");
            // The poll timer gets its own new timer, separate from dTSTimer, so starting one does
            // not start the other.
            dPollTimer = new cPollTimer(owner, new Timer());
            // Attached once here; a timer later assigned through TSTimer does not carry this
            // handler.
            dTSTimer.Tick += new EventHandler(owner.Control.TStimer_Tick);
            // A relative name, so File.Exists and XDocument.Load look in the process's current
            // directory, not the executable's folder. This must run before the clone below so that
            // Defaults shares the same manager, profile and device, and before PlugInHardware is
            // ever set, since that setter writes to the profile.
            LoadHardware("Hardware.xml");
            // The settings before any device cfg names them.
            dDefaults = (cCfg)MemberwiseClone();
        }

        public List<cActionItem> ActionItems
        {
            get { return dActionItems; }
            set { dActionItems = value; }
        }

        /// <summary>
        /// The cluster and channel objects here start empty and are shared by reference with
        /// Defaults until a setter replaces one.
        /// </summary>
        public cCluster ADC
        {
            get { return dADC; }
            set { dADC = value; }
        }

        public cChannel ADCBase
        {
            get { return dADCBase; }
            set { dADCBase = value; }
        }

        public string AltDeviceIDDesc
        {
            get { return dAltDeviceIDDesc; }
            set { dAltDeviceIDDesc = value; }
        }

        public string AltDeviceIDName
        {
            get { return dAltDeviceIDName; }
            set { dAltDeviceIDName = value; }
        }

        public int AltDeviceIDValue
        {
            get { return dAltDeviceIDValue; }
            set { dAltDeviceIDValue = value; }
        }

        /// <summary>
        /// Setting this does not recompute LocalNetworkAddr, LocalNetworkInstallerAddr or
        /// UpdateFilename, which the constructor derived from the earlier value.
        /// </summary>
        public string AppDataPath
        {
            get { return dAppDataPath; }
            set { dAppDataPath = value; }
        }

        public string ASMFilename
        {
            get { return dASMFilename; }
            set { dASMFilename = value; }
        }

        public cCluster AUX
        {
            get { return dAUX; }
            set { dAUX = value; }
        }

        public string AuxiliaryPath
        {
            get { return dAuxiliaryPath; }
            set { dAuxiliaryPath = value; }
        }

        public string BoardVersion
        {
            get { return dBoardVersion; }
            set { dBoardVersion = value; }
        }

        /// <summary>
        /// The Desc of the device cal that was read last, which Save Cal writes.
        /// </summary>
        public string CalDesc
        {
            get { return dCalDesc; }
            set { dCalDesc = value; }
        }

        public cCalDiffDlg CalDiffDlg
        {
            get { return dCalDiffDlg; }
            set { dCalDiffDlg = value; }
        }

        public string CalFilename
        {
            get { return dCalFilename; }
            set { dCalFilename = value; }
        }

        /// <summary>
        /// The setter swaps the list reference; Defaults keeps the list that existed at
        /// construction, while edits made to that original list show in both objects.
        /// </summary>
        public List<string> CfgFileStr
        {
            get { return dCfgFileStr; }
            set { dCfgFileStr = value; }
        }

        public cChipGrade ChipGrade
        {
            get { return dChipGrade; }
            set { dChipGrade = value; }
        }

        /// <summary>
        /// The chip select in use; each one used joins ChipSelects.
        /// </summary>
        public short ChipSel
        {
            get { return dChipSel; }
            // For example, ChipSelects {1} and ChipSel = 2 give {1, 2}; setting 1 again changes
            // only ChipSel, so the list holds no duplicates and keeps the order of first use.
            set
            {
                dChipSel = value;
                // Throws when ChipSelects has been set to null, so that property needs a list.
                if (!dChipSelects.Contains(value))
                {
                    dChipSelects.Add(value);
                }
            }
        }

        public bool ChipSelectIsolation
        {
            get { return dChipSelectIsolation; }
            set { dChipSelectIsolation = value; }
        }

        /// <summary>
        /// Replacing the list does not add the current ChipSel to it; only the ChipSel setter adds
        /// entries.
        /// </summary>
        public List<short> ChipSelects
        {
            get { return dChipSelects; }
            set { dChipSelects = value; }
        }

        public cMemoryMap CoefficientMemoryMap
        {
            get { return dCoefficientMemoryMap; }
            set { dCoefficientMemoryMap = value; }
        }

        public bool CoefficientMemoryMapByteReverse
        {
            get { return dCoefficientMemoryMapByteReverse; }
            set { dCoefficientMemoryMapByteReverse = value; }
        }

        public int CompMatch
        {
            get { return dCompMatch; }
            set { dCompMatch = value; }
        }

        public short Controller_SDOActiveEn
        {
            get { return dController_SDOActiveEn; }
            set { dController_SDOActiveEn = value; }
        }

        public bool CopyHadBoardSetup
        {
            get { return dCopyHadBoardSetup; }
            set { dCopyHadBoardSetup = value; }
        }

        public cCryptologyDlog CryptologyDlog
        {
            get { return dCryptologyDlog; }
            set { dCryptologyDlog = value; }
        }

        public bool DebugInProgress
        {
            get { return dDebugInProgress; }
            set { dDebugInProgress = value; }
        }

        public string DebugLocalNetworkAddr
        {
            get { return dDebugLocalNetworkAddr; }
            set { dDebugLocalNetworkAddr = value; }
        }

        public string DefaultUSBChan
        {
            get { return dDefaultUSBChan; }
            set { dDefaultUSBChan = value; }
        }

        /// <summary>
        /// A copy of the settings as construction left them; the objects they hold are shared.
        /// </summary>
        public cCfg Defaults
        {
            // MemberwiseClone copies value fields and references. For example, a ChipSel set to 2
            // after construction leaves Defaults.ChipSel at 1, but the shared ChipSelects list
            // shows {1, 2} through both objects.
            get { return dDefaults; }
            set { dDefaults = value; }
        }

        public bool DeleteTransferFunction
        {
            get { return dDeleteTransferFunction; }
            set { dDeleteTransferFunction = value; }
        }

        public bool DevCfgFileIsPublished
        {
            get { return dDevCfgFileIsPublished; }
            set { dDevCfgFileIsPublished = value; }
        }

        public string DevCfgsPath
        {
            get { return dDevCfgsPath; }
            set { dDevCfgsPath = value; }
        }

        /// <summary>
        /// Setting this neither adds the new device to the hardware profile nor re-runs Initialize
        /// or Select; the PlugInHardware setter uses whichever device is stored when it runs.
        /// </summary>
        public ControllableDevice Device
        {
            get { return dDevice; }
            set { dDevice = value; }
        }

        public string DeviceCfgFilename
        {
            get { return dDeviceCfgFilename; }
            set { dDeviceCfgFilename = value; }
        }

        public List<cDeviceID> DeviceIDList
        {
            get { return dDeviceIDList; }
            set { dDeviceIDList = value; }
        }

        public bool EnableRawReadWrite
        {
            get { return dEnableRawReadWrite; }
            set { dEnableRawReadWrite = value; }
        }

        /// <summary>
        /// Starts set, unlike the other En flags, which start cleared.
        /// </summary>
        public bool EnAsyncXfer
        {
            get { return dEnAsyncXfer; }
            set { dEnAsyncXfer = value; }
        }

        public bool EnAutoChanUpdate
        {
            get { return dEnAutoChanUpdate; }
            set { dEnAutoChanUpdate = value; }
        }

        public bool EnAutomation
        {
            get { return dEnAutomation; }
            set { dEnAutomation = value; }
        }

        public bool EnCfgSaveAsMItem
        {
            get { return dEnCfgSaveAsMItem; }
            set { dEnCfgSaveAsMItem = value; }
        }

        public bool EnEng
        {
            get { return dEnEng; }
            set { dEnEng = value; }
        }

        public cChannel Eng
        {
            get { return dEng; }
            set { dEng = value; }
        }

        public ulong EngAccess
        {
            get { return dEngAccess; }
            set { dEngAccess = value; }
        }

        public eEngAccessModes EngAccessMode
        {
            get { return dEngAccessMode; }
            set { dEngAccessMode = value; }
        }

        public ulong EngAccessReg
        {
            get { return dEngAccessReg; }
            set { dEngAccessReg = value; }
        }

        public cCluster EngADC
        {
            get { return dEngADC; }
            set { dEngADC = value; }
        }

        public cCluster EngAUX
        {
            get { return dEngAUX; }
            set { dEngAUX = value; }
        }

        public bool EnNetworkConnectionErrorMsgSuppression
        {
            get { return dEnNetworkConnectionErrorMsgSuppression; }
            set { dEnNetworkConnectionErrorMsgSuppression = value; }
        }

        public bool EnPgmAutoUpdate
        {
            get { return dEnPgmAutoUpdate; }
            set { dEnPgmAutoUpdate = value; }
        }

        public bool EnPPortInterface
        {
            get { return dEnPPortInterface; }
            set { dEnPPortInterface = value; }
        }

        public bool EnReadReqBit
        {
            get { return dEnReadReqBit; }
            set { dEnReadReqBit = value; }
        }

        public bool EnRegisterControllerErrorMsgSuppression
        {
            get { return dEnRegisterControllerErrorMsgSuppression; }
            set { dEnRegisterControllerErrorMsgSuppression = value; }
        }

        public bool EnScript
        {
            get { return dEnScript; }
            set { dEnScript = value; }
        }

        public bool EnScriptLog
        {
            get { return dEnScriptLog; }
            set { dEnScriptLog = value; }
        }

        public bool EnStartupHdwErrorMsgSuppression
        {
            get { return dEnStartupHdwErrorMsgSuppression; }
            set { dEnStartupHdwErrorMsgSuppression = value; }
        }

        /// <summary>
        /// Starts cleared; the trace object exists from construction whatever this flag says.
        /// </summary>
        public bool EnTS
        {
            get { return dEnTS; }
            set { dEnTS = value; }
        }

        public bool EnTxErrorMsg
        {
            get { return dEnTxErrorMsg; }
            set { dEnTxErrorMsg = value; }
        }

        public byte ExtSyncBit
        {
            get { return dExtSyncBit; }
            set { dExtSyncBit = value; }
        }

        public bool ForceHdwTranslation
        {
            get { return dForceHdwTranslation; }
            set { dForceHdwTranslation = value; }
        }

        public string FTPSiteAddr
        {
            get { return dFTPSiteAddr; }
            set { dFTPSiteAddr = value; }
        }

        public string FTPSiteInstallerAddr
        {
            get { return dFTPSiteInstallerAddr; }
            set { dFTPSiteInstallerAddr = value; }
        }

        public int GenericFormat
        {
            get { return dGenericFormat; }
            set { dGenericFormat = value; }
        }

        public int GenericRegLen
        {
            get { return dGenericRegLen; }
            set { dGenericRegLen = value; }
        }

        public cChannel Global
        {
            get { return dGlobal; }
            set { dGlobal = value; }
        }

        public string HadBoardSetupFilename
        {
            get { return dHadBoardSetupFilename; }
            set { dHadBoardSetupFilename = value; }
        }

        public string HadBoardSetupLogFilename
        {
            get { return dHadBoardSetupLogFilename; }
            set { dHadBoardSetupLogFilename = value; }
        }

        public string HadBoardSetupRegPath
        {
            get { return dHadBoardSetupRegPath; }
            set { dHadBoardSetupRegPath = value; }
        }

        public string HadBoardSetupVersionKey
        {
            get { return dHadBoardSetupVersionKey; }
            set { dHadBoardSetupVersionKey = value; }
        }

        public bool HasCfgsDir
        {
            get { return dHasCfgsDir; }
            set { dHasCfgsDir = value; }
        }

        public bool IgnoreIncorrectDUT
        {
            get { return dIgnoreIncorrectDUT; }
            set { dIgnoreIncorrectDUT = value; }
        }

        public bool IgnoreLocalStatus
        {
            get { return dIgnoreLocalStatus; }
            set { dIgnoreLocalStatus = value; }
        }

        public bool IgnoreReadTest
        {
            get { return dIgnoreReadTest; }
            set { dIgnoreReadTest = value; }
        }

        public bool IgnoreResetDuringNewDUT
        {
            get { return dIgnoreResetDuringNewDUT; }
            set { dIgnoreResetDuringNewDUT = value; }
        }

        public bool IgnoreWriteAllRegs
        {
            get { return dIgnoreWriteAllRegs; }
            set { dIgnoreWriteAllRegs = value; }
        }

        public string InstallerExternalMainName
        {
            get { return dInstallerExternalMainName; }
            set { dInstallerExternalMainName = value; }
        }

        public string InstallerInternalMainName
        {
            get { return dInstallerInternalMainName; }
            set { dInstallerInternalMainName = value; }
        }

        public cIO IO
        {
            get { return dIO; }
            set { dIO = value; }
        }

        /// <summary>
        /// The installer address was derived from this once, in the constructor, so a new value
        /// here does not change LocalNetworkInstallerAddr.
        /// </summary>
        public string LocalNetworkAddr
        {
            get { return dLocalNetworkAddr; }
            set { dLocalNetworkAddr = value; }
        }

        public string LocalNetworkInstallerAddr
        {
            get { return dLocalNetworkInstallerAddr; }
            set { dLocalNetworkInstallerAddr = value; }
        }

        public MacroEditorDlg MacroEditorDlg
        {
            get { return dMacroEditorDlg; }
            set { dMacroEditorDlg = value; }
        }

        public cMacroGroup MacroGroup
        {
            get { return dMacroGroup; }
            set { dMacroGroup = value; }
        }

        public string MacroGroupFilename
        {
            get { return dMacroGroupFilename; }
            set { dMacroGroupFilename = value; }
        }

        public string MacrosPath
        {
            get { return dMacrosPath; }
            set { dMacrosPath = value; }
        }

        public bool MacrosRunning
        {
            get { return dMacrosRunning; }
            set { dMacrosRunning = value; }
        }

        /// <summary>
        /// Only stored here; no check keeps the window inside the screen.
        /// </summary>
        public ushort MainWinHt
        {
            get { return dMainWinHt; }
            set { dMainWinHt = value; }
        }

        public ushort MainWinLt
        {
            get { return dMainWinLt; }
            set { dMainWinLt = value; }
        }

        public ushort MainWinTp
        {
            get { return dMainWinTp; }
            set { dMainWinTp = value; }
        }

        public ushort MainWinWt
        {
            get { return dMainWinWt; }
            set { dMainWinWt = value; }
        }

        /// <summary>
        /// The nine MemoryMap numbers start at 0, and nothing in this class sets them.
        /// </summary>
        public int MemoryMapCoefficientBlockLength
        {
            get { return dMemoryMapCoefficientBlockLength; }
            set { dMemoryMapCoefficientBlockLength = value; }
        }

        public bool MemoryMapFileLoaded
        {
            get { return dMemoryMapFileLoaded; }
            set { dMemoryMapFileLoaded = value; }
        }

        public int MemoryMapManTxTrigBit
        {
            get { return dMemoryMapManTxTrigBit; }
            set { dMemoryMapManTxTrigBit = value; }
        }

        public int MemoryMapProfileBlockLength
        {
            get { return dMemoryMapProfileBlockLength; }
            set { dMemoryMapProfileBlockLength = value; }
        }

        public ulong MemoryMapProfileIndexReg
        {
            get { return dMemoryMapProfileIndexReg; }
            set { dMemoryMapProfileIndexReg = value; }
        }

        public int MemoryMapRegLSB
        {
            get { return dMemoryMapRegLSB; }
            set { dMemoryMapRegLSB = value; }
        }

        public int MemoryMapRegMSB
        {
            get { return dMemoryMapRegMSB; }
            set { dMemoryMapRegMSB = value; }
        }

        public int MemoryMapSingleCoefficientBitLength
        {
            get { return dMemoryMapSingleCoefficientBitLength; }
            set { dMemoryMapSingleCoefficientBitLength = value; }
        }

        public int MemoryMapSingleProfileBitLength
        {
            get { return dMemoryMapSingleProfileBitLength; }
            set { dMemoryMapSingleProfileBitLength = value; }
        }

        public List<string> MenuInhibitorsList
        {
            get { return dMenuInhibitorsList; }
            set { dMenuInhibitorsList = value; }
        }

        public bool ModifyDeviceIDList
        {
            get { return dModifyDeviceIDList; }
            set { dModifyDeviceIDList = value; }
        }

        public int NetworkInstallVersion
        {
            get { return dNetworkInstallVersion; }
            set { dNetworkInstallVersion = value; }
        }

        public int NetworkType
        {
            get { return dNetworkType; }
            set { dNetworkType = value; }
        }

        public bool NewSPIProtocol
        {
            get { return dNewSPIProtocol; }
            set { dNewSPIProtocol = value; }
        }

        public cReg0 OldReg0
        {
            get { return dOldReg0; }
            set { dOldReg0 = value; }
        }

        public bool PerformNewDUT
        {
            get { return dPerformNewDUT; }
            set { dPerformNewDUT = value; }
        }

        public bool PgmAutoUpdate
        {
            get { return dPgmAutoUpdate; }
            set { dPgmAutoUpdate = value; }
        }

        public string PgmPath
        {
            get { return dPgmPath; }
            set { dPgmPath = value; }
        }

        public bool PgmUpdatePerformed
        {
            get { return dPgmUpdatePerformed; }
            set { dPgmUpdatePerformed = value; }
        }

        /// <summary>
        /// The plug-in board found by InitHdwInterfaceCtrlr. The board is also the register and
        /// port controller, where it implements those interfaces.
        /// </summary>
        public IPlugInHardware PlugInHardware
        {
            get { return dPlugInHardware; }
            set
            {
                // A board without IRegisterController or IPortController leaves the matching
                // controller null; setting null clears both controllers and the profile's board.
                dPlugInHardware = value;
                dRegisterController = value as IRegisterController;
                dPortController = value as IPortController;
                // The profile maps the device's pin functions to the board's port.
                dHardwareProfile.PlugInHardware = value;
                // Initialize runs before Select, and only when the board is a register controller;
                // each new board repeats both steps for the current device and SPI frame.
                if (dRegisterController != null)
                {
                    dRegisterController.Initialize(dDevice);
                    dRegisterController.Select(dDevice, dSpiProtocol);
                }
            }
        }

        /// <summary>
        /// The plug-in hardware description in the working folder: the families the hardware
        /// manager loads, the profile that maps the device's pins, the device and the SPI frame.
        /// Without the file there are no families.
        /// </summary>
        private void LoadHardware(string filename)
        {
            // A missing file gives an empty Hardware root, and each missing child gives an empty
            // element of the same name, so the manager, profile and device are created whether or
            // not the file or its elements exist; a malformed file throws out of the constructor.
            XElement root = File.Exists(filename) ? XDocument.Load(filename).Root : new XElement("Hardware");
            dPluginMgr = new HardwareManager<IPlugInHardware>(root.Element("HardwareManager") ?? new XElement("HardwareManager"));
            dHardwareProfile = new HardwareProfile(root.Element("HardwareProfile") ?? new XElement("HardwareProfile"));
            dDevice = new ControllableDevice(root.Element("Device") ?? new XElement("Device"));
            // Each call adds one more device to the profile; the constructor calls this once.
            dHardwareProfile.Devices.Add(dDevice);
            // Only the SPI frame is optional: without its element dSpiProtocol keeps its earlier
            // value, null during construction.
            if (root.Element("SpiProtocol") != null)
            {
                dSpiProtocol = new SpiProtocol(root.Element("SpiProtocol"));
            }
        }

        /// <summary>
        /// Built from the HardwareManager element of the description; with no file it manages no
        /// families.
        /// </summary>
        public HardwareManager<IPlugInHardware> PluginMgr
        {
            get { return dPluginMgr; }
            set { dPluginMgr = value; }
        }

        /// <summary>
        /// Created in the constructor with the owner and its own timer.
        /// </summary>
        public cPollTimer PollTimer
        {
            get { return dPollTimer; }
            set { dPollTimer = value; }
        }

        /// <summary>
        /// Setting this directly does not touch PlugInHardware; the next PlugInHardware set
        /// overwrites it.
        /// </summary>
        public IPortController PortController
        {
            get { return dPortController; }
            set { dPortController = value; }
        }

        public cPPortItems PPortItems
        {
            get { return dPPortItems; }
            set { dPPortItems = value; }
        }

        public ulong ProductCfgAccess
        {
            get { return dProductCfgAccess; }
            set { dProductCfgAccess = value; }
        }

        public ulong ProductCfgAccessReg
        {
            get { return dProductCfgAccessReg; }
            set { dProductCfgAccessReg = value; }
        }

        /// <summary>
        /// The profile and coefficient maps and their Read variants are four separate objects, each
        /// starting empty.
        /// </summary>
        public cMemoryMap ProfileMemoryMap
        {
            get { return dProfileMemoryMap; }
            set { dProfileMemoryMap = value; }
        }

        public cMemoryMap ReadCoefficientMemoryMap
        {
            get { return dReadCoefficientMemoryMap; }
            set { dReadCoefficientMemoryMap = value; }
        }

        public cMemoryMap ReadProfileMemoryMap
        {
            get { return dReadProfileMemoryMap; }
            set { dReadProfileMemoryMap = value; }
        }

        public ulong ReadReg4Index
        {
            get { return dReadReg4Index; }
            set { dReadReg4Index = value; }
        }

        public ulong ReadReg5Index
        {
            get { return dReadReg5Index; }
            set { dReadReg5Index = value; }
        }

        public byte ReadReqBit
        {
            get { return dReadReqBit; }
            set { dReadReqBit = value; }
        }

        public double ReadReqDelay
        {
            get { return dReadReqDelay; }
            set { dReadReqDelay = value; }
        }

        public ulong ReadTestReg
        {
            get { return dReadTestReg; }
            set { dReadTestReg = value; }
        }

        public ulong ReadTestValue
        {
            get { return dReadTestValue; }
            set { dReadTestValue = value; }
        }

        public ulong Reg4Index
        {
            get { return dReg4Index; }
            set { dReg4Index = value; }
        }

        public ulong Reg5Index
        {
            get { return dReg5Index; }
            set { dReg5Index = value; }
        }

        /// <summary>
        /// Setting this directly skips the Initialize and Select calls that the PlugInHardware
        /// setter makes.
        /// </summary>
        public IRegisterController RegisterController
        {
            get { return dRegisterController; }
            set { dRegisterController = value; }
        }

        public cRevisions Revisions
        {
            get { return dRevisions; }
            set { dRevisions = value; }
        }

        public string ScriptFilename
        {
            get { return dScriptFilename; }
            set { dScriptFilename = value; }
        }

        public string ScriptLogFilename
        {
            get { return dScriptLogFilename; }
            set { dScriptLogFilename = value; }
        }

        public int SecurityRestriction
        {
            get { return dSecurityRestriction; }
            set { dSecurityRestriction = value; }
        }

        public string SPICfgFilename
        {
            get { return dSPICfgFilename; }
            set { dSPICfgFilename = value; }
        }

        public List<string> SPICfgFileStr
        {
            get { return dSPICfgFileStr; }
            set { dSPICfgFileStr = value; }
        }

        public string SPIControllerLogFilename
        {
            get { return dSPIControllerLogFilename; }
            set { dSPIControllerLogFilename = value; }
        }

        public string SPIControllerSetupRegPath
        {
            get { return dSPIControllerSetupRegPath; }
            set { dSPIControllerSetupRegPath = value; }
        }

        public string SPIControllerSetupVersionKey
        {
            get { return dSPIControllerSetupVersionKey; }
            set { dSPIControllerSetupVersionKey = value; }
        }

        public SpiCtrlrCfgDlg SpiCtrlrCfgDlg
        {
            get { return dSpiCtrlrCfgDlg; }
            set { dSpiCtrlrCfgDlg = value; }
        }

        public bool StartRecording
        {
            get { return dStartRecording; }
            set { dStartRecording = value; }
        }

        public bool StdConfiguration
        {
            get { return dStdConfiguration; }
            set { dStdConfiguration = value; }
        }

        public bool SuppressNullReferenceException
        {
            get { return dSuppressNullReferenceException; }
            set { dSuppressNullReferenceException = value; }
        }

        public bool TestCfgNameEn
        {
            get { return dTestCfgNameEn; }
            set { dTestCfgNameEn = value; }
        }

        public TestVectForm TestVect
        {
            get { return dTestVect; }
            set { dTestVect = value; }
        }

        public byte TransferBit
        {
            get { return dTransferBit; }
            set { dTransferBit = value; }
        }

        public ulong TransferReg
        {
            get { return dTransferReg; }
            set { dTransferReg = value; }
        }

        /// <summary>
        /// A replacement starts a new entry list; Defaults still points at the trace object made at
        /// construction.
        /// </summary>
        public TroubleShooting TroubleShooting
        {
            get { return dTroubleShooting; }
            set { dTroubleShooting = value; }
        }

        /// <summary>
        /// Replacing the timer drops the Tick handler the constructor attached, and the old timer
        /// keeps it.
        /// </summary>
        public Timer TSTimer
        {
            get { return dTSTimer; }
            set { dTSTimer = value; }
        }

        public bool TSTimerElapsed
        {
            get { return dTSTimerElapsed; }
            set { dTSTimerElapsed = value; }
        }

        public bool UpdateCtrlrFromDUT
        {
            get { return dUpdateCtrlrFromDUT; }
            set { dUpdateCtrlrFromDUT = value; }
        }

        public bool UpdateCtrlrFromDUTCfg
        {
            get { return dUpdateCtrlrFromDUTCfg; }
            set { dUpdateCtrlrFromDUTCfg = value; }
        }

        public string UpdateDirName
        {
            // The constructor has already built UpdateFilename from this name, so changing it
            // later has no effect on that path.
            get { return dUpdateDirName; }
            set { dUpdateDirName = value; }
        }

        /// <summary>
        /// Derived once in the constructor; setting it does not change UpdateDirName or
        /// AppDataPath.
        /// </summary>
        public string UpdateFilename
        {
            get { return dUpdateFilename; }
            set { dUpdateFilename = value; }
        }

        public string UpdateStatus
        {
            get { return dUpdateStatus; }
            set { dUpdateStatus = value; }
        }

        /// <summary>
        /// Null until a dialog is assigned; the dialog's ReFreshStrings switches to the dialog's
        /// own thread when called from another.
        /// </summary>
        public UpdateStatusDlg UpdateStatusDlg
        {
            get { return dUpdateStatusDlg; }
            set { dUpdateStatusDlg = value; }
        }

        public string UpdateStatusFilename
        {
            get { return dUpdateStatusFilename; }
            set { dUpdateStatusFilename = value; }
        }

        /// <summary>
        /// Starts equal to DefaultUSBChan; changing one does not change the other.
        /// </summary>
        public string USBChan
        {
            get { return dUSBChan; }
            set { dUSBChan = value; }
        }

        public bool UseReg45Transfer
        {
            get { return dUseReg45Transfer; }
            set { dUseReg45Transfer = value; }
        }

        /// <summary>
        /// The editor's controller. Setting it registers the instance for reflection calls; null
        /// clears it.
        /// </summary>
        public object VisualCfgEdCtrlr
        {
            get { return dVisualCfgEdCtrlr; }
            set
            {
                // The field is stored first, and the helper registration follows on every set,
                // including null and a repeat of the same object.
                dVisualCfgEdCtrlr = value;
                VisualCfgEdReflection.Instance.RegisterVisualCfgEdCtrlrInstance(value);
            }
        }

        public bool VisualCfgEdIsAvailable
        {
            get { return dVisualCfgEdIsAvailable; }
            set { dVisualCfgEdIsAvailable = value; }
        }
    }
}
