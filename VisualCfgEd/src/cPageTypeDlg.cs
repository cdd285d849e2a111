using System;
using System.Windows.Forms;

namespace VisualCfgEd
{
    /// <summary>
    /// Add A Page: edits the Cfg fields that CreatePage reads (Pagename, PageText, PageUsage,
    /// GlobalUsage, LocalUsageTypeIsADC, PageNumber, CfgFilename, CalFilename). OK stores them
    /// and closes with DialogResult.OK; a page name that the editor cannot use is refused and the
    /// dialog stays open. Cancel leaves Cfg as it was.
    /// </summary>
    public partial class cPageTypeDlg : Form
    {
        private cCtrlr dCtrlr;

        public cPageTypeDlg(cCtrlr owner)
        {
            InitializeComponent();

            dCtrlr = owner;

            // The usage, scope, type, number and text left by the last page are offered again.
            // The name and the file names start empty: the last ones belong to a page that
            // exists, and SavePageCfgFile makes the file names from the device and page names
            // when they are empty.
            PageTextTBx.Text = dCtrlr.Cfg.PageText;
            PageUsageCmbBx.SelectedItem = dCtrlr.Cfg.PageUsage;
            if (PageUsageCmbBx.SelectedIndex == -1)
            {
                PageUsageCmbBx.SelectedIndex = 0;
            }
            GlobalRBtn.Checked = dCtrlr.Cfg.GlobalUsage;
            LocalRBtn.Checked = !dCtrlr.Cfg.GlobalUsage;
            ADCRBtn.Checked = dCtrlr.Cfg.LocalUsageTypeIsADC;
            AUXRBtn.Checked = !dCtrlr.Cfg.LocalUsageTypeIsADC;
            PageNumberTBx.Text = dCtrlr.Cfg.PageNumber.ToString();

            UpdateEnables();
        }

        /// <summary>
        /// A General page is always global (CreatePage puts it into the Global channel), and the
        /// ADC/AUX choice only counts for a local page.
        /// </summary>
        private void UpdateEnables()
        {
            ScopeGrpBx.Enabled = (string)PageUsageCmbBx.SelectedItem != "General";
            LocalTypeGrpBx.Enabled = ScopeGrpBx.Enabled && LocalRBtn.Checked;
        }

        private void PageUsageCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateEnables();
        }

        private void LocalRBtn_CheckedChanged(object sender, EventArgs e)
        {
            UpdateEnables();
        }

        /// <summary>
        /// The page kind that SavePageCfg reads from a page name, tested in its order so that a
        /// later match wins ("EngADCSelPage" also holds "ADCSelPage"); "" for none.
        /// </summary>
        private string PageKindOfName(string name)
        {
            string[] kinds = new string[] { "GlobalPage", "ADCBasePage", "ADCSelPage", "AUXSelPage", "EngPage", "EngADCSelPage", "EngAUXSelPage" };
            string kind = "";

            foreach (string k in kinds)
            {
                if (name.Contains(k))
                {
                    kind = k;
                }
            }
            return kind;
        }

        /// <summary>
        /// The page kind that the chosen usage, scope and type need, as CreatePage and
        /// AssignPageOwnerChannel choose the page's channel.
        /// </summary>
        private string PageKindOfChoice(string usage, bool global, bool adc)
        {
            if (usage == "General")
            {
                return "GlobalPage";
            }
            if (global)
            {
                return usage == "Engineering" ? "EngPage" : "ADCBasePage";
            }
            return (usage == "Engineering" ? "Eng" : "") + (adc ? "ADCSelPage" : "AUXSelPage");
        }

        private void OKBtn_Click(object sender, EventArgs e)
        {
            string name = PagenameTBx.Text.Trim();
            string usage = (string)PageUsageCmbBx.SelectedItem;
            bool global = usage == "General" || GlobalRBtn.Checked;
            string kind = PageKindOfChoice(usage, global, ADCRBtn.Checked);
            int page_number;

            if (name == "")
            {
                MessageBox.Show("Please enter a page name.", "Add A Page");
                return;
            }
            // Pages are found by name (FindPage, the tree, the tabs); opening a page cfg refuses a
            // name that is in use, so a new page may not take one either.
            if (dCtrlr.Control.FindPage(name) != null)
            {
                MessageBox.Show("The page name " + name + " is already in use.", "Add A Page");
                return;
            }
            // SavePageCfg writes the page into the cfg section named by its name, and reading the
            // page cfg back takes its channel from that section.
            if (PageKindOfName(name) != kind)
            {
                MessageBox.Show("This page's name must hold \"" + kind + "\" and no other page kind, for example " + kind + "002: saving the page chooses its cfg section by the name.", "Add A Page");
                return;
            }
            if (!int.TryParse(PageNumberTBx.Text, out page_number) || page_number < 0)
            {
                MessageBox.Show("The page number must be a whole number, 0 or more.", "Add A Page");
                return;
            }

            dCtrlr.Cfg.Pagename = name;
            dCtrlr.Cfg.PageText = PageTextTBx.Text;
            dCtrlr.Cfg.PageUsage = usage;
            dCtrlr.Cfg.GlobalUsage = global;
            dCtrlr.Cfg.LocalUsageTypeIsADC = ADCRBtn.Checked;
            dCtrlr.Cfg.PageNumber = page_number;
            dCtrlr.Cfg.CfgFilename = CfgFilenameTBx.Text;
            dCtrlr.Cfg.CalFilename = CalFilenameTBx.Text;

            DialogResult = DialogResult.OK;
        }
    }
}
