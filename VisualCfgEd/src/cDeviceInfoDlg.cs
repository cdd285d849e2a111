/*
 * Shows the controller's configuration in an editable dialog and writes edited values back into
 * the same configuration object. The constructor fills every text box and check box from the
 * controller's Cfg. The Load event binds the two grids to the chip-grade child-ID and
 * parent-revision lists. The OK button, which the designer sets to close the dialog with an OK
 * result, parses each field and stores it back into Cfg. Numbers shown in hex are parsed back as
 * hex, and decimal ones as decimal, so unedited values come back unchanged. The Remove Path button
 * edits only the four script and file-name boxes and leaves Cfg alone until OK is pressed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindowsControlLibrary1;
using SPISupport;
using System.Xml.XPath;

namespace VisualCfgEd
{
    public partial class cDeviceInfoDlg : Form
    {
        /// <summary>
        /// Controller whose Cfg is read when the dialog opens and written on OK; it is shared, not
        /// copied.
        /// </summary>
        private cCtrlr dCtrlr;
        /// <summary>
        /// Feeds ChildIDDGV from the chip grade's CIDList; it is created in Init and given its data
        /// source in the Load handler.
        /// </summary>
        private BindingSource bsChipData;
        /// <summary>
        /// Feeds ParentRevDGV from the chip grade's PRList, despite its name.
        /// </summary>
        private BindingSource bsChipGrade;

        /// <summary>
        /// InitializeComponent must run before Init, because PutTransfer writes into the controls
        /// it creates; the owner must be stored first for the same reason.
        /// </summary>
        public cDeviceInfoDlg(cCtrlr owner)
        {
            InitializeComponent();

            dCtrlr = owner;

            Init();
        }

        /// <summary>
        /// Runs after the constructor, so both binding sources already exist; grid edits act on the
        /// live lists in Cfg, not on copies taken at OK.
        /// </summary>
        private void cDeviceInfoDlg_Load(object sender, EventArgs e)
        {
            bsChipData.DataSource = dCtrlr.Cfg.ChipGrade.CIDList;
            ChildIDDGV.DataSource = bsChipData;

            bsChipGrade.DataSource = dCtrlr.Cfg.ChipGrade.PRList;
            ParentRevDGV.DataSource = bsChipGrade;
        }

        /// <summary>
        /// Creates the binding sources before any Load event can use them, then fills the form.
        /// </summary>
        private void Init()
        {
            bsChipData = new BindingSource();
            bsChipGrade = new BindingSource();

            PutTransfer();
        }

        /// <summary>
        /// Copies Cfg into the controls, with no parsing or validation; the hex or decimal format
        /// picked for each value here must match the parse used in OKBtn_Click.
        /// </summary>
        public void PutTransfer()
        {
            // Default text when no revision is stored; it is replaced below when DevCfgRev holds
            // text.
            RevTBx.Text = "0.0.1.3";

            if ((dCtrlr.Cfg.Revisions.DevCfgRev != "") && (dCtrlr.Cfg.Revisions.DevCfgRev != null))
            {
                RevTBx.Text = dCtrlr.Cfg.Revisions.DevCfgRev;
            }

            ChildIDLSBTBx.Text = dCtrlr.Cfg.ChipGrade.CIDLSB.ToString();
            ChildIDMSBTBx.Text = dCtrlr.Cfg.ChipGrade.CIDMSB.ToString();

            //
            // Parent Revs
            //
            ParentRevLSBTBx.Text = dCtrlr.Cfg.ChipGrade.PRLSB.ToString();
            ParentRevMSBTBx.Text = dCtrlr.Cfg.ChipGrade.PRMSB.ToString();

            DevCalFilenameTBx.Text = dCtrlr.Cfg.DeviceCalFilename;

            MWLeftTBx.Text = dCtrlr.Cfg.MainWinLt.ToString();
            MWTopTBx.Text = dCtrlr.Cfg.MainWinTp.ToString();
            MWWidthTBx.Text = dCtrlr.Cfg.MainWinWt.ToString();
            MWHeightTBx.Text = dCtrlr.Cfg.MainWinHt.ToString();

            StdConfigurationChkBx.Checked = dCtrlr.Cfg.StdConfiguration;
            ForceHdwTranslationChkBx.Checked = dCtrlr.Cfg.ForceHdwTranslation;
            IgnoreResetDuringNewDUTChkBx.Checked = dCtrlr.Cfg.IgnoreResetDuringNewDUT;
            IgnoreLocalStatusChkBx.Checked = dCtrlr.Cfg.IgnoreLocalStatus;

            // The alternate device ID boxes stay blank unless the list change is enabled, so OK
            // leaves those settings alone in that case.
            if (dCtrlr.Cfg.ModifyDeviceIDList)
            {
                AltDevIDNameTBx.Text = dCtrlr.Cfg.AltDeviceIDName;
                AltDevIDDescTBx.Text = dCtrlr.Cfg.AltDeviceIDDesc;
                // Hex without prefix, e.g. 255 shows as "FF", which the HexNumber parse in
                // OKBtn_Click reads back as 255.
                AltDevIDValueTBx.Text = dCtrlr.Cfg.AltDeviceIDValue.ToString("X");
            }

            TransferRegTBx.Text = dCtrlr.Cfg.TransferReg.ToString("X");
            TransferBitTBx.Text = dCtrlr.Cfg.TransferBit.ToString();
            TransferExtSyncBitTBx.Text = dCtrlr.Cfg.ExtSyncBit.ToString();
            IgnoreReadTestChkBx.Checked = dCtrlr.Cfg.IgnoreReadTest;
            ReadTestTBx.Text = dCtrlr.Cfg.ReadTestReg.ToString("X");
            ReadTestValueTBx.Text = dCtrlr.Cfg.ReadTestValue.ToString("X");

            SecurityRestrictionTBx.Text = dCtrlr.Cfg.SecurityRestriction.ToString();

            EnEngChkBx.Checked = dCtrlr.Cfg.EnEng;
            EngAccessRegTBx.Text = dCtrlr.Cfg.EngAccessReg.ToString("X");
            EngAccessValTBx.Text = dCtrlr.Cfg.EngAccess.ToString("X");
            // The enum is shown as its integer value; OKBtn_Click casts the typed integer straight
            // back to eEngAccessModes.
            EngAccessModeTBx.Text = ((int)dCtrlr.Cfg.EngAccessMode).ToString();

            ProductCfgAccessRegTBx.Text = dCtrlr.Cfg.ProductCfgAccessReg.ToString("X");
            ProductCfgAccessTBx.Text = dCtrlr.Cfg.ProductCfgAccess.ToString("X");

            // The current channel is set as text first, so it shows even when it is not one of the
            // listed items.
            USBChanCmbBx.Text = dCtrlr.Cfg.USBChan;

            USBChanCmbBx.Items.Add("Ezusb-0");


            ChipSelTBx.Text = dCtrlr.Cfg.ChipSel.ToString();

            IOTypeTBx.Text = dCtrlr.Cfg.IO.Type.ToString();
            IOAddrTBx.Text = dCtrlr.Cfg.IO.Addr.ToString("X");
            IOMappingQtyTBx.Text = dCtrlr.Cfg.IO.MappedQty.ToString();
            // With an empty Mapped list the combo box stays empty, and OKBtn_Click then also skips
            // rebuilding the list.
            if (dCtrlr.Cfg.IO.Mapped.Count > 0)
            {
                IOMappingParamsCmbBx.Text = dCtrlr.Cfg.IO.Mapped[0];
                // The combo box items become the only source OKBtn_Click uses to rebuild Mapped.
                IOMappingParamsCmbBx.Items.AddRange(dCtrlr.Cfg.IO.Mapped.ToArray());
            }

            PPUsePortChkBx.Checked = dCtrlr.Cfg.EnPPortInterface;
            PPAddrTBx.Text = dCtrlr.Cfg.PPortItems.Addr.ToString("X");
            PPChipSelValTBx.Text = dCtrlr.Cfg.PPortItems.CS.ToString("X");
            ChipSelNotValTBx.Text = dCtrlr.Cfg.PPortItems.CSNot.ToString("X");
            SClkTBx.Text = dCtrlr.Cfg.PPortItems.SClk.ToString("X");
            SClkNotTBx.Text = dCtrlr.Cfg.PPortItems.SClkNot.ToString("X");
            SDIValTBx.Text = dCtrlr.Cfg.PPortItems.SDI.ToString("X");
            SDINotValTBx.Text = dCtrlr.Cfg.PPortItems.SDINot.ToString("X");
            SDOValTBx.Text = dCtrlr.Cfg.PPortItems.SDO.ToString("X");
            CIdleValTBx.Text = dCtrlr.Cfg.PPortItems.CIdle.ToString("X");
            SettlinDlyTBx.Text = dCtrlr.Cfg.PPortItems.SettlingDelay.ToString();

            EnAutoChUpdateChkBx.Checked = dCtrlr.Cfg.EnAutoChanUpdate;
            EnPgmAutoUpdateChkBx.Checked = dCtrlr.Cfg.EnPgmAutoUpdate;
            PgmAutoUpdateChkBx.Checked = dCtrlr.Cfg.PgmAutoUpdate;
            DelTransferFxChkBx.Checked = dCtrlr.Cfg.DeleteTransferFunction;
            PerformNewDUTChkBx.Checked = dCtrlr.Cfg.PerformNewDUT;
            EnAsyncTransferChkBx.Checked = dCtrlr.Cfg.EnAsyncXfer;
            EnAutomationChkBx.Checked = dCtrlr.Cfg.EnAutomation;
            IgnoreWriteAllRegsChkBx.Checked = dCtrlr.Cfg.IgnoreWriteAllRegs;
            UseReg45TransferChkBx.Checked = dCtrlr.Cfg.UseReg45Transfer;

            EnScriptChkBx.Checked = dCtrlr.Cfg.EnScript;
            ScriptFilenameTBx.Text = dCtrlr.Cfg.ScriptFilename;
            EnScriptLogChkBx.Checked = dCtrlr.Cfg.EnScriptLog;
            ScriptLogFilenameTBx.Text = dCtrlr.Cfg.ScriptLogFilename;
            ASMFilenameTBx.Text = dCtrlr.Cfg.ASMFilename;
            MacroGrpFilenameTBx.Text = dCtrlr.Cfg.MacroGroupFilename;
        }

        /// <summary>
        /// Writes fields in order; a Convert or Parse call that meets empty or non-numeric text
        /// throws, and every field assigned before it has already been stored in Cfg.
        /// </summary>
        private void OKBtn_Click(object sender, EventArgs e)
        {
            dCtrlr.Cfg.Revisions.DevCfgRev = RevTBx.Text;

            // Decimal parse, matching the plain ToString used when the boxes were filled.
            dCtrlr.Cfg.ChipGrade.CIDLSB = Convert.ToInt32(ChildIDLSBTBx.Text);
            dCtrlr.Cfg.ChipGrade.CIDMSB = Convert.ToInt32(ChildIDMSBTBx.Text);

            //
            // Parent Revs
            //
            dCtrlr.Cfg.ChipGrade.PRLSB = Convert.ToInt32(ParentRevLSBTBx.Text);
            dCtrlr.Cfg.ChipGrade.PRMSB = Convert.ToInt32(ParentRevMSBTBx.Text);

            dCtrlr.Cfg.DeviceCalFilename = DevCalFilenameTBx.Text;

            // UInt16 conversion, so negative or larger than 65535 values throw an
            // OverflowException.
            dCtrlr.Cfg.MainWinLt = Convert.ToUInt16(MWLeftTBx.Text);
            dCtrlr.Cfg.MainWinTp = Convert.ToUInt16(MWTopTBx.Text);
            dCtrlr.Cfg.MainWinWt = Convert.ToUInt16(MWWidthTBx.Text);
            dCtrlr.Cfg.MainWinHt = Convert.ToUInt16(MWHeightTBx.Text);

            dCtrlr.Cfg.StdConfiguration = StdConfigurationChkBx.Checked;
            dCtrlr.Cfg.ForceHdwTranslation = ForceHdwTranslationChkBx.Checked;
            dCtrlr.Cfg.IgnoreResetDuringNewDUT = IgnoreResetDuringNewDUTChkBx.Checked;
            dCtrlr.Cfg.IgnoreLocalStatus = IgnoreLocalStatusChkBx.Checked;

            // An empty name leaves ModifyDeviceIDList and all alternate ID values as they were; a
            // non-empty name also requires valid hex in the value box.
            if (AltDevIDNameTBx.Text != "")
            {
                dCtrlr.Cfg.ModifyDeviceIDList = true;
                dCtrlr.Cfg.AltDeviceIDName = AltDevIDNameTBx.Text;
                dCtrlr.Cfg.AltDeviceIDDesc = AltDevIDDescTBx.Text;
                dCtrlr.Cfg.AltDeviceIDValue = int.Parse(AltDevIDValueTBx.Text, System.Globalization.NumberStyles.HexNumber);
            }

            // HexNumber allows only hex digits with optional surrounding white space, so a "0x"
            // prefix fails to parse.
            dCtrlr.Cfg.TransferReg = UInt64.Parse(TransferRegTBx.Text, System.Globalization.NumberStyles.HexNumber);
            dCtrlr.Cfg.TransferBit = Convert.ToByte(TransferBitTBx.Text);
            dCtrlr.Cfg.ExtSyncBit = Convert.ToByte(TransferExtSyncBitTBx.Text);
            dCtrlr.Cfg.IgnoreReadTest = IgnoreReadTestChkBx.Checked;
            dCtrlr.Cfg.ReadTestReg = UInt64.Parse(ReadTestTBx.Text, System.Globalization.NumberStyles.HexNumber);
            dCtrlr.Cfg.ReadTestValue = UInt64.Parse(ReadTestValueTBx.Text, System.Globalization.NumberStyles.HexNumber);
            dCtrlr.Cfg.SecurityRestriction = int.Parse(SecurityRestrictionTBx.Text, System.Globalization.NumberStyles.Integer);
            dCtrlr.Cfg.EnEng = EnEngChkBx.Checked;
            dCtrlr.Cfg.EngAccessReg = UInt64.Parse(EngAccessRegTBx.Text, System.Globalization.NumberStyles.HexNumber);
            // The integer is cast without checking, so a number with no matching member is still
            // stored.
            dCtrlr.Cfg.EngAccessMode = (eEngAccessModes)int.Parse(EngAccessModeTBx.Text, System.Globalization.NumberStyles.Integer);
            dCtrlr.Cfg.EngAccess = UInt64.Parse(EngAccessValTBx.Text, System.Globalization.NumberStyles.HexNumber);
            dCtrlr.Cfg.ProductCfgAccessReg = UInt64.Parse(ProductCfgAccessRegTBx.Text, System.Globalization.NumberStyles.HexNumber);
            dCtrlr.Cfg.ProductCfgAccess = UInt64.Parse(ProductCfgAccessTBx.Text, System.Globalization.NumberStyles.HexNumber);
            dCtrlr.Cfg.USBChan = USBChanCmbBx.Text;
            dCtrlr.Cfg.ChipSel = Convert.ToInt16(ChipSelTBx.Text);

            // Only the exact texts "USB", "Ethernet" and "Parallel" change the type; any other
            // text, including other casing, leaves the stored type as it was.
            if (IOTypeTBx.Text == "USB")
            {
                dCtrlr.Cfg.IO.Type = eTypes.USB;
            }
            if (IOTypeTBx.Text == "Ethernet")
            {
                dCtrlr.Cfg.IO.Type = eTypes.Ethernet;
            }
            if (IOTypeTBx.Text == "Parallel")
            {
                dCtrlr.Cfg.IO.Type = eTypes.Parallel;
            }

            dCtrlr.Cfg.IO.Addr = uint.Parse(IOAddrTBx.Text, System.Globalization.NumberStyles.HexNumber);
            dCtrlr.Cfg.IO.MappedQty = Convert.ToUInt32(IOMappingQtyTBx.Text);
            // The list is rebuilt only when it already had entries, which matches when PutTransfer
            // filled the combo box.
            if (dCtrlr.Cfg.IO.Mapped.Count > 0)
            {
                dCtrlr.Cfg.IO.Mapped.Clear();
                // Keeps at most MappedQty items and never reads past the combo box items; e.g.
                // MappedQty 2 with three items keeps the first two, and MappedQty 5 with three
                // keeps three.
                for (int index = 0; index < dCtrlr.Cfg.IO.MappedQty && index < IOMappingParamsCmbBx.Items.Count; index++)
                {
                    dCtrlr.Cfg.IO.Mapped.Add((string)IOMappingParamsCmbBx.Items[index]);
                }
            }

            dCtrlr.Cfg.EnPPortInterface = PPUsePortChkBx.Checked;
            dCtrlr.Cfg.PPortItems.Addr = uint.Parse(PPAddrTBx.Text, System.Globalization.NumberStyles.HexNumber);
            dCtrlr.Cfg.PPortItems.CS = byte.Parse(PPChipSelValTBx.Text, System.Globalization.NumberStyles.HexNumber);
            dCtrlr.Cfg.PPortItems.CSNot = byte.Parse(ChipSelNotValTBx.Text, System.Globalization.NumberStyles.HexNumber);
            dCtrlr.Cfg.PPortItems.SClk = byte.Parse(SClkTBx.Text, System.Globalization.NumberStyles.HexNumber);
            dCtrlr.Cfg.PPortItems.SClkNot = byte.Parse(SClkNotTBx.Text, System.Globalization.NumberStyles.HexNumber);
            dCtrlr.Cfg.PPortItems.SDI = byte.Parse(SDIValTBx.Text, System.Globalization.NumberStyles.HexNumber);
            dCtrlr.Cfg.PPortItems.SDINot = byte.Parse(SDINotValTBx.Text, System.Globalization.NumberStyles.HexNumber);
            dCtrlr.Cfg.PPortItems.SDO = byte.Parse(SDOValTBx.Text, System.Globalization.NumberStyles.HexNumber);
            dCtrlr.Cfg.PPortItems.CIdle = byte.Parse(CIdleValTBx.Text, System.Globalization.NumberStyles.HexNumber);
            // Parsed as decimal, as it was shown, unlike the hex byte fields above.
            dCtrlr.Cfg.PPortItems.SettlingDelay = Convert.ToUInt64(SettlinDlyTBx.Text);

            dCtrlr.Cfg.EnAutoChanUpdate = EnAutoChUpdateChkBx.Checked;
            dCtrlr.Cfg.EnPgmAutoUpdate = EnPgmAutoUpdateChkBx.Checked;
            dCtrlr.Cfg.PgmAutoUpdate = PgmAutoUpdateChkBx.Checked;
            dCtrlr.Cfg.DeleteTransferFunction = DelTransferFxChkBx.Checked;
            dCtrlr.Cfg.PerformNewDUT = PerformNewDUTChkBx.Checked;
            dCtrlr.Cfg.EnAsyncXfer = EnAsyncTransferChkBx.Checked;
            dCtrlr.Cfg.EnAutomation = EnAutomationChkBx.Checked;
            dCtrlr.Cfg.IgnoreWriteAllRegs = IgnoreWriteAllRegsChkBx.Checked;
            dCtrlr.Cfg.UseReg45Transfer = UseReg45TransferChkBx.Checked;
            dCtrlr.Cfg.EnScript = EnScriptChkBx.Checked;
            dCtrlr.Cfg.ScriptFilename = ScriptFilenameTBx.Text;
            dCtrlr.Cfg.EnScriptLog = EnScriptLogChkBx.Checked;
            dCtrlr.Cfg.ScriptLogFilename = ScriptLogFilenameTBx.Text;
            dCtrlr.Cfg.ASMFilename = ASMFilenameTBx.Text;
            dCtrlr.Cfg.MacroGroupFilename = MacroGrpFilenameTBx.Text;
        }

        /// <summary>
        /// Strips everything up to and including the last backslash in four boxes, leaving only the
        /// file name; text without a backslash, or using forward slashes, is left unchanged. The
        /// device calibration file name is not touched.
        /// </summary>
        private void RemovePathBtn_Click(object sender, EventArgs e)
        {
            int beginindex = 0;

            //
            // first take care of ScriptFileName's path
            //
            beginindex = ScriptFilenameTBx.Text.LastIndexOf("\\");

            //
            // if there is a path, remove it
            //
            if (beginindex != -1)
            {
                // For "C:\dir\run.scr" (length 14) the last backslash is at 6, so Substring(7, 14
                // - 6 - 1 = 7) gives "run.scr"; a trailing backslash gives an empty string.
                ScriptFilenameTBx.Text = ScriptFilenameTBx.Text.Substring(beginindex + 1, (ScriptFilenameTBx.Text.Length - beginindex) - 1);
            }

            //
            // next take care of ScriptLogFilename's path
            //
            beginindex = ScriptLogFilenameTBx.Text.LastIndexOf("\\");

            //
            // if there is a path, remove it
            //
            if (beginindex != -1)
            {
                ScriptLogFilenameTBx.Text = ScriptLogFilenameTBx.Text.Substring(beginindex + 1, (ScriptLogFilenameTBx.Text.Length - beginindex) - 1);
            }

            //
            // next take care of ASMFilename's path
            //
            beginindex = ASMFilenameTBx.Text.LastIndexOf("\\");

            //
            // if there is a path, remove it
            //
            if (beginindex != -1)
            {
                ASMFilenameTBx.Text = ASMFilenameTBx.Text.Substring(beginindex + 1, (ASMFilenameTBx.Text.Length - beginindex) - 1);
            }

            //
            // next take care of MacroGroupFilename's path
            //
            beginindex = MacroGrpFilenameTBx.Text.LastIndexOf("\\");

            //
            // if there is a path, remove it
            //
            if (beginindex != -1)
            {
                // Changes only the box text; Cfg gets the shortened names only when OK is pressed.
                MacroGrpFilenameTBx.Text = MacroGrpFilenameTBx.Text.Substring(beginindex + 1, (MacroGrpFilenameTBx.Text.Length - beginindex) - 1);
            }
        }
    }
}
