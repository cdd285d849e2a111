using System;
using System.Globalization;
using System.Windows.Forms;

namespace VisualCfgEd
{
    /// <summary>
    /// New Panel, New GroupBox and New control: edits the Cfg "new item" fields that CreatePanel,
    /// CreateGroup and CreateCtrl then read. The caller has set Cfg.Type and the default size
    /// first. OK stores the fields and closes with DialogResult.OK, after which the caller
    /// creates the item; a value the editor cannot use is refused and the dialog stays open.
    /// Cancel leaves Cfg as it was.
    /// </summary>
    public partial class cBaseCtrlInfoDlg : Form
    {
        private cCtrlr dCtrlr;

        public cBaseCtrlInfoDlg(cCtrlr owner)
        {
            InitializeComponent();

            dCtrlr = owner;

            Text = "Base Ctrl Info: New " + dCtrlr.Cfg.Type;

            // Every field but the name shows what Cfg holds: the caller's size and the values
            // left by the item made before. The name of that item is in use, so it is not offered.
            TextTBx.Text = dCtrlr.Cfg.Text;
            LeftTBx.Text = dCtrlr.Cfg.Left.ToString();
            TopTBx.Text = dCtrlr.Cfg.Top.ToString();
            WidthTBx.Text = dCtrlr.Cfg.Width.ToString();
            HeightTBx.Text = dCtrlr.Cfg.Height.ToString();
            BkColorRTBx.Text = dCtrlr.Cfg.BkColorR.ToString();
            BkColorGTBx.Text = dCtrlr.Cfg.BkColorG.ToString();
            BkColorBTBx.Text = dCtrlr.Cfg.BkColorB.ToString();
            // The combo items are in the order of the values (AutoPlaceMode NONE, RIGHT, DOWN;
            // ScrollBars None, Horizontal, Vertical, Both; ComboBoxStyle Simple, DropDown,
            // DropDownList); a value outside them shows the first item.
            PnlAutoPlaceCmbBx.SelectedIndex = ItemIndex(PnlAutoPlaceCmbBx, dCtrlr.Cfg.PnlAutoPlacementDirection);
            CtrlAutoPlaceCmbBx.SelectedIndex = ItemIndex(CtrlAutoPlaceCmbBx, dCtrlr.Cfg.CtrlAutoPlacementDirection);

            CenteredChkBx.Checked = dCtrlr.Cfg.Centered;
            AutosizeChkBx.Checked = dCtrlr.Cfg.Autosize;
            BoldChkBx.Checked = dCtrlr.Cfg.Bold;
            MultilineChkBx.Checked = dCtrlr.Cfg.Multiline;
            ScrollbarsCmbBx.SelectedIndex = ItemIndex(ScrollbarsCmbBx, dCtrlr.Cfg.Scrollbars);
            ComboStyleCmbBx.SelectedIndex = ItemIndex(ComboStyleCmbBx, dCtrlr.Cfg.ComboStyle);

            UsageTBx.Text = dCtrlr.Cfg.Usage.ToString();
            ReadWriteTBx.Text = dCtrlr.Cfg.ReadWrite.ToString();
            RegAddrTBx.Text = dCtrlr.Cfg.RegAddr.ToString("X");
            RegQtyTBx.Text = dCtrlr.Cfg.RegQty.ToString();
            LSBBitTBx.Text = dCtrlr.Cfg.LSBBit.ToString();
            MSBBitTBx.Text = dCtrlr.Cfg.MSBBit.ToString();
            WeightTBx.Text = dCtrlr.Cfg.Weight.ToString();
            RegValueTBx.Text = dCtrlr.Cfg.RegValue.ToString("X");
            RegDescTBx.Text = dCtrlr.Cfg.RegDesc;
            ChSelTBx.Text = dCtrlr.Cfg.ChSel;
            LatchableChkBx.Checked = dCtrlr.Cfg.Latchable;
            FxNamesTBx.Lines = dCtrlr.Cfg.FxNames.ToArray();

            // Only CreatePanel reads the panel placement, and only CreateCtrl reads the style,
            // register and function fields.
            PnlAutoPlaceCmbBx.Enabled = dCtrlr.Cfg.Type == "Pnl";
            StyleGrpBx.Enabled = !IsContainer();
            RegGrpBx.Enabled = !IsContainer();
        }

        private bool IsContainer()
        {
            return dCtrlr.Cfg.Type == "Pnl" || dCtrlr.Cfg.Type == "Grp";
        }

        private int ItemIndex(ComboBox cmbbx, int value)
        {
            return (value >= 0 && value < cmbbx.Items.Count) ? value : 0;
        }

        /// <summary>
        /// Reads a whole number from 0 to max, in hex when hex is set. A bad number is shown and
        /// its box gets the focus.
        /// </summary>
        private bool ReadNumber(TextBox tbx, string field, bool hex, ulong max, out ulong value)
        {
            NumberStyles style = hex ? NumberStyles.HexNumber : NumberStyles.None;

            if (!ulong.TryParse(tbx.Text.Trim(), style, CultureInfo.InvariantCulture, out value) || value > max)
            {
                MessageBox.Show(field + " must be a " + (hex ? "hex" : "whole") + " number from 0 to " + (hex ? max.ToString("X") : max.ToString()) + ".", Text);
                tbx.Focus();
                return false;
            }
            return true;
        }

