using System;
using System.Collections.Generic;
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

        /// <summary>
        /// A number from its binary text.
        /// </summary>
        public ulong BinStrToDec(string binstr)
        {
            return Convert.ToUInt64(binstr, 2);
        }

        /// <summary>
        /// The binary text of a number.
        /// </summary>
        public string DecToBinStr(ulong val)
        {
            return Convert.ToString((long)val, 2);
        }

        /// <summary>
        /// The text with zeros in front up to len characters.
        /// </summary>
        public string PadZeros(string str, int len)
        {
            return str.PadLeft(len, '0');
        }

        /// <summary>
        /// The channels that the one-hot device indexes select: register 5 bits 0-3 are ADC A-D
        /// and 4-7 AUX A-D, register 4 bits 0-3 are ADC E-H and 4-7 AUX E-H.
        /// </summary>
        public string Convert45IndecesToChanString()
        {
            List<string> chans = new List<string>();
            for (int b = 0; b < 8; b++)
            {
                string kind = b < 4 ? "ADC " : "AUX ";
                if ((dCtrlr.Cfg.Reg5Index & (1UL << b)) != 0)
                    chans.Add(kind + (char)('A' + b % 4));
                if ((dCtrlr.Cfg.Reg4Index & (1UL << b)) != 0)
                    chans.Add(kind + (char)('E' + b % 4));
            }
            return string.Join(",", chans.ToArray());
        }
    }
}
