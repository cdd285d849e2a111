/*
 * Holds the editor's whole working state in one object: the register collections, device and
 * hardware options, file and path names, main-window geometry, and scratch values that the new and
 * modify dialogs for pages and controls fill in and read back. The constructor builds the seven
 * register collections (three channels, four clusters) and the other owned helper objects, then
 * fills the help-topic list. Nearly every field is exposed through a plain get/set property with
 * no checks, so any caller can change the shared state at any time. ClearRegs and ClearChsandCls
 * reset the seven collections in place and never replace them.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace VisualCfgEd
{
    /// <summary>
    /// One cCfg is built per owning controller. Callers reach the shared settings through its
    /// properties, not through copies, so a change made by one form is seen by every other holder
    /// of the same instance.
    /// </summary>
    public class cCfg
    {
        /// <summary>
        /// Set once from the constructor's owner argument. No property exposes it, so outside code
        /// cannot swap the owning controller.
        /// </summary>
        cCtrlr dCtrlr;

        /// <summary>
        /// Only a getter exists (PgmName), so this title is fixed for the life of the object.
        /// </summary>
        string dPgmName = "Visual Cfg Editor";
        /// <summary>
        /// Read-only through CompMatch, so this value stays 3 unless code inside this class changes
        /// it.
        /// </summary>
        int dCompMatch = 3;
        /// <summary>
        /// The constructor does not create this object or the one below. Both stay null until
        /// someone assigns them through their properties, so readers must set them first or check
        /// for null.
        /// </summary>
        KeyValEd dKeyValEd; // KeyValEd object
        VisualCfgEdInfo dVisCfgEdInfo; // VisualCfgEdInfo object that stores the properties

        /// <summary>
        /// Stored as ushort, so each value is limited to 0..65535. The defaults place a 1024 by 768
        /// window at the top-left origin.
        /// </summary>
        ushort dMainWinLt = 0, dMainWinTp = 0, dMainWinWt = 1024, dMainWinHt = 768;

        /// <summary>
        /// Defaults to true. Only the StdConfiguration property reads or writes it here.
        /// </summary>
        bool dStdConfiguration = true;

        /// <summary>
        /// Created once in the constructor and exposed by a getter only. Callers can change its
        /// contents but can never replace the channel itself.
        /// </summary>
        SPISupport.cChannel dGlobal; // global "register collection" object

        /// <summary>
        /// ADCBase is a channel paired with the ADC and AUX clusters, and the Eng group below
        /// repeats the same layout of one channel plus two clusters. Both Clear methods walk all
        /// seven objects.
        /// </summary>
        SPISupport.cChannel dADCBase; // ADCBase "register collection" object
        SPISupport.cCluster dADC; // ADC "cluster" object
        SPISupport.cCluster dAUX; // AUX "cluster" object

        /// <summary>
        /// Named "Eng" at construction, the same way Global and ADCBase get their names. The
        /// clusters are built without a name.
        /// </summary>
        SPISupport.cChannel dEng; // Eng "register collection" object
        SPISupport.cCluster dEngADC; // EngADC "cluster" object
        SPISupport.cCluster dEngAUX; // EngAUX "cluster" object

        /// <summary>
        /// Default register address for the transfer. TransferBit below has no initializer, so it
        /// starts at 0.
        /// </summary>
        ulong dTransferReg = 0xff;
        byte  dTransferBit;
        bool  dForceHdwTranslation = false;
        bool dIgnoreResetDuringNewDUT = false;
        bool dIgnoreLocalStatus = false;

        /// <summary>
        /// Bit index stored as a byte. Any value 0..255 is accepted through ExtSyncBit, and nothing
        /// here limits it to a valid bit position.
        /// </summary>
        byte  dExtSyncBit = 7;
        bool  dIgnoreReadTest = false;
        /// <summary>
        /// These four fields describe an alternate device-ID entry. They start empty or zero and
        /// are only stored here, never added to dDeviceIDList by this class.
        /// </summary>
        bool  dModifyDeviceIDList = false;
        string dAltDeviceIDName = "";
        string dAltDeviceIDDesc = "";
        int   dAltDeviceIDValue = 0;

        /// <summary>
        /// Read-request bit and delay default to 1, but the feature flag dEnReadReqBit starts
        /// false.
        /// </summary>
        byte dReadReqBit = 1;
        byte dReadReqDelay = 1;
        bool dEnReadReqBit = false;
        bool dEnPgmAutoUpdate = false;
        bool dPgmAutoUpdate = false;
        bool dEnAutoChanUpdate = false;

        /// <summary>
        /// Default register and expected value for the read test. IgnoreReadTest starts false.
        /// </summary>
        ulong dReadTestReg = 0x100;
        ulong dReadTestValue = 0xaa;

        /// <summary>
        /// Default engineering access register and value. EngAccessMode has no initializer, so it
        /// holds the enum's zero value until set.
        /// </summary>
        ulong dEngAccessReg = 0x100;
        ulong dEngAccess = 0xf6;

        /// <summary>
        /// No initializer, so it starts at 0. SecurityRestriction stores any int unchecked.
        /// </summary>
        int dSecurityRestriction;

        /// <summary>
        /// Both parallel-port items and IO are created in the constructor. Their properties also
        /// have setters, so a caller can replace them, including with null.
        /// </summary>
        SPISupport.cPPortItems dPPortItems;
        SPISupport.cIO dIO;
        bool dEnPPortInterface = false;
        bool dEnAsyncXfer = true;
        string dUSBChan = "Ezusb-0"; // component name of default usb channel
        /// <summary>
        /// Stored as short with a default of 1. ChipSel accepts any short.
        /// </summary>
        short dChipSel = 1;
        bool dUpdateCtrlrFromDUT = false;
        bool dPerformNewDUT = true;
        bool dEnScript = false;
        bool dEnScriptLog = false;
        string dVisualCfgEdINIFilename = "VisualCfgEd.ini"; // initialization path and/or filename
        string dScriptFilename;
        string dScriptLogFilename;
        string dASMFilename;

        /// <summary>
        /// Written as a verbatim string. dPagesGrpPath below holds the same text ".\Pages" in
        /// escaped form.
        /// </summary>
        string dInitialDirectory = @".\Pages";

        string dMacroGroupFilename;

        /// <summary>
        /// Created in the constructor. ChipGrade has only a getter, while Revisions can be replaced
        /// through its setter.
        /// </summary>
        SPISupport.cChipGrade dChipGrade;
        SPISupport.cRevisions dRevisions;

        /// <summary>
        /// Only a getter is exposed. Callers add or remove entries in this one list but cannot
        /// replace it.
        /// </summary>
        List<SPISupport.cDeviceID> dDeviceIDList; // Device ID collection
        bool dEnEng = false;

        /// <summary>
        /// No initializers, so both values start at 0 until set through ProductCfgAccessReg and
        /// ProductCfgAccess.
        /// </summary>
        ulong dProductCfgAccessReg;
        ulong dProductCfgAccess;
        SPISupport.eEngAccessModes dEngAccessMode;

        bool dEnAutomation = false;

        bool dDeleteTransferFunction = false;

        bool dIgnoreWriteAllRegs = false;

        bool dUseReg45Transfer = false;

        string dDeviceCfgFilename;
        string dDeviceCfgFilenameBase;

        string dPageCfgPath;
        string dDeviceCalFilename;
        string dPagesGrpFilename;
        /// <summary>
        /// Same path as dInitialDirectory: "\\" in a normal string equals "\" in the verbatim one.
        /// </summary>
        string dPagesGrpPath = ".\\Pages";
        string dPgmCurrPath;
        string dDeviceInfoFilename;
        string dTmpname;

        bool dCtrlFromFile = false;
        bool dPageAddedFromCfg = false;
        bool dUseSuppliedPath = true;

        /// <summary>
        /// Defaults to 1. ChanPageSyntax stores any int with no range check.
        /// </summary>
        int dChanPageSyntax = 1;

        /// <summary>
        /// Unlike the other lists, the constructor does not create this one, so TempExtKey returns
        /// null until a caller assigns a list.
        /// </summary>
        List<string> dTempExtKey; // tempory list for key array
        bool dEditMode = true;

        int dCurrSearchIndex = 0;
        /// <summary>
        /// The enum is stored as an int, so CurrSearchMode accepts any integer, including values
        /// that match no SearchMode member.
        /// </summary>
        int dCurrSearchMode = (int)SearchMode.CTRL_NAME;
        /// <summary>
        /// No initializer, so page-find mode starts at 0 while search mode starts at CTRL_NAME.
        /// </summary>
        int dPageFindMode;
        string dModifierText;

        string dCalDesc;

        /// <summary>
        /// Created empty in the constructor and not filled by this class.
        /// </summary>
        List<string> dKeyCodeModifiers; // contains string representations of the keycode modifiers

        List<string> dHelpTopics; // contains String help topics.

        /// <summary>
        /// Position and delta values for the current pointer or key action start at zero and are
        /// set only through their properties.
        /// </summary>
        int dCurrX = 0, dCurrY = 0, dCurrDX = 0, dCurrDY = 0;
        bool dKeyDown = false;
        int dKeyCode = 0;

        //------
        // For page and ctrl processing - for new and modify dialogs

        string dType;
        /// <summary>
        /// Start of the dialog scratch values. Fields with no initializer (dRegQty, dWeight,
        /// dWidth, dHeight and others) start at 0 or null, so a dialog that reads before writing
        /// gets those defaults.
        /// </summary>
        int dUsage = 0;
        string dChSel;
        string dPageOwner;
        string dPnlOwner;
        string dGrpOwner;
        int dRegQty;
        /// <summary>
        /// Register address and value are ulong, so any 64-bit address or value can be stored.
        /// </summary>
        ulong dRegAddr = 0;
        /// <summary>
        /// MSB and LSB bit numbers are stored independently, and no ordering between them is
        /// enforced here. Both start at 0.
        /// </summary>
        byte dMSBBit = 0;
        byte dLSBBit = 0;
        ulong dWeight;
        ulong dRegValue = 0;
        string dRegDesc = "";
        /// <summary>
        /// Background colour components are plain ints with no 0..255 clamp. The default 0,0,0
        /// comes from the missing initializers.
        /// </summary>
        int dBkColorR, dBkColorG, dBkColorB;
        bool dLatchable = true;
        /// <summary>
        /// Stored as an int flag defaulting to 1, not as an enum, so any integer is accepted.
        /// </summary>
        int dReadWrite = 1;
        /// <summary>
        /// Left and Top start at 0 explicitly. Width and Height start at 0 because they have no
        /// initializer.
        /// </summary>
        int dLeft = 0, dTop = 0, dWidth, dHeight;
        int dPnlAutoPlacementDirection;
        int dCtrlAutoPlacementDirection;
        string dText = "";
        bool dBold = false;
        bool dCentered = false;
        bool dAutosize = false;

        /// <summary>
        /// Created empty in the constructor. The FxNames setter can replace it, and the replacement
        /// may be null.
        /// </summary>
        List<string> dFxNames; // contains names of callable macro functions (fxns)

        bool dMultiline = false;
        /// <summary>
        /// No initializer, so scrollbars start at 0, while dComboStyle starts at 1.
        /// </summary>
        int dScrollbars;
        int dComboStyle = 1;
        string dOldName = ""; // for modify controls and pages

        /// <summary>
        /// None of these four is allocated by the constructor. They stay null until a caller
        /// assigns the page, panel, group or control it is working on.
        /// </summary>
        SPISupport.cPage dCurrPage; // pointer to currently alloc'ed page object
        SPISupport.cPanel dCurrPnl; // pointer to currently alloc'ed panel object
        SPISupport.cGroup dCurrGrp; // pointer to currently alloc'ed group object
        SPISupport.cCtrl dCurrCtrl; // pointer to currently alloc'ed ctrl object

        /// <summary>
        /// Created empty in the constructor and replaceable through CtrlExtList.
        /// </summary>
        List<SPISupport.cCtrlExtItem> dCtrlExtList;
        /// <summary>
        /// Default values for the add-page dialog: usage string "Engineering", global usage on,
        /// local type ADC, page number 1, and empty text.
        /// </summary>
        string dPageUsage = "Engineering"; // default usage type when adding a new page
        bool dGlobalUsage = true;
        bool dLocalUsageTypeIsADC = true;
        int dPageNumber = 1;
        string dPageText = "";
        bool dCompleted = false; // for various "walk and get" operations
        /// <summary>
        /// Like the page pointers above, these start null and are set by callers during walk
        /// operations. The Completed flag is reset by the same callers.
        /// </summary>
        SPISupport.cCluster dCurrCluster; // pointer to currently alloc'ed cluster object
        SPISupport.cChannel dCurrChan; // pointer to currently alloc'ed channel object

        //------

       public string PgmName
            {
                // No setter, so the title cannot be changed from outside.
                get { return this.dPgmName; }
            }
        /// <summary>
        /// Passes the reference straight through. The object is never created here, so a get before
        /// any set returns null.
        /// </summary>
        public KeyValEd KeyValEd
        {
            get { return this.dKeyValEd; }
            set { this.dKeyValEd = value; }
        }
        public VisualCfgEdInfo VisCfgEdInfo
        {
            get { return this.dVisCfgEdInfo; }
            set { this.dVisCfgEdInfo = value; }
        }
        //-------

        public int CompMatch
            {
                // Read-only counterpart of dCompMatch.
                get { return this.dCompMatch; }
            }

        /// <summary>
        /// Plain int with no bounds. Callers that use it as an index must check it against their
        /// own collection size.
        /// </summary>
        public int CurrSearchIndex
            {
                get { return this.dCurrSearchIndex; }
                set { this.dCurrSearchIndex = value; }
            }

        public string ModifierText
        {
            get { return this.dModifierText; }
            set { this.dModifierText = value; }
        }

        /// <summary>
        /// Returns the int form of the enum. Cast it back to SearchMode before comparing with named
        /// members.
        /// </summary>
        public int CurrSearchMode
            {
                get { return this.dCurrSearchMode; }
                set { this.dCurrSearchMode = value; }
            }

        public int PageFindMode
        {
            get { return this.dPageFindMode; }
            set { this.dPageFindMode = value; }
        }
        public string CalDesc
            {
                get { return this.dCalDesc; }
                set { this.dCalDesc = value; }
            }

        /// <summary>
        /// The setter replaces the whole list, so the empty list made in the constructor is
        /// discarded.
        /// </summary>
        public List<string> KeyCodeModifiers
        {
            get { return this.dKeyCodeModifiers; }
            set { this.dKeyCodeModifiers = value; }
        }
        /// <summary>
        /// The constructor fills the original list through this property. Assigning a new list
        /// later drops those entries unless the caller copies them over.
        /// </summary>
        public List<string> HelpTopics
        {
            get { return this.dHelpTopics; }
            set { this.dHelpTopics = value; }
        }

        /// <summary>
        /// Pointer X position. The Y, DX and DY properties below follow the same pattern, with no
        /// validation.
        /// </summary>
        public int CurrX
        {
            get { return this.dCurrX; }
            set { this.dCurrX = value; }
        }
        public int CurrY
        {
            get { return this.dCurrY; }
            set { this.dCurrY = value; }
        }
        public int CurrDX
        {
            get { return this.dCurrDX; }
            set { this.dCurrDX = value; }
        }
        public int CurrDY
        {
            get { return this.dCurrDY; }
            set { this.dCurrDY = value; }
        }

        /// <summary>
        /// Plain int key code storage. Set and read together with KeyDown by callers.
        /// </summary>
        public int KeyCode
        {
                    get { return this.dKeyCode; }
                    set { this.dKeyCode = value; }
        }

        public bool KeyDown
        {
                    get { return this.dKeyDown; }
                    set { this.dKeyDown = value; }
        }
        // subobjects
        //-------
        public SPISupport.cChannel Global
            {
                // Getter only. This is the same channel instance for the object's lifetime, since
                // ClearChsandCls clears it in place.
                get { return this.dGlobal; }
            }
        //--------
        public SPISupport.cChannel ADCBase
            {
                get { return this.dADCBase; }
            }
        /// <summary>
        /// Getter only, and one of the two clusters paired with the ADCBase channel.
        /// </summary>
        public SPISupport.cCluster ADC
            {
                get { return this.dADC; }
            }
        public SPISupport.cCluster AUX
            {
                get { return this.dAUX; }
            }
        //--------
        public SPISupport.cChannel Eng
            {
                get { return this.dEng; }
            }
        public SPISupport.cCluster EngADC
            {
                get { return this.dEngADC; }
            }
        public SPISupport.cCluster EngAUX
            {
                get { return this.dEngAUX; }
            }


        /// <summary>
        /// The default "Engineering" is used when a new page is added and no other usage is chosen.
        /// </summary>
        public string PageUsage
            {
                get { return this.dPageUsage; }
                set { this.dPageUsage = value; }
            }
        public bool GlobalUsage
            {
                get { return this.dGlobalUsage; }
                set { this.dGlobalUsage = value; }
            }
        public bool LocalUsageTypeIsADC
            {
                get { return this.dLocalUsageTypeIsADC; }
                set { this.dLocalUsageTypeIsADC = value; }
            }
        public int PageNumber
            {
                get { return this.dPageNumber; }
                set { this.dPageNumber = value; }
            }
        public string PageText
            {
                get { return this.dPageText; }
                set { this.dPageText = value; }
            }
        /// <summary>
        /// Its backing field is declared further down with the other page and control fields. C#
        /// allows field declarations anywhere in the class, so the order does not matter.
        /// </summary>
        public string CfgFilename
            {
                get { return this.dCfgFilename; }
                set { this.dCfgFilename = value; }
            }
        public string CalFilename
            {
                get { return this.dCalFilename; }
                set { this.dCalFilename = value; }
            }
        public string Pagename
            {
                get { return this.dPagename; }
                set { this.dPagename = value; }
            }
        public string InitialDirectory
            {
                get { return this.dInitialDirectory; }
                set { this.dInitialDirectory = value; }
            }
        /// <summary>
        /// Holds a bare filename by default. It is only stored here and not turned into a full
        /// path.
        /// </summary>
        public string VisualCfgEdINIFilename
            {
                get { return this.dVisualCfgEdINIFilename; }
                set { this.dVisualCfgEdINIFilename = value; }
            }
        //----- page and control processing -----


        string dCfgFilename = "";
        /// <summary>
        /// These fields start as empty strings, not null, so their getters return "" before
        /// anything is set.
        /// </summary>
        string dCalFilename = "";
        string dPagename = "";
        string dOwner = "";
        string dCtrlname = "";


        /// <summary>
        /// Free-form owner name. Nothing here checks it against the page, panel or group owner
        /// fields.
        /// </summary>
        public string Owner
            {
                get { return this.dOwner; }
                set { this.dOwner = value; }
            }
        public string Ctrlname
            {
                get { return this.dCtrlname; }
                set { this.dCtrlname = value; }
            }
        //--------
        public string Type
            {
                get { return this.dType; }
                set { this.dType = value; }
            }
        public int Usage
            {
                get { return this.dUsage; }
                set { this.dUsage = value; }
            }
        public string ChSel
            {
                get { return this.dChSel; }
                set { this.dChSel = value; }
            }
        public string PageOwner
            {
                get { return this.dPageOwner; }
                set { this.dPageOwner = value; }
            }
        public string PnlOwner
            {
                get { return this.dPnlOwner; }
                set { this.dPnlOwner = value; }
            }

        public string GrpOwner
          {
              get { return this.dGrpOwner; }
              set { this.dGrpOwner = value; }
          }


        public int RegQty
            {
                get { return this.dRegQty; }
                set { this.dRegQty = value; }
            }

        /// <summary>
        /// Scratch register address passed between dialogs and the code that creates or modifies
        /// controls.
        /// </summary>
        public ulong RegAddr
            {
                get { return this.dRegAddr; }
                set { this.dRegAddr = value; }
            }

        public ulong RegValue
            {
                get { return this.dRegValue; }
                set { this.dRegValue = value; }
            }
        public string RegDesc
            {
                get { return this.dRegDesc; }
                set { this.dRegDesc = value; }
            }
        /// <summary>
        /// Any byte value is accepted. Keeping MSB and LSB within the register's width is up to the
        /// caller.
        /// </summary>
        public byte MSBBit
            {
                get { return this.dMSBBit; }
                set { this.dMSBBit = value; }
            }
        public byte LSBBit
            {
                get { return this.dLSBBit; }
                set { this.dLSBBit = value; }
            }
        /// <summary>
        /// ulong with no initializer, so the weight starts at 0.
        /// </summary>
        public ulong Weight
            {
                get { return this.dWeight; }
                set { this.dWeight = value; }
            }

        public bool Latchable
        {
            get { return this.dLatchable; }
            set { this.dLatchable = value; }
        }
        /// <summary>
        /// Red component of the background colour. The G and B properties follow the same unclamped
        /// pattern.
        /// </summary>
        public int BkColorR
            {
                get { return this.dBkColorR; }
                set { this.dBkColorR = value; }
            }
        public int BkColorG
            {
                get { return this.dBkColorG; }
                set { this.dBkColorG = value; }
            }
        public int BkColorB
            {
                get { return this.dBkColorB; }
                set { this.dBkColorB = value; }
            }
        public int ReadWrite
            {
                get { return this.dReadWrite; }
                set { this.dReadWrite = value; }
            }

        /// <summary>
        /// Left position for a new or modified item. Top, Width and Height below follow the same
        /// pattern.
        /// </summary>
        public int Left
            {
                get { return this.dLeft; }
                set { this.dLeft = value; }
            }
        public int Top
            {
                get { return this.dTop; }
                set { this.dTop = value; }
            }
        public int Width
            {
                get { return this.dWidth; }
                set { this.dWidth = value; }
            }
        public int Height
            {
                get { return this.dHeight; }
                set { this.dHeight = value; }
            }
        public int PnlAutoPlacementDirection
            {
                get { return this.dPnlAutoPlacementDirection; }
                set { this.dPnlAutoPlacementDirection = value; }
            }
        public int CtrlAutoPlacementDirection
            {
                get { return this.dCtrlAutoPlacementDirection; }
                set { this.dCtrlAutoPlacementDirection = value; }
            }
        public string Text
            {
                get { return this.dText; }
                set { this.dText = value; }
            }
        public bool Bold
            {
                get { return this.dBold; }
                set { this.dBold = value; }
            }
        public bool Centered
            {
                get { return this.dCentered; }
                set { this.dCentered = value; }
            }
        public bool Autosize
            {
                get { return this.dAutosize; }
                set { this.dAutosize = value; }
            }

        /// <summary>
        /// Exposes the list itself, so callers may add names directly or swap in a new list.
        /// </summary>
        public List<string> FxNames
            {
                get { return this.dFxNames; }
                set { this.dFxNames = value; }
            }

        public List<SPISupport.cCtrlExtItem> CtrlExtList
            {
                get { return this.dCtrlExtList; }
                set { this.dCtrlExtList = value; }
            }

        public bool Multiline
            {
                get { return this.dMultiline; }
                set { this.dMultiline = value; }
            }
        public int Scrollbars
            {
                get { return this.dScrollbars; }
                set { this.dScrollbars = value; }
            }

        /// <summary>
        /// Default combo style is 1. Any int is stored.
        /// </summary>
        public int ComboStyle
            {
                get { return this.dComboStyle; }
                set { this.dComboStyle = value; }
            }

        public string OldName
            {
                get { return this.dOldName; }
                set { this.dOldName = value; }
            }

        // for "walking and getting" operations
        public bool Completed
            {
                get { return this.dCompleted; }
                set { this.dCompleted = value; }
            }
        /// <summary>
        /// Cluster reached during the current walk. It is null until a caller sets it.
        /// </summary>
        public SPISupport.cCluster CurrCluster
            {
                get { return this.dCurrCluster; }
                set { this.dCurrCluster = value; }
            }
        public SPISupport.cChannel CurrChan
            {
                get { return this.dCurrChan; }
                set { this.dCurrChan = value; }
            }

        /// <summary>
        /// Page currently being worked on. It is null until assigned, because the constructor
        /// leaves it unset.
        /// </summary>
        public SPISupport.cPage CurrPage
            {
                get { return this.dCurrPage; }
                set { this.dCurrPage = value; }
            }
        public SPISupport.cPanel CurrPnl
            {
                get { return this.dCurrPnl; }
                set { this.dCurrPnl = value; }
            }
        public SPISupport.cGroup CurrGrp
          {
              get { return this.dCurrGrp; }
              set { this.dCurrGrp = value; }
          }

        public SPISupport.cCtrl CurrCtrl
            {
                get { return this.dCurrCtrl; }
                set { this.dCurrCtrl = value; }
            }


        // string = spi config file name with extension
        public string DeviceCfgFilename
            {
                get { return this.dDeviceCfgFilename; }
                set { this.dDeviceCfgFilename = value; }
            }

        // string = spi config file name without extension
        public string DeviceCfgFilenameBase
            {
                get { return this.dDeviceCfgFilenameBase; }
                set { this.dDeviceCfgFilenameBase = value; }
            }

        // string = path for spi cfg pages list
        public string PageCfgPath
            {
                get { return this.dPageCfgPath; }
                set { this.dPageCfgPath = value; }
            }
        public string DeviceCalFilename
            {
                get { return this.dDeviceCalFilename; }
                set { this.dDeviceCalFilename = value; }
            }
        public string ScriptFilename
            {
                get { return this.dScriptFilename; }
                set { this.dScriptFilename = value; }
            }
        public string ScriptLogFilename
            {
                get { return this.dScriptLogFilename; }
                set { this.dScriptLogFilename = value; }
            }
        public string ASMFilename
            {
                get { return this.dASMFilename; }
                set { this.dASMFilename = value; }
            }
        public string MacroGroupFilename
            {
                get { return this.dMacroGroupFilename; }
                set { this.dMacroGroupFilename = value; }
            }
        /// <summary>
        /// Defaults to 0xff, and any ulong can be stored.
        /// </summary>
        public ulong TransferReg
            {
                get { return this.dTransferReg; }
                set { this.dTransferReg = value; }
            }
        public byte TransferBit
            {
                get { return this.dTransferBit; }
                set { this.dTransferBit = value; }
            }

        public byte ExtSyncBit
            {
                get { return this.dExtSyncBit; }
                set { this.dExtSyncBit = value; }
            }

        public bool IgnoreReadTest
            {
                get { return this.dIgnoreReadTest; }
                set { this.dIgnoreReadTest = value; }
            }

        public bool ModifyDeviceIDList
            {
                get { return this.dModifyDeviceIDList; }
                set { this.dModifyDeviceIDList = value; }
            }
        public string AltDeviceIDName
            {
                get { return this.dAltDeviceIDName; }
                set { this.dAltDeviceIDName = value; }
            }
        public string AltDeviceIDDesc
            {
                get { return this.dAltDeviceIDDesc; }
                set { this.dAltDeviceIDDesc = value; }
            }
        public int AltDeviceIDValue
            {
                get { return this.dAltDeviceIDValue; }
                set { this.dAltDeviceIDValue = value; }
            }

        /// <summary>
        /// Read-request bit index. Used together with EnReadReqBit and ReadReqDelay.
        /// </summary>
        public byte ReadReqBit
            {
                get { return this.dReadReqBit; }
                set { this.dReadReqBit = value; }
            }
        /// <summary>
        /// byte delay, so the range is 0..255. The units are not defined here.
        /// </summary>
        public byte ReadReqDelay
        {
            get { return this.dReadReqDelay; }
            set { this.dReadReqDelay = value; }
        }

        public bool EnReadReqBit
            {
                get { return this.dEnReadReqBit; }
                set { this.dEnReadReqBit = value; }
            }

        public bool EnPgmAutoUpdate
            {
                get { return this.dEnPgmAutoUpdate; }
                set { this.dEnPgmAutoUpdate = value; }
            }
        public bool PgmAutoUpdate
            {
                get { return this.dPgmAutoUpdate; }
                set { this.dPgmAutoUpdate = value; }
            }

        public bool EnAutoChanUpdate
            {
                get { return this.dEnAutoChanUpdate; }
                set { this.dEnAutoChanUpdate = value; }
            }

        public bool EnAsyncXfer
            {
                get { return this.dEnAsyncXfer; }
                set { this.dEnAsyncXfer = value; }
            }

        public bool UpdateCtrlrFromDUT
        {
            get { return this.dUpdateCtrlrFromDUT; }
            set { this.dUpdateCtrlrFromDUT = value; }
        }

        public bool EnScript
            {
                get { return this.dEnScript; }
                set { this.dEnScript = value; }
            }
        public bool EnScriptLog
            {
                get { return this.dEnScriptLog; }
                set { this.dEnScriptLog = value; }
            }
        public bool EnPPortInterface
        {
            get { return this.dEnPPortInterface; }
            set { this.dEnPPortInterface = value; }
        }

        /// <summary>
        /// Replacing IO discards the instance made in the constructor.
        /// </summary>
        public SPISupport.cIO IO
        {
            get { return this.dIO; }
            set { this.dIO = value; }
        }
        public SPISupport.cPPortItems PPortItems
            {
                get { return this.dPPortItems; }
                set { this.dPPortItems = value; }
            }

        public bool EnEng
            {
                get { return this.dEnEng; }
                set { this.dEnEng = value; }
            }
        public ulong EngAccessReg
            {
                get { return this.dEngAccessReg; }
                set { this.dEngAccessReg = value; }
            }
        public ulong EngAccess
            {
                get { return this.dEngAccess; }
                set { this.dEngAccess = value; }
            }
        public ulong ProductCfgAccessReg
            {
                get { return this.dProductCfgAccessReg; }
                set { this.dProductCfgAccessReg = value; }
            }
        public ulong ProductCfgAccess
            {
                get { return this.dProductCfgAccess; }
                set { this.dProductCfgAccess = value; }
            }

        /// <summary>
        /// Starts at the enum's zero value because dEngAccessMode has no initializer.
        /// </summary>
        public SPISupport.eEngAccessModes EngAccessMode
            {
                get { return this.dEngAccessMode; }
                set { this.dEngAccessMode = value; }
            }
        public ulong ReadTestReg
            {
                get { return this.dReadTestReg; }
                set { this.dReadTestReg = value; }
            }
        public ulong ReadTestValue
            {
                get { return this.dReadTestValue; }
                set { this.dReadTestValue = value; }
            }
        public int SecurityRestriction
            {
                get { return this.dSecurityRestriction; }
                set { this.dSecurityRestriction = value; }
            }
        public string USBChan
            {
                get { return this.dUSBChan; }
                set { this.dUSBChan = value; }
            }
        public short ChipSel
            {
                get { return this.dChipSel; }
                set { this.dChipSel = value; }
            }
        /// <summary>
        /// No setter, so the list created in the constructor is the only device-ID list this object
        /// holds.
        /// </summary>
        public List<SPISupport.cDeviceID> DeviceIDList
            {
                get { return this.dDeviceIDList; }
            }
        /// <summary>
        /// Getter only. The chip-grade object built in the constructor cannot be replaced.
        /// </summary>
        public SPISupport.cChipGrade ChipGrade
            {
                get { return this.dChipGrade; }
            }
        /// <summary>
        /// Left edge of the main window. The top, width and height properties below share the
        /// ushort range.
        /// </summary>
        public ushort MainWinLt
            {
                get { return this.dMainWinLt; }
                set { this.dMainWinLt = value; }
            }
        public ushort MainWinTp
            {
                get { return this.dMainWinTp; }
                set { this.dMainWinTp = value; }
            }
        public ushort MainWinWt
            {
                get { return this.dMainWinWt; }
                set { this.dMainWinWt = value; }
            }
        public ushort MainWinHt
            {
                get { return this.dMainWinHt; }
                set { this.dMainWinHt = value; }
            }
        /// <summary>
        /// A replacement object does not inherit the DevCalRev value the constructor assigned to
        /// the original.
        /// </summary>
        public SPISupport.cRevisions Revisions
            {
                get { return this.dRevisions; }
                set { this.dRevisions = value; }
            }
        public bool EnAutomation
            {
                get { return this.dEnAutomation; }
                set { this.dEnAutomation = value; }
            }
        public bool PerformNewDUT
            {
                get { return this.dPerformNewDUT; }
                set { this.dPerformNewDUT = value; }
            }

        public bool DeleteTransferFunction
            {
                get { return this.dDeleteTransferFunction; }
                set { this.dDeleteTransferFunction = value; }
            }
        public bool IgnoreWriteAllRegs
            {
                get { return this.dIgnoreWriteAllRegs; }
                set { this.dIgnoreWriteAllRegs = value; }
            }
        public bool UseReg45Transfer
            {
                get { return this.dUseReg45Transfer; }
                set { this.dUseReg45Transfer = value; }
            }
        /// <summary>
        /// Defaults to true, unlike most flags here, which default to false.
        /// </summary>
        public bool StdConfiguration
            {
                get { return this.dStdConfiguration; }
                set { this.dStdConfiguration = value; }
            }
        public bool ForceHdwTranslation
            {
                get { return this.dForceHdwTranslation; }
                set { this.dForceHdwTranslation = value; }
            }

        public bool IgnoreResetDuringNewDUT
        {
            get { return this.dIgnoreResetDuringNewDUT; }
            set { this.dIgnoreResetDuringNewDUT = value; }
        }
        public bool IgnoreLocalStatus
        {
            get { return this.dIgnoreLocalStatus; }
            set { this.dIgnoreLocalStatus = value; }
        }

        public string DeviceInfoFilename
        {
            get { return this.dDeviceInfoFilename; }
            set { this.dDeviceInfoFilename = value; }
        }

        /// <summary>
        /// Scratch name with no initializer. It returns null until set.
        /// </summary>
        public string Tmpname
        {
            get { return this.dTmpname; }
            set { this.dTmpname = value; }
        }

        // string = path for main program
        public string PgmCurrPath
            {
                get { return this.dPgmCurrPath; }
                set { this.dPgmCurrPath = value; }
            }

        /// <summary>
        /// PagesGrpFilename starts null, while PagesGrpPath below starts as ".\Pages".
        /// </summary>
        public string PagesGrpFilename
            {
                get { return this.dPagesGrpFilename; }
                set { this.dPagesGrpFilename = value; }
            }
        public string PagesGrpPath
            {
                get { return this.dPagesGrpPath; }
                set { this.dPagesGrpPath = value; }
            }

        public bool CtrlFromFile
            {
                get { return this.dCtrlFromFile; }
                set { this.dCtrlFromFile = value; }
            }

        public bool PageAddedFromCfg
            {
                get { return this.dPageAddedFromCfg; }
                set { this.dPageAddedFromCfg = value; }
            }

        public bool UseSuppliedPath
            {
                get { return this.dUseSuppliedPath; }
                set { this.dUseSuppliedPath = value; }
            }

        public int ChanPageSyntax
            {
                get { return this.dChanPageSyntax; }
                set { this.dChanPageSyntax = value; }
            }

        /// <summary>
        /// Returns null unless a list has been assigned, since the constructor does not create one.
        /// </summary>
        public List<string> TempExtKey
            {
                get { return this.dTempExtKey; }
                set { this.dTempExtKey = value; }
            }


        /// <summary>
        /// Edit mode is on by default.
        /// </summary>
        public bool EditMode
            {
                get { return this.dEditMode; }
                set { this.dEditMode = value; }
            }


        /// <summary>
        /// Builds every owned object before LoadHelpTopics runs. Properties such as Global, ADC and
        /// DeviceIDList therefore never return null after construction, unlike the scratch
        /// references.
        /// </summary>
        public cCfg( cCtrlr owner )
            {
                this.dCtrlr = owner;


                // Channels get fixed names here, and those names are not exposed as settings.
                this.dGlobal = new SPISupport.cChannel( "Global" );

                this.dADCBase = new SPISupport.cChannel( "ADCBase" );
                // Clusters are built with the parameterless constructor, unlike the named
                // channels.
                this.dADC = new SPISupport.cCluster();
                this.dAUX = new SPISupport.cCluster();

                this.dEng = new SPISupport.cChannel( "Eng" );

                this.dEngADC = new SPISupport.cCluster();

                this.dEngAUX = new SPISupport.cCluster();

                this.dChipGrade = new SPISupport.cChipGrade();
                this.dRevisions = new SPISupport.cRevisions();
                // Assigns the revisions object's starting DevCalRev string right after creating
                // it.
                this.dRevisions.DevCalRev = "0.0.0.3";

                // Starts empty. Device IDs are added later through DeviceIDList by other code.
                this.dDeviceIDList = new List<SPISupport.cDeviceID>();

                this.dPPortItems = new SPISupport.cPPortItems();
                this.dIO = new SPISupport.cIO();

                // These lists and the two below start empty, so callers can add to them right away
                // without a null check.
                this.dFxNames = new List<string>();
                this.dCtrlExtList = new List<SPISupport.cCtrlExtItem>();

                this.dKeyCodeModifiers = new List<string>();
                // Must run before LoadHelpTopics, because that method adds through HelpTopics, and
                // a null list would throw NullReferenceException.
                this.dHelpTopics = new List<string>();

                // Called once here. A later call would append the same three lines again, because
                // the list is not cleared first.
                LoadHelpTopics();
            }



        /// <summary>
        /// Calls ClearRegs on all seven collections in order, leaving the collection objects in
        /// place. Compare ClearChsandCls, which calls each one's Clear.
        /// </summary>
        public void ClearRegs()
            {
                this.dGlobal.ClearRegs();
                this.dADCBase.ClearRegs();
                this.dADC.ClearRegs();
                this.dAUX.ClearRegs();
                this.dEng.ClearRegs();
                this.dEngADC.ClearRegs();
                this.dEngAUX.ClearRegs();
            }

        /// <summary>
        /// Calls Clear on each channel and cluster instead of creating new ones, so references held
        /// by callers stay valid after the reset.
        /// </summary>
        public void ClearChsandCls()
            {
                this.dGlobal.Clear();
                this.dADCBase.Clear();
                this.dADC.Clear();
                this.dAUX.Clear();
                this.dEng.Clear();
                this.dEngADC.Clear();
                this.dEngAUX.Clear();
            }
        /// <summary>
        /// Appends fixed help lines in display order. The list is not emptied first, so repeated
        /// calls duplicate them.
        /// </summary>
        public void LoadHelpTopics()
        {
            
            // The first line is a top-level entry. The indented lines that follow are its numbered
            // sub-points.
            string cs = "I. Device Info constitutes the block of device specific parameters inside the device cfg file.";
            HelpTopics.Add(cs);
            // The leading spaces are part of the stored string, so the sub-points are indented
            // wherever the list is shown verbatim.
            cs = "     1) Device Info can be loaded from and saved to a .dif file under File/Device Info Open and SaveAs.";
            HelpTopics.Add(cs);
            cs = "     2) Device Info can be edited or created from Config/Device Info.";
            HelpTopics.Add(cs);

        }
    }
}