        private void OKBtn_Click(object sender, EventArgs e)
        {
            string name = NameTBx.Text.Trim();
            string[] fx_names = FxNamesTBx.Text.Split(new char[] { '\r', '\n', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            ulong left, top, width, height, red, green, blue;
            ulong usage, read_write, reg_addr, reg_qty, lsb, msb, weight, reg_value;

            if (name == "")
            {
                MessageBox.Show("Please enter a name.", Text);
                NameTBx.Focus();
                return;
            }
            // The tree, the New items' selection tests, Search and AdjName all take an item's
            // type from the first type token its name holds (Control.GetNodeType), so the name
            // must hold the token of the type being made and no token tested before it.
            if (dCtrlr.Control.GetNodeType(name) != dCtrlr.Cfg.Type)
            {
                MessageBox.Show("The name of a " + dCtrlr.Cfg.Type + " must hold \"" + dCtrlr.Cfg.Type + "\" and no other item type (Page, Pnl, Grp, Lbl, Dlbl, RBtn, Btn, ChkBx, CmbBx, TBx, LBx, CSldr, CSpinr) before it.", Text);
                NameTBx.Focus();
                return;
            }
            // Items are found by name in the tree and the model, so a name may be used once.
            if (dCtrlr.MW.TreeView1.Nodes.Find(name, true).Length != 0)
            {
                MessageBox.Show("The name " + name + " is already in use.", Text);
                NameTBx.Focus();
                return;
            }

            // Colours go to Color.FromArgb (0 to 255); the page cfg reader reads the register
            // count, LSB and MSB as bytes.
            if (!ReadNumber(LeftTBx, "Left", false, int.MaxValue, out left)
                || !ReadNumber(TopTBx, "Top", false, int.MaxValue, out top)
                || !ReadNumber(WidthTBx, "Width", false, int.MaxValue, out width)
                || !ReadNumber(HeightTBx, "Height", false, int.MaxValue, out height)
                || !ReadNumber(BkColorRTBx, "Back color R", false, 255, out red)
                || !ReadNumber(BkColorGTBx, "Back color G", false, 255, out green)
                || !ReadNumber(BkColorBTBx, "Back color B", false, 255, out blue)
                || !ReadNumber(UsageTBx, "Usage", false, int.MaxValue, out usage)
                || !ReadNumber(ReadWriteTBx, "Read/Write", false, int.MaxValue, out read_write)
                || !ReadNumber(RegAddrTBx, "Reg Addr", true, ulong.MaxValue, out reg_addr)
                || !ReadNumber(RegQtyTBx, "Reg Qty", false, byte.MaxValue, out reg_qty)
                || !ReadNumber(LSBBitTBx, "LSB Bit", false, byte.MaxValue, out lsb)
                || !ReadNumber(MSBBitTBx, "MSB Bit", false, byte.MaxValue, out msb)
                || !ReadNumber(WeightTBx, "Weight", false, ulong.MaxValue, out weight)
                || !ReadNumber(RegValueTBx, "Reg Value", true, ulong.MaxValue, out reg_value))
            {
                return;
            }

            // SavePageCfg writes a control's function names into its Ctrl line and needs at least
            // one: with none the line is not valid XML (and a control in a group box throws).
            if (!IsContainer() && fx_names.Length == 0)
            {
                MessageBox.Show("Please enter at least one function name (DoNothing for a control that sets nothing).", Text);
                FxNamesTBx.Focus();
                return;
            }

            dCtrlr.Cfg.Ctrlname = name;
            dCtrlr.Cfg.Text = TextTBx.Text;
            dCtrlr.Cfg.Left = (int)left;
            dCtrlr.Cfg.Top = (int)top;
            dCtrlr.Cfg.Width = (int)width;
            dCtrlr.Cfg.Height = (int)height;
            dCtrlr.Cfg.BkColorR = (int)red;
            dCtrlr.Cfg.BkColorG = (int)green;
            dCtrlr.Cfg.BkColorB = (int)blue;
            dCtrlr.Cfg.PnlAutoPlacementDirection = PnlAutoPlaceCmbBx.SelectedIndex;
            dCtrlr.Cfg.CtrlAutoPlacementDirection = CtrlAutoPlaceCmbBx.SelectedIndex;

            dCtrlr.Cfg.Centered = CenteredChkBx.Checked;
            dCtrlr.Cfg.Autosize = AutosizeChkBx.Checked;
            dCtrlr.Cfg.Bold = BoldChkBx.Checked;
            dCtrlr.Cfg.Multiline = MultilineChkBx.Checked;
            dCtrlr.Cfg.Scrollbars = ScrollbarsCmbBx.SelectedIndex;
            dCtrlr.Cfg.ComboStyle = ComboStyleCmbBx.SelectedIndex;

            dCtrlr.Cfg.Usage = (int)usage;
            dCtrlr.Cfg.ReadWrite = (int)read_write;
            dCtrlr.Cfg.RegAddr = reg_addr;
            dCtrlr.Cfg.RegQty = (int)reg_qty;
            dCtrlr.Cfg.LSBBit = (byte)lsb;
            dCtrlr.Cfg.MSBBit = (byte)msb;
            dCtrlr.Cfg.Weight = weight;
            dCtrlr.Cfg.RegValue = reg_value;
            dCtrlr.Cfg.RegDesc = RegDescTBx.Text;
            dCtrlr.Cfg.ChSel = ChSelTBx.Text;
            dCtrlr.Cfg.Latchable = LatchableChkBx.Checked;
            // Cfg keeps its own list; CreateCtrl copies it into the new control.
            dCtrlr.Cfg.FxNames.Clear();
            dCtrlr.Cfg.FxNames.AddRange(fx_names);

            DialogResult = DialogResult.OK;
        }
    }
}
