/*
 * Defines the handler signature and empty event arguments used to report any change in the editor
 * form.
 */
using System;
using System.Windows.Forms;

namespace VisualCfgEd
{
    public class VisualCfgEdInfo : EventArgs
    {
        public VisualCfgEdInfo()
        {
        }
    }

    public partial class cVisualCfgEd : Form
    {
        public delegate void AnyChangeHandler(object visualcfged, VisualCfgEdInfo visualcfged_info);
    }
}
