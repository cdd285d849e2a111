using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using SPISupport;

namespace VisualCfgEd
{
    // The page updates: each page lists the current ctrl's entries of one kind, the ones that
    // cFiles.WriteCtrlExtKeyVals writes, and shows the first entry in the page's fields.
    public partial class KeyValEd : Form
    {
        private void UpdateActuateCtrlPage()
        {
            ShowList(listBox4, dCurrCtrl.ActuateCtrlList);
            ActCtrlAffectedCtrlCmbBx.Text = dCurrCtrl.ActuateCtrlList.Count > 0 ? dCurrCtrl.ActuateCtrlList[0] : "";
        }

        private void UpdateActuateMacroPage()
        {
            ShowList(listBox5, dCurrCtrl.ActuateMacroList);
            ActMacroMacroNameTBx.Text = dCurrCtrl.ActuateMacroList.Count > 0 ? dCurrCtrl.ActuateMacroList[0] : "";
            // The macros that Init read from the macro group file are the ones to choose from.
            AMMacroNameListCmbBx.Items.Clear();
            AMMacroNameListCmbBx.Items.AddRange(dMacros.ToArray());
            AMMacroFilenameLbl.Text = dMacroFilename;
        }

        /// <summary>
        /// The ctrl's switched lists (CtrlExtList), numbered as a ReLoadListActuator names them:
        /// one line per list in KeyValLBx, and the keys and values of the first list.
        /// </summary>
        private void UpdateReLoadListPage()
        {
            List<string> lines = new List<string>();
            List<string> keys = new List<string>();
            List<string> vals = new List<string>();

            for (int l = 0; l < dCurrCtrl.CtrlExtList.Count; l++)
            {
                cCtrlExtItem item = dCurrCtrl.CtrlExtList[l];
                List<string> pairs = new List<string>();
                for (int i = 0; i < item.Keys.Count && i < item.Values.Count; i++)
                {
                    pairs.Add(item.Keys[i] + "=" + item.Values[i]);
                }
                lines.Add(l.ToString() + " " + item.FuncName + ": " + string.Join(", ", pairs.ToArray()));
            }
            if (dCurrCtrl.CtrlExtList.Count > 0)
            {
                keys = dCurrCtrl.CtrlExtList[0].Keys;
                vals = dCurrCtrl.CtrlExtList[0].Values;
            }
            ShowList(KeyValLBx, lines);
            ShowList(RLLKeyLBx, keys);
            ShowList(RLLValLBx, vals);
            RLLKeyCountTBx.Text = keys.Count.ToString();
            RLLValCountTBx.Text = vals.Count.ToString();
        }

        /// <summary>
        /// The ctrls whose list this ctrl reloads (ReLoadListArray), and for the first of them the
        /// list loaded for each item of this ctrl.
        /// </summary>
        private void UpdateReLoadListActuatorPage()
        {
            List<string> lines = new List<string>();
            List<string> map = new List<string>();

            foreach (cReLoadListItem item in dCurrCtrl.ReLoadListArray)
            {
                lines.Add(item.DestCtrlname + ": " + string.Join(", ", item.ListIndexArray));
            }
            RLLAAffectedCmbBx.Text = "";
            RLLAKeyValPairsQtyTBx.Text = "";
            if (dCurrCtrl.ReLoadListArray.Count > 0)
            {
                cReLoadListItem first = dCurrCtrl.ReLoadListArray[0];
                for (int i = 0; i < first.ListIndexArray.Length; i++)
                {
                    map.Add(i.ToString() + " : " + first.ListIndexArray[i]);
                }
                RLLAAffectedCmbBx.Text = first.DestCtrlname;
                RLLAKeyValPairsQtyTBx.Text = first.ListIndexArray.Length.ToString();
            }
            ShowList(listBox1, lines);
            ShowList(listBox3, map);
        }

        private void UpdateUSBIOCtrlPage()
        {
            List<string> lines = new List<string>();

            foreach (cCtrlUSBIOItem item in dCurrCtrl.CtrlUSBIOUsage)
            {
                lines.Add(item.CtrlUSBIOname + ": off " + item.OffValue + ", on " + item.OnValue + ", resetable " + item.Resetable.ToString());
            }
            ShowList(listBox6, lines);
            USBIOChNameCmbBx.Text = "";
            USBIOOffValCmbBx.Text = "";
            USBIOOnValCmbBx.Text = "";
            USBIOResetableCmbBx.Text = "";
            if (dCurrCtrl.CtrlUSBIOUsage.Count > 0)
            {
                USBIOChNameCmbBx.Text = dCurrCtrl.CtrlUSBIOUsage[0].CtrlUSBIOname;
                USBIOOffValCmbBx.Text = dCurrCtrl.CtrlUSBIOUsage[0].OffValue;
                USBIOOnValCmbBx.Text = dCurrCtrl.CtrlUSBIOUsage[0].OnValue;
                USBIOResetableCmbBx.Text = dCurrCtrl.CtrlUSBIOUsage[0].Resetable.ToString();
            }
        }

