using System.Windows.Forms;

namespace VisualCfgEd
{
    /// <summary>
    /// Help / Help Topics: shows the topics that cCfg.LoadHelpTopics put into Cfg.HelpTopics, one
    /// to a line.
    /// </summary>
    public partial class HelpTopicsDlog : Form
    {
        private cCtrlr dCtrlr;

        public HelpTopicsDlog(cCtrlr owner)
        {
            InitializeComponent();

            dCtrlr = owner;

            HelpTopicsTBx.Lines = dCtrlr.Cfg.HelpTopics.ToArray();
            // A read-only box would otherwise open with all of its text selected.
            HelpTopicsTBx.SelectionStart = 0;
            HelpTopicsTBx.SelectionLength = 0;
        }
    }
}
