using System;
using System.Windows.Forms;
using WindowsControlLibrary1;

namespace SPISupport
{
    /// <summary>
    /// How controls show their values.
    /// </summary>
    public partial class cControl
    {
        /// <summary>
        /// Applies the control's display modifiers to the text it shows. "Units" names the unit
        /// of the value: a slider shows it after its caption, other controls after their value.
        /// </summary>
        public void AdjCtrlText(cCtrl ctrl, byte[] regbytes)
        {
            for (int i = 0; i < ctrl.CtrlMods.Methods.Count && i < ctrl.CtrlMods.Values.Count; i++)
            {
                if (ctrl.CtrlMods.Methods[i] == "Units")
                {
                    if (ctrl.Thectrl is SliderControl)
                        ((SliderControl)ctrl.Thectrl).SliderText = ctrl.Text + " (" + ctrl.CtrlMods.Values[i] + ")";
                    else
                        ctrl.Thectrl.Text += " " + ctrl.CtrlMods.Values[i];
                }
            }
        }
    }
}