        /// <summary>
        /// One line per name in FillVariableList with its value. AcceptableMin, SelfReset and
        /// TrackBarMin are written with a second variable, which their line shows too.
        /// </summary>
        private void UpdateFillVariablePage()
        {
            List<string> lines = new List<string>();

            foreach (string name in dCurrCtrl.FillVariableList)
            {
                string line = name + " = " + FillVariableValue(name);
                string second = name == "AcceptableMin" ? "AcceptableMax" : name == "SelfReset" ? "ResetValue" : name == "TrackBarMin" ? "TrackBarMax" : null;
                if (second != null)
                {
                    line = line + ", " + second + " = " + FillVariableValue(second);
                }
                lines.Add(line);
            }
            ShowList(listBox2, lines);
        }

        /// <summary>
        /// The ctrl's value modifiers (ValModifiers) in the order they run, each as
        /// "source: function(params) type -> dest", and the first one in the fields.
        /// </summary>
        private void UpdateModifyInputPage()
        {
            List<string> lines = new List<string>();

            foreach (cValModifier mod in dCurrCtrl.ValModifiers)
            {
                List<string> prms = new List<string>();
                foreach (cFunctionParam prm in mod.FunctionParams)
                {
                    prms.Add((prm.Source + " " + prm.Value).Trim());
                }
                string line = mod.FunctionName + "(" + string.Join(", ", prms.ToArray()) + ") " + mod.DataType.Type;
                // Source and dest ctrls are named only by the modifiers that have them.
                if (mod.SourceCtrlName != "")
                {
                    line = mod.SourceCtrlName + ": " + line;
                }
                if (mod.DestCtrlName != "")
                {
                    line = line + " -> " + mod.DestCtrlName;
                }
                lines.Add(line);
            }
            ShowList(listBox7, lines);

            // An empty modifier and param clear the fields when the ctrl has none.
            cValModifier first = dCurrCtrl.ValModifiers.Count > 0 ? dCurrCtrl.ValModifiers[0] : new cValModifier();
            cFunctionParam param1 = first.FunctionParams.Count > 0 ? first.FunctionParams[0] : new cFunctionParam();
            cFunctionParam param2 = first.FunctionParams.Count > 1 ? first.FunctionParams[1] : new cFunctionParam();
            MISourceCtrlCmbBx.Text = first.SourceCtrlName;
            MISubFxNameCmbBx.Text = first.FunctionName;
            MIDataTypeCmbBx.Text = first.DataType.Type;
            MIDestCtrlCmbBx.Text = first.DestCtrlName;
            MIParam1SorceTypeCmbBx.Text = param1.Source;
            MIParam1TBx.Text = param1.Value;
            MIParam2SorceTypeCmbBx.Text = param2.Source;
            MIParam2TBx.Text = param2.Value;
        }

        /// <summary>
        /// The ctrl's display modifiers (CtrlMods), one "method = value" line each, and the first
        /// one in the fields.
        /// </summary>
        private void UpdateModifyOutputPage()
        {
            List<string> lines = new List<string>();
            cCtrlMods mods = dCurrCtrl.CtrlMods;

            for (int i = 0; i < mods.Methods.Count; i++)
            {
                lines.Add(mods.Methods[i] + " = " + (i < mods.Values.Count ? mods.Values[i] : ""));
            }
            ShowList(listBox8, lines);
            ModOutputFxNameCmbBx.Text = mods.Methods.Count > 0 ? mods.Methods[0] : "";
            ModOutputDigitsLbl.Text = mods.Methods.Count > 0 ? mods.Methods[0] : "Value";
            ModOutputDigitsTBx.Text = mods.Values.Count > 0 ? mods.Values[0] : "";
        }

        // Refills a page's list and selects its first line, the entry that the page's fields show.
        private static void ShowList(ListBox lbx, IEnumerable<string> lines)
        {
            lbx.Items.Clear();
            foreach (string line in lines)
            {
                lbx.Items.Add(line);
            }
            if (lbx.Items.Count > 0)
            {
                lbx.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The value of a fill variable: a property of the cCtrl or, for the slider's own
        /// variables (HexStyle, TextWidth, TrackBarMin/Max), of its window control. Empty when
        /// neither has it.
        /// </summary>
        private string FillVariableValue(string name)
        {
            object owner = dCurrCtrl;
            PropertyInfo pi = dCurrCtrl.FindProperty(name);

            if (pi == null && dCurrCtrl.Thectrl != null)
            {
                owner = dCurrCtrl.Thectrl;
                pi = owner.GetType().GetProperty(name);
            }
            if (pi == null)
            {
                return "";
            }
            object val = pi.GetValue(owner, null);
            // AcceptableMin and AcceptableMax are variants: the value of their type, in hex when
            // the cfg gave them in hex.
            if (val is cVariantData)
            {
                cVariantData data = (cVariantData)val;
                return data.Format == "Hex" ? data.ULong.ToString("X") : data.Value;
            }
            return Convert.ToString(val);
        }
    }
}
