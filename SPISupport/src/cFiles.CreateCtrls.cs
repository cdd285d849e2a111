/*
 * Builds a channel's Windows Forms layout from parsed XML attribute lists at three levels: panels
 * placed on tab pages, group boxes placed inside panels, and single controls placed on a page,
 * panel or group. Each method reads its attributes by fixed position in the list and creates the
 * Forms control. It then records a wrapper (cPanel, cGroup or cCtrl) in the channel's Pages model
 * and adds the real control to the matching container under dCtrlr.MW.TabControl1. CreateGroup and
 * CreateCtrl index into the Pages, Panels and Groups lists with the indexes that name lookups
 * return, so the container a name refers to must already have been added by an earlier call. Mouse
 * clicks on each panel, group and control, plus type-specific input events, go to shared handlers
 * on dCtrlr.Control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Linq.Expressions;
using WindowsControlLibrary1;

namespace SPISupport
{
    public partial class cFiles
    {
        /// <summary>
        /// Attribute positions: 0 name, 1 owning page name, 2 to 5 left, top, width, height, 6 to 8
        /// red, green, blue. The cPanel wrapper is recorded in the page model before the Panel is
        /// placed on the TabPage held as that page's Thepage.
        /// </summary>
        private void CreatePanel(List<cXMLAttr> AttrList, cChannel chan)
        {
            Panel MyPanel = new Panel();
            MyPanel.Name = AttrList[0].Value;
            string ppname = AttrList[1].Value;
            int red = Convert.ToInt32(AttrList[6].Value);
            int green = Convert.ToInt32(AttrList[7].Value);
            int blue = Convert.ToInt32(AttrList[8].Value);
            MyPanel.BackColor = Color.FromArgb(red, green, blue);
            // Only the page part of the returned Indexes is used; a name resolving to -1 makes
            // chan.Pages[ppind] throw.
            int ppind = chan.ConvertPageName2Index(ppname).page;
            MyPanel.Left = Convert.ToInt32(AttrList[2].Value);
            MyPanel.Top = Convert.ToInt32(AttrList[3].Value);
            MyPanel.Width = Convert.ToInt32(AttrList[4].Value);
            MyPanel.Height = Convert.ToInt32(AttrList[5].Value);
            //Emulate Panel having a border
            int borderthickness = 3;
            // The 3-pixel shift leaves a strip above the panel, and the same 3 pixels are added
            // again below it when the page's scroll area is sized.
            MyPanel.Top += borderthickness;
            chan.Pages[ppind].Panels.Add(new cPanel(MyPanel, ppname, red, green, blue));
            int ind = dCtrlr.MW.TabControl1.TabPages.IndexOf(chan.Pages[ppind].Thepage);
            TabPage thepage = dCtrlr.MW.TabControl1.TabPages[ind];
            //Must create event handler first!
            MyPanel.MouseClick += new MouseEventHandler(dCtrlr.Control.Any_MouseClick);
            thepage.Controls.Add(MyPanel);
            //If page scroll size height smaller than panel assume modifying page height to accomondate panel
            Size pgscsize = thepage.AutoScrollMinSize;
            // Example: top 100 and height 50 give Top 103, so the required scroll height is 103 +
            // 50 + 3 = 156. A current minimum height of 120 becomes 156 with the width kept, while
            // a current 200 stays unchanged.
            Size newpgscsize = new Size(thepage.AutoScrollMinSize.Width, MyPanel.Top + MyPanel.Height + borderthickness);
            if (newpgscsize.Height > pgscsize.Height)
            {
                thepage.AutoScrollMinSize = newpgscsize;
            }
        }
        /// <summary>
        /// Attribute positions: 0 name, 1 owning panel name, 2 caption, 3 to 6 bounds, 7 to 9
        /// colour. The panel name resolves to both a page and a panel index, and the GroupBox is
        /// added as a child of that panel's actual Panel control.
        /// </summary>
        private void CreateGroup(List<cXMLAttr> AttrList, cChannel chan)
        {
            GroupBox MyGroup = new GroupBox();
            MyGroup.Name = AttrList[0].Value;
            MyGroup.Text = AttrList[2].Value;
            string pnlname = AttrList[1].Value;
            int red = Convert.ToInt32(AttrList[7].Value);
            int green = Convert.ToInt32(AttrList[8].Value);
            int blue = Convert.ToInt32(AttrList[9].Value);
            MyGroup.BackColor = Color.FromArgb(red, green, blue);
            Indexes inds = chan.ConvertPanelName2Index(pnlname);
            int ppind = inds.page;
            int pnlind = inds.panel;
            MyGroup.Left = Convert.ToInt32(AttrList[3].Value);
            MyGroup.Top = Convert.ToInt32(AttrList[4].Value);
            MyGroup.Width = Convert.ToInt32(AttrList[5].Value);
            MyGroup.Height = Convert.ToInt32(AttrList[6].Value);
            chan.Pages[ppind].Panels[pnlind].Groups.Add(new cGroup(MyGroup, pnlname, red, green, blue));
            int ind1 = dCtrlr.MW.TabControl1.TabPages.IndexOf(chan.Pages[ppind].Thepage);
            // ind2 is the panel's position among the page's child controls, so the GroupBox goes
            // into the same Panel object stored as Thepanel.
            int ind2 = dCtrlr.MW.TabControl1.TabPages[ind1].Controls.IndexOf(chan.Pages[ppind].Panels[pnlind].Thepanel);
            dCtrlr.MW.TabControl1.TabPages[ind1].Controls[ind2].Controls.Add(MyGroup);
            // Unlike CreatePanel, the click handler is attached after the GroupBox is already
            // parented.
            MyGroup.MouseClick += new MouseEventHandler(dCtrlr.Control.Any_MouseClick);
        }
        /// <summary>
        /// Attributes surround a variable-length list: 0 name, 1 page, 2 panel, 3 group, 4 SCtrl, 5
        /// the count n, then n list values. Everything after is read at an offset from nctrls,
        /// which becomes n + 1. Example with n = 2: values at 6 and 7, nctrls 3, text 8, type code
        /// 9, usage 10, read/write 11, bounds 12 to 15, colour 16 to 18, register address 19
        /// through latchable 24, Bold 25, multiline 26, scroll bars 27, drop-down style 28, so at
        /// least 29 entries are needed.
        /// </summary>
        private void CreateCtrl(List<cXMLAttr> AttrList, cChannel chan)
        {
            int red, green, blue;
            int Nbits = 0;
            int usage = 0x1;
            ulong regaddr, weight;
            int nctrls, regcnt, readwrite;
            int iPanel = 0;
            int iGroup = 0, cpind;
            byte lsb, msb;
            bool latchable;
            string pname, CtrlStr, CtrlType, gname, page, SCtrl;
            bool Bold, multiline;
            int ScBars, DLs;
            System.Windows.Forms.Control MyControl = null;
            List<string> LiVals = new List<string>();
            SCtrl = AttrList[4].Value;
            nctrls = Convert.ToInt32(AttrList[5].Value);
            for (int i = 0; i < nctrls; i++)
            {
                LiVals.Add(AttrList[5 + i + 1].Value);
            }
            // After the increment, 5 + nctrls is the first index past the list values.
            nctrls += 1;
            CtrlType = AttrList[6 + nctrls].Value;
            readwrite = Convert.ToInt32(AttrList[8 + nctrls].Value);
            // Boolean attributes must read True or False in any letter case; Convert.ToBoolean
            // throws FormatException on anything else, including 1 and 0.
            Bold = Convert.ToBoolean(AttrList[22 + nctrls].Value);
            multiline = Convert.ToBoolean(AttrList[23 + nctrls].Value);
            ScBars = Convert.ToInt32(AttrList[24 + nctrls].Value);
            DLs = Convert.ToInt32(AttrList[25 + nctrls].Value);
            // Each recognised type code creates its control and wires its type-specific event; any
            // other code leaves MyControl null, and the member accesses after the chain then throw
            // a NullReferenceException.
            if (CtrlType == "ChkBx")
            {
                MyControl = new CheckBox();
                MyControl.Click += new EventHandler(dCtrlr.Control.Any_Click);
            }
            else if (CtrlType == "Btn")
            {
                // This 23-pixel minimum height is also the value the button height check further
                // down falls back to.
                MyControl = new Button();
                ((Button)MyControl).MinimumSize = new Size(MyControl.MinimumSize.Width, 23);
                ((Button)MyControl).UseVisualStyleBackColor = true;
                ((Button)MyControl).Click += new EventHandler(dCtrlr.Control.Any_Click);
            }
            else if (CtrlType == "RBtn")
            {
                MyControl = new RadioButton();
                ((RadioButton)MyControl).Click += new EventHandler(dCtrlr.Control.Any_Click);
            }
            else if (CtrlType == "Lbl")
            {
                MyControl = new Label();
            }
            else if (CtrlType == "Dlbl")
            {
                // Dlbl builds the same Label as Lbl, but only Lbl is given the TextChanged handler
                // at the end.
                MyControl = new Label();
            }
            else if (CtrlType == "TBx")
            {
                MyControl = new TextBox();
                ((TextBox)MyControl).Leave += new EventHandler(dCtrlr.Control.Any_Leave);
                ((TextBox)MyControl).BorderStyle = BorderStyle.FixedSingle;
                ((TextBox)MyControl).Multiline = multiline;
                // Only readwrite values 2 and 3 set ReadOnly here; any other value keeps the
                // TextBox default.
                if (readwrite == 2 | readwrite == 3)
                {
                    ((TextBox)MyControl).ReadOnly = false;
                }
                ((TextBox)MyControl).Text = "";
                // ScBars 0 to 3 map to None, Horizontal, Vertical and Both; any other value falls
                // back to None.
                switch (ScBars)
                {
                    case 0:
                        {
                            ((TextBox)MyControl).ScrollBars = ScrollBars.None;
                            break;
                        }

                    case 1:
                        {
                            ((TextBox)MyControl).ScrollBars = ScrollBars.Horizontal;
                            break;
                        }

                    case 2:
                        {
                            ((TextBox)MyControl).ScrollBars = ScrollBars.Vertical;
                            break;
                        }

                    case 3:
                        {
                            ((TextBox)MyControl).ScrollBars = ScrollBars.Both;
                            break;
                        }

                    default:
                        {
                            ((TextBox)MyControl).ScrollBars = ScrollBars.None;
                            break;
                        }
                }
            }
            else if (CtrlType == "LBx")
            {
                // Only the control named GenRW0LBx gets the GenRW0ListBox type and a fixed-pitch
                // Courier New 8 font; the ListBox cast below needs that type to be a ListBox.
                if (AttrList[0].Value == "GenRW0LBx")
                {
                    MyControl = new GenRW0ListBox();
                    Font myfont = new Font("Courier New", 8);
                    MyControl.Font = myfont;
                }
                else
                    
                {
                        MyControl = new ListBox();
                }
                    ((ListBox)MyControl).Leave  += new EventHandler(dCtrlr.Control.Any_Leave);
                // For list boxes ScBars acts only as a flag: any positive value keeps the scroll
                // bar always visible, and 0 or less leaves the default.
                if (ScBars > 0)
                {
                    ((ListBox)MyControl).ScrollAlwaysVisible = true;
                }
            }
            else if (CtrlType == "CmbBx")
            {
                MyControl = new ComboBox();
                ((ComboBox)MyControl).SelectionChangeCommitted += new EventHandler(dCtrlr.Control.Any_SelectionChangeCommitted);
                // DLs 0, 1 and 2 select Simple, DropDown and DropDownList; anything else becomes
                // DropDown.
                switch (DLs)
                {
                    case 0:
                        {
                            ((ComboBox)MyControl).DropDownStyle = ComboBoxStyle.Simple;
                            break;
                        }

                    case 1:
                        {
                            ((ComboBox)MyControl).DropDownStyle = ComboBoxStyle.DropDown;
                            break;
                        }

                    case 2:
                        {
                            ((ComboBox)MyControl).DropDownStyle = ComboBoxStyle.DropDownList;
                            break;
                        }

                    default:
                        {
                            ((ComboBox)MyControl).DropDownStyle = ComboBoxStyle.DropDown;
                            break;
                        }
                }
            }
            else if (CtrlType == "CSldr")
            {
                // Both slider buttons raise the shared Any_Click handler, and the caption comes
                // from the same text attribute that later sets Text.
                MyControl = new SliderControl();
                ((SliderControl)MyControl).ReadBtnClick += new SliderControl.ReadBtnHandler(dCtrlr.Control.Any_Click);
                ((SliderControl)MyControl).ExecBtnClick += new SliderControl.ExecBtnHandler(dCtrlr.Control.Any_Click);
                ((SliderControl)MyControl).TextWidth = 151;
                ((SliderControl)MyControl).SliderText = AttrList[5 + nctrls].Value;
            }
            else if (CtrlType == "CSpinr")
            {
                // Value changes are observed on the inner spin control, so the cast requires
                // SpinControl to be a NumericUpDown.
                MyControl = new SpinnerControl();
                ((NumericUpDown)((SpinnerControl)MyControl).SpinControl).ValueChanged += new EventHandler(dCtrlr.Control.Any_ValueChanged);
            }
            // From here on every created control is tracked and click-wired, even if none of the
            // container branches below accepts it.
            dCtrlr.Control.TrackedControls.Add(MyControl);
            MyControl.MouseClick += new MouseEventHandler(dCtrlr.Control.Any_MouseClick);
            MyControl.Name = AttrList[0].Value;
            // Text is trimmed here, while a slider's caption was set earlier from the untrimmed
            // value.
            MyControl.Text = AttrList[5 + nctrls].Value.Trim();
            if (Bold)
            {
                // The bold font keeps the control's current family and size, which for GenRW0LBx
                // is the Courier New font set above.
                Font newFont = new Font(MyControl.Font, FontStyle.Bold);
                MyControl.Font = newFont;
            }
            MyControl.Visible = true;
            red = Convert.ToInt32(AttrList[13 + nctrls].Value);
            green = Convert.ToInt32(AttrList[14 + nctrls].Value);
            blue = Convert.ToInt32(AttrList[15 + nctrls].Value);
            // Buttons keep their visual-style back colour, but the red, green and blue values are
            // still read and passed to the cCtrl.
            if ((CtrlType == "Btn") == false)
            {
                MyControl.BackColor = Color.FromArgb(red, green, blue);
            }
            page = AttrList[1].Value;
            pname = AttrList[2].Value;
            MyControl.Left = Convert.ToInt32(AttrList[9 + nctrls].Value);
            MyControl.Top = Convert.ToInt32(AttrList[10 + nctrls].Value);
            MyControl.Width = Convert.ToInt32(AttrList[11 + nctrls].Value);
            MyControl.Height = Convert.ToInt32(AttrList[12 + nctrls].Value);
            // CtrlStr reads the same index as CtrlType, so the control string stored in the cCtrl
            // is the type code.
            CtrlStr = AttrList[6 + nctrls].Value;
            usage = Convert.ToInt32(AttrList[7 + nctrls].Value);
            // The register address is read as hexadecimal without a prefix, while the weight below
            // is parsed as decimal.
            regaddr = ulong.Parse(AttrList[16 + nctrls].Value, System.Globalization.NumberStyles.HexNumber);
            // Convert.ToByte limits the register count to 0 to 255 and throws above that, even though
            // it is stored in an int.
            regcnt = Convert.ToByte(AttrList[17 + nctrls].Value);
            lsb = Convert.ToByte(AttrList[18 + nctrls].Value);
            msb = Convert.ToByte(AttrList[19 + nctrls].Value);
            // The weight is decimal, unlike the hex register address, so a value containing hex
            // letters throws FormatException.
            weight = Convert.ToUInt64(AttrList[20 + nctrls].Value);
            latchable = Convert.ToBoolean(AttrList[21 + nctrls].Value);
            // With a minimum height of 23 the threshold is 28.75: a stored height of 20 or 28
            // becomes 23, while 29 or more is kept.
            if (CtrlType == "Btn")
            {
                //Committee has it's own height, changing the height could cause issue.
                //Just want to ensure, it at least, set to the recommended size
                if (MyControl.Height < MyControl.MinimumSize.Height * 1.25)
                MyControl.Height = MyControl.MinimumSize.Height;
            }
            if (CtrlType == "CSldr")
            {
                // Example: if DetermineNumofBits returns 8, the track bar maximum is 2^8 - 1 =
                // 255; the double from Math.Pow is truncated to int.
                Nbits = DetermineNumofBits(regcnt, msb, lsb);
                ((SliderControl)MyControl).TrackBarMax = (int)Math.Pow(2, Nbits) - 1;
            }
            if (CtrlType == "RBtn")
            {
                // Only these three radix buttons are nudged: each moves down 2 pixels, and
                // Bin0RBtn also moves right 2.
                if (MyControl.Name == "Bin0RBtn" | MyControl.Name == "Hex0RBtn" | MyControl.Name == "Dec0RBtn")
                {
                    MyControl.Top += 2;// radix point was moved optimal to align with bin text box
                    if (MyControl.Name == "Bin0RBtn")
                    {
                        MyControl.Left += 2; //radix point was moved optimal to aligne with bin text box
                    }
                }
            }
            int ppind, pnlind, gpind;
            gname = AttrList[3].Value;
            // Which names are empty picks the container: panel when group and page are empty,
            // group when panel and page are empty, page when group and panel are empty. If all
            // three are empty, the panel branch runs with an empty name. If two or more are set,
            // no branch runs and the control is neither recorded nor placed.
            if (gname == "" & page == "")
            {
                Indexes inds = chan.ConvertPanelName2Index(pname);
                pnlind = inds.panel;
                ppind = inds.page;
                // A -1 index means the name did not resolve; the control is then only reported in
                // a message box and not added.
                if (pnlind != -1 & ppind != -1)
                {
                    // The cCtrl gets the panel name with null page and group slots; the other two
                    // branches fill their own slot the same way.
                    chan.Pages[ppind].Panels[pnlind].Ctrls.Add(new cCtrl(MyControl, LiVals, chan, null, pname, null, SCtrl, CtrlStr, usage, readwrite, regaddr, regcnt, lsb, msb, weight, latchable, red, green, blue, Bold, multiline, ScBars, DLs));
                    cPanel panel = chan.Pages[ppind].Panels[pnlind];
                    // Searches every tab page for the panel and keeps its position on the first
                    // page that holds it; that position is then applied to the page found through
                    // the model, cpind.
                    for (int i = 0; i < dCtrlr.MW.TabControl1.TabPages.Count; i++)
                    {
                        iPanel = dCtrlr.MW.TabControl1.TabPages[i].Controls.IndexOf(panel.Thepanel);
                        if (iPanel != -1)
                        {
                            break;
                        }
                    }
                    cpind = dCtrlr.MW.TabControl1.TabPages.IndexOf(chan.Pages[ppind].Thepage);
                    dCtrlr.MW.TabControl1.TabPages[cpind].Controls[iPanel].Controls.Add(MyControl);
                }
                else
                {
                    MessageBox.Show("inds.panel = " + Convert.ToInt32(pnlind) + "inds.page = " + Convert.ToInt32(ppind), "Index Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else if (pname == "" & page == "")
            {
                Indexes inds = chan.ConvertGrpName2Index(gname);
                pnlind = inds.panel;
                ppind = inds.page;
                gpind = inds.group;
                if (pnlind != -1 & ppind != -1 & gpind != -1)
                {
                    chan.Pages[ppind].Panels[pnlind].Groups[gpind].Ctrls.Add(new cCtrl(MyControl, LiVals, chan, null, null, gname, SCtrl, CtrlStr, usage, readwrite, regaddr, regcnt, lsb, msb, weight, latchable, red, green, blue, Bold, multiline, ScBars, DLs));
                    cPanel panel = chan.Pages[ppind].Panels[pnlind];
                    for (int i = 0; i < dCtrlr.MW.TabControl1.TabPages.Count; i++)
                    {
                        iPanel = dCtrlr.MW.TabControl1.TabPages[i].Controls.IndexOf(panel.Thepanel);
                        if (iPanel != -1)
                        {
                            break;
                        }
                    }
                    cpind = dCtrlr.MW.TabControl1.TabPages.IndexOf(chan.Pages[ppind].Thepage);
                    int nmbr = dCtrlr.MW.TabControl1.TabPages[cpind].Controls[iPanel].Controls.Count;
                    cGroup mygroup = chan.Pages[ppind].Panels[pnlind].Groups[gpind];
                    // iGroup is the GroupBox's position among the panel's children; the loop
                    // repeats the same lookup up to nmbr times and stops once it is found.
                    for (int j = 0; j < nmbr; j++)
                    {
                        iGroup = dCtrlr.MW.TabControl1.TabPages[cpind].Controls[iPanel].Controls.IndexOf(mygroup.Thegroup);
                        if (iGroup != -1)
                        {
                            break;
                        }
                    }
                    // The control ends up nested as TabPage, Panel, GroupBox, matching the page,
                    // panel and group indexes recorded in the model.
                    dCtrlr.MW.TabControl1.TabPages[cpind].Controls[iPanel].Controls[iGroup].Controls.Add(MyControl);
                }
                else
                {
                    MessageBox.Show("inds.panel = " + Convert.ToInt32(pnlind) + "inds.page = " + Convert.ToInt32(ppind) + "inds.group = " + Convert.ToInt32(gpind), "Index Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else if (gname == "" & pname == "")
            {
                // Not commonly used.
                ppind = chan.ConvertPageName2Index(page).page;
                // Only a page name resolves here, so the control is placed directly on the TabPage
                // rather than inside a panel.
                if (ppind != -1)
                {
                    // Here the page name fills the first name slot, and the panel and group slots
                    // are null.
                    chan.Pages[ppind].Ctrls.Add(new cCtrl(MyControl, LiVals, chan, page, null, null, SCtrl, CtrlStr, usage, readwrite, regaddr, regcnt, lsb, msb, weight, latchable, red, green, blue, Bold, multiline, ScBars, DLs));
                    cpind = dCtrlr.MW.TabControl1.TabPages.IndexOf(chan.Pages[ppind].Thepage);
                    dCtrlr.MW.TabControl1.TabPages[cpind].Controls.Add(MyControl);
                }
                else
                {
                    MessageBox.Show("inds.page = " + Convert.ToInt32(ppind), "Index Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            // Wired once the cCtrl exists: a slider sets its registers on mouse up, and a label's
            // text changes drive its modifiers. The mouse goes to the slider's track bar, whose
            // mouse up is handed on as the slider's.
            if (CtrlType == "CSldr")
            {
                SliderControl slider = (SliderControl)MyControl;
                slider.TrackBar1.MouseUp += delegate(object trackbar, MouseEventArgs mouse) { dCtrlr.Control.Any_MouseUp(slider, mouse); };
            }
            if (CtrlType == "Lbl")
            {
                MyControl.TextChanged += new EventHandler(dCtrlr.Control.Any_TextChanged);
            }
        }
    }
}
