using System.Collections.Generic;
using System.Windows.Forms;

namespace SPISupport
{
    /// <summary>
    /// Lists the macro addresses that no register of the device has.
    /// </summary>
    public partial class RegMacroTestResultDlg : Form
    {
        public RegMacroTestResultDlg(List<ulong> invalidaddrs)
        {
            InitializeComponent();
            foreach (ulong addr in invalidaddrs)
            {
                AddrsLBx.Items.Add(addr.ToString("X"));
            }
        }
    }
}
