/*
 * A Windows Forms editor that shows and edits settings of one current control taken from the
 * owning controller's configuration, spreading them over several tab pages. The constructor
 * subscribes to the main window's OnAnyChange event and then calls Init, which records the
 * configuration's current control, fills the fill-variable combo boxes and loads macro names from
 * the macro group XML file into dMacros. The search tab lists every control name found across the
 * configuration trees. Its buttons choose a new current control by typed name, by list selection
 * or from the main editor's current control, and then call UpdatePages to refresh every page.
 * Closing the form clears the configuration's references to this editor, so later change events
 * stop refreshing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using SPISupport;
using System.Xml;

namespace VisualCfgEd
{
    public partial class KeyValEd : Form
    {
        /// <summary>
        /// Owning controller, set once in the constructor; supplies Cfg (configuration tree,
        /// current control, macro filename) and Owner.Control.FindCtrl for looking up controls by
        /// name.
        /// </summary>
        private cCtrlr    dCtrlr;

        /// <summary>
        /// Macro names collected by ReadMacroGrp, which only appends to the list; Init clears it
        /// before reading so the list holds one file's names.
        /// </summary>
        private List<string> dMacros = new List<string>();

        /// <summary>
        /// Macro group path copied from the configuration by Init; it stays null when the
        /// configured filename is empty.
        /// </summary>
        private string dMacroFilename;
        /// <summary>
        /// Control whose settings all pages display; UpdatePages reads its Name, so it must be
        /// non-null before any refresh.
        /// </summary>
        private cCtrl dCurrCtrl;

        /// <summary>
        /// Designer-created components built by InitializeComponent; the name prefixes group them
        /// by the tab page they belong to.
        /// </summary>
        private IContainer components;
        private TabControl tabControl1;
        private TabPage ActuateCtrlPage;
        private TabPage ActuateMacroPage;
        private TabPage ReloadListPage;
        private Panel panel1;
        private Panel panel3;
        private Label label5;
        private Panel panel4;
        private Label label6;
        private Label label7;
        private Label label10;
        private TextBox RLLRegBitStartTBx;
        private TextBox RLLRegBitIncrTBx;
        private TextBox RLLRegBitEndTBx;
        private Panel panel8;
        private ListBox RLLKeyLBx;
        private Button KeyLBxRLLDelBtn;
        private Button RLLKeyLBxClrBtn;
        private Button RLLKeyLBxInsertBtn;
        private TextBox RLLKeyTBx;
        private Panel panel5;
        private GroupBox groupBox2;
        private RadioButton RLLListEntryMethodRBtn;
        private RadioButton RLLAlgorithmMethodRBtn;
        private RadioButton RLLValCreationMethodRBtn;
        private Label label9;
        private Panel panel7;
        private Label label3;
        private Label label4;
        private Label label8;
        private TextBox RLLValStartTBx;
        private TextBox RLLValEndTBx;
        private Panel panel6;
        private ListBox RLLValLBx;
        private Button RLLValDelBtn;
        private Button RLLValClrBtn;
        private Button RLLValInsertBtn;
        private TextBox RLLValTBx;
        private TabPage USBIOPage;
        private TabPage FillPropertyPage;
        private TabPage ModifyInputPage;
        private TabPage ModifyOutputPage;
        private TabPage SearchPage;
        private Panel panel16;
        private Label label137;
        private Label label129;
        private Label label140;
        private Label label120;
        private Label label166;
        private Label label165;
        private Label label121;
        private Label label109;
        private TextBox textBox1;
        private Panel panel25;
        private Button GetVCECurrBtn;
        private Button CtrlsListingGoBtn;
        private ListBox CtrlLBx;
        private Label label134;
        private Label label135;
        private Label label136;
        private Panel panel10;
        private CheckBox UseCurrPlus1ChkBx;
        private Button CtrlSearchLastBtn;
        private Label label106;
        private Label CtrlIndexLbl;
        private Label label118;
        private Label label103;
        private Label label119;
        private TextBox CtrlSearchIndexTBx;
        private TextBox CtrlSearchEntryTBx;
        private Button CtrlSearchNextBtn;
        private Button CtrlSearchPrevBtn;
        private Button CtrlSearchExecBtn;
        private Label label72;
        private GroupBox groupBox1;
        private RadioButton CtrlSearchRegAddrRBtn;
        private RadioButton CtrlSearchNotCompletedRBtn;
        private RadioButton CtrlSearchTypeRBtn;
        private RadioButton CtrlSearchIndexRBtn;
        private RadioButton CtrlSearchNameSubStrRBtn;
        private RadioButton CtrlSearchNameRBtn;
        private Button CreateKeyListBtn;
        private Button CreateValListBtn;
        private Button RLLKeyLBxAppendBtn;
        private Button RLLValAppendBtn;
        private Label label15;
        private Label label14;
        private TextBox RLLKeyCountTBx;
        private Label label17;
        private Label label16;
        private TextBox RLLValCountTBx;
        private Panel panel12;
        private Panel panel13;
        private Label label19;
        private Panel panel15;
        private Panel panel17;
        private Label label25;
        private Panel panel19;
        private Label label21;
        private ComboBox FVKeyParam1CmbBx;
        private Label label22;
        private ComboBox FVValDataTypeCmbBx;
        private Label label20;
        private ComboBox FVKeyParam2CmbBx;
        private TextBox FVValParam2TBx;
        private TextBox FVValParam1TBx;
        private Label label23;
        private Label label24;
        private Panel panel14;
        private Label label26;
        private ListBox listBox2;
        private Button FVValParam2FalseBtn;
        private Button FVValParam1FalseBtn;
        private Button FVValParam2TrueBtn;
        private Button FVValParam1TrueBtn;
        private Panel panel9;
        private Button KeyValDelBtn;
        private Button KeyValClrBtn;
        private Button KeyValAppendBtn;
        private Button KeyValInsertBtn;
        private Label label18;
        private ListBox KeyValLBx;
        private TabPage ReloadListActuatorPage;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel CtrlNameTSLbl;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton UpdateCtrlTSBtn;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel StatusTSLbl;
        private Panel panel2;
        private Label label11;
        private Label label27;
        private Label label13;
        private TextBox RLLAKeyValPairsQtyTBx;
        private ComboBox RLLAAffectedCmbBx;
        private Label label1;
        private Panel panel11;
        private ListBox listBox1;
        private Label label2;
        private Panel panel18;
        private Label label12;
        private ListBox listBox3;
        private Panel panel20;
        private ListBox listBox4;
        private Label label28;
        private Panel panel21;
        private ComboBox ActCtrlAffectedCtrlCmbBx;
        private Label label29;
        private Label label30;
        private Label label32;
        private Panel panel22;
        private ListBox listBox5;
        private Label label31;
        private Panel panel23;
        private TextBox ActMacroMacroNameTBx;
        private Label label33;
        private Label label34;
        private Label label35;
        private Button AMTransferBtn;
        private ComboBox AMMacroNameListCmbBx;
        private Panel panel24;
        private ListBox listBox6;
        private Label label36;
        private Panel panel26;
        private ComboBox USBIOOffValCmbBx;
        private Label label37;
        private Label label38;
        private Label label39;
        private ComboBox USBIOResetableCmbBx;
        private ComboBox USBIOOnValCmbBx;
        private ComboBox USBIOChNameCmbBx;
        private Label label41;
        private Label label40;
        private Label label42;
        private Panel panel27;
        private ListBox listBox7;
        private Label label43;
        private Panel panel33;
        private Panel panel34;
        private Label label45;
        private Panel panel35;
        private Label label48;
        private ComboBox ModOutputFxNameCmbBx;
        private Panel panel36;
        private Label label50;
        private Panel panel37;
        private TextBox ModOutputDigitsTBx;
        private Label ModOutputDigitsLbl;
        private Panel panel38;
        private ListBox listBox8;
        private Label label52;
        private Panel panel28;
        private Panel panel29;
        private Label label44;
        private Panel panel30;
        private Label label46;
        private Label label47;
        private ComboBox MISourceCtrlCmbBx;
        private ComboBox MISubFxNameCmbBx;
        private Panel panel31;
        private Label label49;
        private Panel panel32;
        private TextBox MIParam2TBx;
        private TextBox MIParam1TBx;
        private Label label51;
        private Label label53;
        private Label label54;
        private ComboBox MIParam1SorceTypeCmbBx;
        private Label label55;
        private ComboBox MIDataTypeCmbBx;
        private Label label57;
        private Label label56;
        private ComboBox MIDestCtrlCmbBx;
        private Label label58;
        private ComboBox MIParam2SorceTypeCmbBx;
        private Panel panel39;
        private Label label59;
        private Label label60;
        private Label label61;
        private Label label62;
        private Label label63;
        private Label label64;
        private Label label65;
        private Label label67;
        private Label label66;
        private Label label68;
        private Label label69;
        private Label label70;
        private Label label71;
        private Label label73;
        private Label label74;
        private Label label75;
        private Label AMMacroFilenameLbl;
        private Label RLLValIncrLbl;
        private Timer timer1;
        private CheckBox KeyValFromClipBdChkBx;
        private Panel panel40;
        private CheckBox RLLOffsetKeyValsChkBx;
        private Label label79;
        private TextBox RLLLimitExtractValEndTBx;
        private Label label80;
        private TextBox RLLLimitExtractValStartTBx;
        private CheckBox RLLLimitExtractValChkBx;
        private Label label76;
        private TextBox RLLOffsetAmtTBx;
        private Label label77;
        private Panel panel41;
        private CheckBox UseCtrlListForUpdateChkBx;
        private ListBox CtrlUseLBx;
        private Button ClrCtrlUseLBxBtn;

        /// <summary>
        /// Order matters: InitializeComponent must build the combo boxes before Init fills them,
        /// and dCtrlr must be set before Init reads dCtrlr.Cfg.
        /// </summary>
        public KeyValEd(cCtrlr owner)
        { 
           InitializeComponent();
           dCtrlr = owner;

           // From here on, every OnAnyChange raised by the main window calls OwnerHasChanged on
           // this form.
           owner.MW.OnAnyChange += new cVisualCfgEd.AnyChangeHandler(OwnerHasChanged);

           // Init does not call UpdatePages, so the pages stay unfilled until a change event or a
           // search button supplies a control.
           Init();
         }

        private void Init()
        {
           // Takes the control that is current in the configuration when the form opens; the
           // search buttons can replace it later.
           dCurrCtrl = dCtrlr.Cfg.CurrCtrl;
           FillCmbBxs();
           // An empty filename means no macro group is configured. A null name passes this test,
           // makes ReadMacroGrp return false at its own null check and shows the message.
           if (dCtrlr.Cfg.MacroGroupFilename != "")
           {
               dMacroFilename = dCtrlr.Cfg.MacroGroupFilename;
               // Clearing first keeps names from an earlier read from piling up, since
               // ReadMacroGrp never clears the list itself.
               dMacros.Clear();
               // False comes back for a null configured filename or a missing file; an
               // XmlException from malformed content is thrown rather than returned as false.
               if (!ReadMacroGrp(dMacroFilename))
               {
                   MessageBox.Show("Error In Reading MacroGroup File. Check Path Name.");
               }
           }
        }

        /// <summary>
        /// Refreshes only while the configuration still holds an editor reference, which FormClosed
        /// sets to null, and while a current control exists, so UpdatePages never gets a null
        /// dCurrCtrl from here.
        /// </summary>
        public  void  OwnerHasChanged(object  owner,  VisualCfgEdInfo visualcfged_info)
        {
           if (dCtrlr.Cfg.KeyValEd != null && dCurrCtrl != null)
              UpdatePages();
        }

        /// <summary>
        /// Puts the control's name in the tool strip, blanks the status label, rebuilds the search
        /// list and then calls each page's update method in turn; dCurrCtrl must be non-null.
        /// </summary>
        private void UpdatePages()
        {
           CtrlNameTSLbl.Text = dCurrCtrl.Name;
           StatusTSLbl.Text = "";
           UpdateSearchList();
           UpdateActuateCtrlPage();
           UpdateActuateMacroPage();
           UpdateReLoadListPage();
           UpdateReLoadListActuatorPage();
           UpdateUSBIOCtrlPage();
           UpdateFillVariablePage();
           UpdateModifyInputPage();
           UpdateModifyOutputPage();
        }

        /// <summary>
        /// Adds items on every call and is called only from Init, so each list is built once per
        /// form; a second call would double every entry.
        /// </summary>
        private void FillCmbBxs()
        {
           FVKeyParam1CmbBx.Items.Add("AcceptableMin");
           FVKeyParam1CmbBx.Items.Add("EnSubCtrls");
           FVKeyParam1CmbBx.Items.Add("ForeColorB");
           FVKeyParam1CmbBx.Items.Add("ForeColorG");
           FVKeyParam1CmbBx.Items.Add("ForeColorR");
           FVKeyParam1CmbBx.Items.Add("HasSharedReg");
           FVKeyParam1CmbBx.Items.Add("HexStyle");
           FVKeyParam1CmbBx.Items.Add("RegLen");
           FVKeyParam1CmbBx.Items.Add("SaveKeyVal");
           FVKeyParam1CmbBx.Items.Add("SelfReset");
           FVKeyParam1CmbBx.Items.Add("SelfResetWithoutWrite");
           FVKeyParam1CmbBx.Items.Add("StdByteOrder");
           FVKeyParam1CmbBx.Items.Add("TextWidth");
           FVKeyParam1CmbBx.Items.Add("TrackBarMin");
           FVKeyParam1CmbBx.Items.Add("UseWeight");
           FVKeyParam1CmbBx.Items.Add("Visible");
           // Selects the first entry and sets Text to the same string, so the box shows
           // AcceptableMin before the user picks anything.
           FVKeyParam1CmbBx.SelectedIndex = 0;
           FVKeyParam1CmbBx.Text          = "AcceptableMin";

           // Choices for the second key parameter, each paired by name with a first-parameter
           // entry such as AcceptableMin and AcceptableMax.
           FVKeyParam2CmbBx.Items.Add("AcceptableMax");
           FVKeyParam2CmbBx.Items.Add("ResetValue");
           FVKeyParam2CmbBx.Items.Add("TrackBarMax");
           FVKeyParam2CmbBx.SelectedIndex = 0;
           FVKeyParam2CmbBx.Text          = "AcceptableMax";

           // Data types offered for the value fields; Bool is preselected.
           FVValDataTypeCmbBx.Items.Add("Bool");
           FVValDataTypeCmbBx.Items.Add("Double");
           FVValDataTypeCmbBx.Items.Add("Hex");
           FVValDataTypeCmbBx.Items.Add("Int");
           FVValDataTypeCmbBx.Items.Add("String");
           FVValDataTypeCmbBx.SelectedIndex = 0;
           FVValDataTypeCmbBx.Text          = "Bool";
       }

        /// <summary>
        /// Scans the XML fragment one node at a time. section holds the name of the last element
        /// seen, attrs holds that element's attributes, and test holds the first attribute of the
        /// last Section element. While test is MACRO, each Name element adds the value of its first
        /// attribute to dMacros. Example: with a root element followed by Section(Type=MACRO),
        /// Name(V=A) and Name(V=B), the list gains A and B.
        /// </summary>
        public bool ReadMacroGrp(string  filename)
        { bool   retval = true;
          FileInfo  finfo;
          bool      first_pass = true;
          bool      first_section = true;
          string    section = "";
          string    test = "";
          List<cXMLAttr>   attrs    = new List<cXMLAttr>();
          List<string>     tokens   = new List<string>();

          // Checks the configuration's filename, not the filename parameter, so a caller-supplied
          // path is refused whenever the configured name is null.
          if (dCtrlr.Cfg.MacroGroupFilename == null)
             return false;

          finfo = new FileInfo(filename);
          // A missing file returns false before any reader is opened; Init turns that into a
          // message box.
          if (!finfo.Exists)
          {  retval = false;
             return retval;
          }
          
          XmlReaderSettings  xrs = new XmlReaderSettings();
          // Fragment conformance accepts more than one top-level element. Dropping whitespace and
          // comments keeps blank lines and remarks from reaching the loop as nodes.
          xrs.ConformanceLevel   = ConformanceLevel.Fragment;
          xrs.IgnoreWhitespace   = true;
          xrs.IgnoreComments     = true;
          XmlReader xmlrdr = XmlReader.Create(filename, xrs);
          // MoveToContent stops on the first element, and the first Read below then moves past it,
          // so the loop body first sees the node after that element.
          xmlrdr.MoveToContent();                           // skip to first Node in file
          while (xmlrdr.Read())
          {  //
             // where we are in the file...
             //                               MIS Write
             //                               ---------
             // first pass thru loop          null
             // at start of Section Def       null            EndElement
             // found <Section>               null            Element
             // found </Section>              null            EndElement
             // first StartElement of data    (name of data)  StartElement
             // found attrs of element data
             // loop: Read                    (name of data)  Text | EOL | Whitespace
             //       MIS write...

             if (xmlrdr.NodeType == XmlNodeType.EndElement)
             {  if (!first_section && first_pass )
                {   first_section = true;
                }
                if (!first_pass)
                {  first_pass = true;
                }
             }
             else
             {
                // On each start element the attribute list is rebuilt from scratch.
                // MoveToNextAttribute leaves the reader on the last attribute, and the next Read
                // continues with the node that follows the element.
                if (xmlrdr.NodeType == XmlNodeType.Element)
                {  attrs.Clear();
                   section = xmlrdr.Name;
                   while (xmlrdr.MoveToNextAttribute())
                   {  cXMLAttr attr = new cXMLAttr();
                      attr.Name  = xmlrdr.Name;         // read in attributes
                      attr.Value = xmlrdr.Value;
                      attrs.Add(attr);
                   }
                }
                // section keeps the last element name across text nodes, so this also runs for
                // text inside a Section. A Section is expected to carry its kind as its first
                // attribute.
                if (section == "Section")
                {  test = attrs[0].Value;
                }

                // test keeps its value until another Section element changes it, so Name elements
                // after a MACRO section's end tag still count until the next Section sets a
                // different kind.
                if (test == "MACRO")
                {  if (  first_section)
                   {   first_section = false;
                   }

                   if (section == "Name")
                   {
                       // Uses the first attribute whatever its name, so the macro name must be the
                       // first attribute written on each Name element.
                       dMacros.Add(attrs[0].Value);
                   }
                } // if test
             }
          } // while
          // Closes the file only after the loop reaches the end of the input.
          xmlrdr.Close();

          // Still true when the file contained no MACRO section and dMacros gained nothing.
          return retval;
        }

        /// <summary>
        /// Rebuilds CtrlLBx from scratch in a fixed order: Global pages, ADCBase pages, ADC
        /// channels, AUX channels, Eng pages, EngADC channels, then EngAUX channels. Within each
        /// page it adds the page's own controls, then each panel's controls followed by that
        /// panel's groups' controls. Only names from Ctrls collections are added, not the names of
        /// pages, panels or groups, and repeated names are kept.
        /// </summary>
        private void UpdateSearchList()
        { int  p;
           int  c;
           int  g;
           int  t;
           CtrlLBx.Items.Clear();
           for (p = 0; p < dCtrlr.Cfg.Global.Pages.Count; p++)
           {
              for (c = 0; c < dCtrlr.Cfg.Global.Pages[p].Ctrls.Count; c++)
                 CtrlLBx.Items.Add(dCtrlr.Cfg.Global.Pages[p].Ctrls[c].Name);
              for (t = 0; t < dCtrlr.Cfg.Global.Pages[p].Panels.Count; t++)
              {
                 for (c = 0; c < dCtrlr.Cfg.Global.Pages[p].Panels[t].Ctrls.Count; c++)
                    CtrlLBx.Items.Add(dCtrlr.Cfg.Global.Pages[p].Panels[t].Ctrls[c].Name);
                 for (g = 0; g < dCtrlr.Cfg.Global.Pages[p].Panels[t].Groups.Count; g++)
                    for (c = 0; c < dCtrlr.Cfg.Global.Pages[p].Panels[t].Groups[g].Ctrls.Count; c++)
                       CtrlLBx.Items.Add(dCtrlr.Cfg.Global.Pages[p].Panels[t].Groups[g].Ctrls[c].Name);
              }
           }

           // ADCBase has the same page, panel and group layout as Global, so it is walked the same
           // way.
           for (p = 0; p < dCtrlr.Cfg.ADCBase.Pages.Count; p++)
           {
              for (c = 0; c < dCtrlr.Cfg.ADCBase.Pages[p].Ctrls.Count; c++)
                 CtrlLBx.Items.Add(dCtrlr.Cfg.ADCBase.Pages[p].Ctrls[c].Name);
              for (t = 0; t < dCtrlr.Cfg.ADCBase.Pages[p].Panels.Count; t++)
              {
                 for (c = 0; c < dCtrlr.Cfg.ADCBase.Pages[p].Panels[t].Ctrls.Count; c++)
                    CtrlLBx.Items.Add(dCtrlr.Cfg.ADCBase.Pages[p].Panels[t].Ctrls[c].Name);
                 for (g = 0; g < dCtrlr.Cfg.ADCBase.Pages[p].Panels[t].Groups.Count; g++)
                    for (c = 0; c < dCtrlr.Cfg.ADCBase.Pages[p].Panels[t].Groups[g].Ctrls.Count; c++)
                       CtrlLBx.Items.Add(dCtrlr.Cfg.ADCBase.Pages[p].Panels[t].Groups[g].Ctrls[c].Name);
              }
           }

           // Channel-based trees add one outer level: every channel's pages are walked exactly
           // like a single set of pages.
           for (int i = 0; i < dCtrlr.Cfg.ADC.Channels.Count; i++)
           { for (p = 0; p < dCtrlr.Cfg.ADC.Channels[i].Pages.Count; p++)
             { for (c = 0; c < dCtrlr.Cfg.ADC.Channels[i].Pages[p].Ctrls.Count; c++)
                  CtrlLBx.Items.Add(dCtrlr.Cfg.ADC.Channels[i].Pages[p].Ctrls[c].Name);
               for (t = 0; t < dCtrlr.Cfg.ADC.Channels[i].Pages[p].Panels.Count; t++)
               {
                  for (c = 0; c < dCtrlr.Cfg.ADC.Channels[i].Pages[p].Panels[t].Ctrls.Count; c++)
                     CtrlLBx.Items.Add(dCtrlr.Cfg.ADC.Channels[i].Pages[p].Panels[t].Ctrls[c].Name);
                  for (g = 0; g < dCtrlr.Cfg.ADC.Channels[i].Pages[p].Panels[t].Groups.Count; g++)
                     for (c = 0; c < dCtrlr.Cfg.ADC.Channels[i].Pages[p].Panels[t].Groups[g].Ctrls.Count; c++)
                        CtrlLBx.Items.Add(dCtrlr.Cfg.ADC.Channels[i].Pages[p].Panels[t].Groups[g].Ctrls[c].Name);
               }
             }
           }

           for (int i = 0; i < dCtrlr.Cfg.AUX.Channels.Count; i++)
           { for (p = 0; p < dCtrlr.Cfg.AUX.Channels[i].Pages.Count; p++)
             { for (c = 0; c < dCtrlr.Cfg.AUX.Channels[i].Pages[p].Ctrls.Count; c++)
                  CtrlLBx.Items.Add(dCtrlr.Cfg.AUX.Channels[i].Pages[p].Ctrls[c].Name);
               for (t = 0; t < dCtrlr.Cfg.AUX.Channels[i].Pages[p].Panels.Count; t++)
               {
                  for (c = 0; c < dCtrlr.Cfg.AUX.Channels[i].Pages[p].Panels[t].Ctrls.Count; c++)
                     CtrlLBx.Items.Add(dCtrlr.Cfg.AUX.Channels[i].Pages[p].Panels[t].Ctrls[c].Name);
                  for (g = 0; g < dCtrlr.Cfg.AUX.Channels[i].Pages[p].Panels[t].Groups.Count; g++)
                     for (c = 0; c < dCtrlr.Cfg.AUX.Channels[i].Pages[p].Panels[t].Groups[g].Ctrls.Count; c++)
                        CtrlLBx.Items.Add(dCtrlr.Cfg.AUX.Channels[i].Pages[p].Panels[t].Groups[g].Ctrls[c].Name);
               }
             }
           }

           for (p = 0; p < dCtrlr.Cfg.Eng.Pages.Count; p++)
           {
              for (c = 0; c < dCtrlr.Cfg.Eng.Pages[p].Ctrls.Count; c++)
                 CtrlLBx.Items.Add(dCtrlr.Cfg.Eng.Pages[p].Ctrls[c].Name);
              for (t = 0; t < dCtrlr.Cfg.Eng.Pages[p].Panels.Count; t++)
              {
                 for (c = 0; c < dCtrlr.Cfg.Eng.Pages[p].Panels[t].Ctrls.Count; c++)
                    CtrlLBx.Items.Add(dCtrlr.Cfg.Eng.Pages[p].Panels[t].Ctrls[c].Name);
                 for (g = 0; g < dCtrlr.Cfg.Eng.Pages[p].Panels[t].Groups.Count; g++)
                    for (c = 0; c < dCtrlr.Cfg.Eng.Pages[p].Panels[t].Groups[g].Ctrls.Count; c++)
                       CtrlLBx.Items.Add(dCtrlr.Cfg.Eng.Pages[p].Panels[t].Groups[g].Ctrls[c].Name);
              }
           }

           for (int i = 0; i < dCtrlr.Cfg.EngADC.Channels.Count; i++)
           { for (p = 0; p < dCtrlr.Cfg.EngADC.Channels[i].Pages.Count; p++)
             { for (c = 0; c < dCtrlr.Cfg.EngADC.Channels[i].Pages[p].Ctrls.Count; c++)
                  CtrlLBx.Items.Add(dCtrlr.Cfg.EngADC.Channels[i].Pages[p].Ctrls[c].Name);
               for (t = 0; t < dCtrlr.Cfg.EngADC.Channels[i].Pages[p].Panels.Count; t++)
               {
                  for (c = 0; c < dCtrlr.Cfg.EngADC.Channels[i].Pages[p].Panels[t].Ctrls.Count; c++)
                     CtrlLBx.Items.Add(dCtrlr.Cfg.EngADC.Channels[i].Pages[p].Panels[t].Ctrls[c].Name);
                  for (g = 0; g < dCtrlr.Cfg.EngADC.Channels[i].Pages[p].Panels[t].Groups.Count; g++)
                     for (c = 0; c < dCtrlr.Cfg.EngADC.Channels[i].Pages[p].Panels[t].Groups[g].Ctrls.Count; c++)
                        CtrlLBx.Items.Add(dCtrlr.Cfg.EngADC.Channels[i].Pages[p].Panels[t].Groups[g].Ctrls[c].Name);
               }
             }
           }

           for (int i = 0; i < dCtrlr.Cfg.EngAUX.Channels.Count; i++)
           { for (p = 0; p < dCtrlr.Cfg.EngAUX.Channels[i].Pages.Count; p++)
             { for (c = 0; c < dCtrlr.Cfg.EngAUX.Channels[i].Pages[p].Ctrls.Count; c++)
                  CtrlLBx.Items.Add(dCtrlr.Cfg.EngAUX.Channels[i].Pages[p].Ctrls[c].Name);
               for (t = 0; t < dCtrlr.Cfg.EngAUX.Channels[i].Pages[p].Panels.Count; t++)
               {
                  for (c = 0; c < dCtrlr.Cfg.EngAUX.Channels[i].Pages[p].Panels[t].Ctrls.Count; c++)
                     CtrlLBx.Items.Add(dCtrlr.Cfg.EngAUX.Channels[i].Pages[p].Panels[t].Ctrls[c].Name);
                  for (g = 0; g < dCtrlr.Cfg.EngAUX.Channels[i].Pages[p].Panels[t].Groups.Count; g++)
                     for (c = 0; c < dCtrlr.Cfg.EngAUX.Channels[i].Pages[p].Panels[t].Groups[g].Ctrls.Count; c++)
                        CtrlLBx.Items.Add(dCtrlr.Cfg.EngAUX.Channels[i].Pages[p].Panels[t].Groups[g].Ctrls[c].Name);
               }
             }
           }

           // Gives the list box focus so the refreshed list can be scrolled or picked from the
           // keyboard right away.
           CtrlLBx.Select();
        }

        /// <summary>
        /// Acts only when CtrlSearchNameRBtn is checked; the typed text is looked up through
        /// FindCtrl under the VisualCfgEd scope, and a match becomes the current control.
        /// </summary>
        private void CtrlSearchExecBtn_Click(object sender, EventArgs e)
        {
           cCtrl  target = null;

           if (CtrlSearchNameRBtn.Checked)
           {  target = dCtrlr.Owner.Control.FindCtrl("VisualCfgEd", CtrlSearchEntryTBx.Text);
              if (target == null)
              {  MessageBox.Show(CtrlSearchEntryTBx.Text + " not found.");
                 return;
              }
              // Container entries of type Page, Pnl or Grp are refused, so dCurrCtrl only ever
              // holds a control reached by this search path.
              if (target.Type == "Page" || target.Type == "Pnl" || target.Type == "Grp")
              {  MessageBox.Show("Ctrl.Type should not be 'Channel,Page,Pnl,or Grp'. Ctrl.Type = " + target.Type);
                 return;
              }
              if (target != null)
              {  dCurrCtrl = target;
                 UpdatePages();
              }
           }
        }

        /// <summary>
        /// Reads the main editor's current control and applies the same null and container-type
        /// checks as the name search.
        /// </summary>
        private void GetVCECurrBtn_Click(object sender, EventArgs e)
        {
           cCtrl target = null;

           target = dCtrlr.Cfg.CurrCtrl;
           if (target == null)
           {  MessageBox.Show("VCE current ctrl is null.");
              return;
           }
           if (target.Type == "Page" || target.Type == "Pnl" || target.Type == "Grp")
           {  MessageBox.Show("Ctrl.Type should not be 'Channel,Page,Pnl,or Grp'. Ctrl.Type = " + target.Type);
              return;
           }
           // With UseCtrlListForUpdateChkBx checked, the name is only appended to CtrlUseLBx and
           // dCurrCtrl stays unchanged; clicking again for the same control adds its name a second
           // time.
           if (target != null)
           {  if (UseCtrlListForUpdateChkBx.Checked)
                  CtrlUseLBx.Items.Add(target.Name);
              else
              {
                  dCurrCtrl = target;
                  UpdatePages();
              }
           }
        }

        /// <summary>
        /// With nothing selected it returns. Otherwise it resolves the selected name through
        /// FindCtrl and refreshes every page. No container-type check is made, because
        /// UpdateSearchList fills the list only from Ctrls collections.
        /// </summary>
        private void CtrlsListingGoBtn_Click(object sender, EventArgs e)
        {
            if (CtrlLBx.SelectedItem == null)
                return;
            dCurrCtrl = dCtrlr.Owner.Control.FindCtrl("VisualCfgEd",(string) CtrlLBx.SelectedItem);
            UpdatePages();
        }

        /// <summary>
        /// Clearing Cfg.KeyValEd makes OwnerHasChanged skip its refresh for any change event that
        /// still arrives; the shared VisCfgEdInfo is cleared along with it.
        /// </summary>
        private void KeyValEd_FormClosed(object sender, FormClosedEventArgs e)
        {
           dCtrlr.Cfg.KeyValEd = null;
           dCtrlr.Cfg.VisCfgEdInfo = null;
        }
    }
}
