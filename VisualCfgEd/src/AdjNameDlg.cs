using System.Windows.Forms;

namespace VisualCfgEd
{
    /// <summary>
    /// Asks for the name modifier of pasted items. PasteItems goes on however this dialog is
    /// closed and reads Cfg.ModifierText at once, so every way of closing stores the box's text,
    /// never null. An empty modifier is allowed: AdjName still gives the copy the page number of
    /// the tab it is pasted on.
    /// </summary>
    public partial class AdjNameDlg : Form
    {
        private cCtrlr dCtrlr;

        public AdjNameDlg(cCtrlr owner)
        {
            InitializeComponent();

            dCtrlr = owner;

            // The last modifier is offered again.
            ModifierTBx.Text = dCtrlr.Cfg.ModifierText;
        }

        /// <summary>
        /// AdjName puts the modifier in front of the item's type token and the tree takes an
        /// item's type from the first token its name holds, so a modifier that holds a token
        /// ("Pnl", "Lbl", ...) would turn a pasted label into a "panel". Such a modifier is
        /// refused and the dialog stays open.
        /// </summary>
        private void AdjNameDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            string token = dCtrlr.Control.GetNodeType(ModifierTBx.Text);

            if (token != "")
            {
                MessageBox.Show("The modifier must not hold an item type; \"" + token + "\" would become the pasted item's type.", "Name Modifier");
                e.Cancel = true;
                return;
            }
            dCtrlr.Cfg.ModifierText = ModifierTBx.Text;
        }
    }
}
