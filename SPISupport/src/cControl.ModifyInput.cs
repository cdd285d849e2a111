/*
 * Computes a value for a control by running its list of value modifiers, and reads and writes
 * device pins through the port controller. ModifyInputValue walks ctrl.ValModifiers in order. A
 * modifier whose DataType is Double, Int, ULong, Hex or Bin fills up to four parameter slots from
 * the primary control, named secondary controls or fixed strings. It then applies the named
 * function to a running result and may write that result into a destination control. The running
 * result and the last modifier's type carry into the next modifier, and the last type decides how
 * the returned ulong is formed. SetPin and ReadPin find a pin function by id in the device
 * configuration and then write or read the whole port that holds it.
 */
using System;
using System.Windows.Forms;
using DortaTor.Device;
using System.Linq;
using ADI.Scripting;
using DortaTor;
using System.Globalization;
using WindowsControlLibrary1;

namespace SPISupport
{
    public partial class cControl : IScriptable
    {
        // Ctrl Chip Functions
        public ulong ModifyInputValue(cCtrl ctrl)
        {
            // Running result of the whole chain. Each data-type block writes its own field
            // (Double, Int or ULong). A later modifier that chains through an empty Fixed
            // parameter reads the field named by TmpType, and the return value is taken from that
            // same field.
            cVariantData VarData = new cVariantData();
            // One slot per function parameter, so a modifier may carry at most four parameters; a
            // fifth would index past this array. The slots are reused across modifiers, so an
            // unfilled slot keeps the previous modifier's value.
            cVariantData[] VarDataArray = new cVariantData[4];
            // Reused for every secondary lookup and every destination lookup, so after a
            // destination step it holds that destination and no longer a source.
            cCtrl sctrl = null;
            int i;
            // numbits, Val and msb serve only the bit-format conversions in the Int block
            // (TwosComp, 2sComp and SignMagnitude). They are recomputed each time one of those
            // runs.
            int numbits = 0;
            uint Val = 0;
            uint msb = 0;
            // TestString, SendSDK and SendReg are set by Equivilent and ConditionalSetParam and
            // are not reset per modifier, so their state carries into later modifiers of the same
            // chain.
            bool TestString = false;
            // SendSDK stays true unless the current modifier is an Equivilent with four parameters
            // whose comparison failed.
            bool SendSDK = true;
            // SendReg gates the generic destination write in the Double, Int and Hex blocks. The
            // ULong and Bin blocks write their destination without looking at it.
            bool SendReg = true;
            // Records the data type of the last modifier that ran. An empty "Fixed" parameter uses
            // it to pick up the previous result, and it chooses how the final value is converted
            // on return.
            string TmpType = "";
            // Scratch string for the decimal-point adjustment of text inputs in the Double block.
            string TmpStr = "";
            // Stays 0 when the control has no modifiers, or when no modifier had one of the five
            // known data types, so TmpType is still empty at the end.
            ulong NewVal = 0;

            // Each slot gets an object up front, so on the first modifier a function that reads a
            // slot no parameter filled sees a new cVariantData instead of null.
            for (int i2 = 0; i2 < 4; i2++)
                VarDataArray[i2] = new cVariantData();

            // With no modifiers the method does no work, touches no control and returns 0.
            if (ctrl.ValModifiers.Count > 0)
            {

                // Modifiers run in list order. A modifier whose DataType.Type matches none of the
                // five blocks below does nothing and leaves TmpType as it was.
                foreach (cValModifier Mod in ctrl.ValModifiers)
                {
                    // Double block: parameters are read as doubles and the function is applied.
                    // The result may go to a label, text box, slider, combo box or check box
                    // destination.
                    if (Mod.DataType.Type == "Double")
                    {
                        // j indexes both the parameter list and VarDataArray, so parameter j lands
                        // in slot j whatever its source.
                        for (int j = 0; j < Mod.FunctionParams.Count; j++)
                        {
                            // Primary reads the control being modified. Text boxes and labels are
                            // parsed from their text, while check boxes, buttons, radio buttons,
                            // combo boxes and spinners use Value. Any other type, such as a
                            // slider, leaves slot j unchanged.
                            if (Mod.FunctionParams[j].Source == "Primary")
                            {
                                if ((ctrl.Type == "TBx") || (ctrl.Type == "Lbl"))
                                {
                                    // The text is given a decimal point before conversion, so "12"
                                    // becomes "12.0" while "12.5" is kept as is.
                                    int Index = ctrl.Thectrl.Text.IndexOf(".");

                                    TmpStr = "";

                                    if (Index == -1)
                                        TmpStr = ctrl.Thectrl.Text + ".0";
                                    else
                                        TmpStr = ctrl.Thectrl.Text;

                                    VarDataArray[j].Double = Convert.ToDouble(TmpStr);
                                }

                                // For these control types the stored Value is used rather than the
                                // displayed text.
                                if ((ctrl.Type == "ChkBx") || (ctrl.Type == "Btn") || (ctrl.Type == "RBtn") || (ctrl.Type == "CmbBx") || (ctrl.Type == "CSpinr"))
                                {
                                    VarDataArray[j].Double = Convert.ToDouble(ctrl.Value);
                                }
                            }
                            // Secondary reads the control named by SourceCtrlName and follows the
                            // same per-type rules as Primary. A type in neither list leaves slot j
                            // unchanged.
                            if (Mod.FunctionParams[j].Source == "Secondary")
                            {
                                sctrl = FindCtrl("SPISupport", Mod.SourceCtrlName);

                                // Secondary sources are looked up by name on every parameter. A
                                // name that is not found gives null, and reading its Type then
                                // throws.
                                if ((sctrl.Type == "ChkBx") || (sctrl.Type == "Btn") || (sctrl.Type == "RBtn") || (sctrl.Type == "CmbBx") || (sctrl.Type == "CSpinr"))
                                {
                                    VarDataArray[j].Double = Convert.ToDouble(sctrl.Value);
                                }
                                else if ((sctrl.Type == "TBx") || (sctrl.Type == "Lbl"))
                                {
                                    int Index = sctrl.Thectrl.Text.IndexOf(".");

                                    TmpStr = "";

                                    if (Index == -1)
                                        TmpStr = sctrl.Thectrl.Text + ".0";
                                    else
                                        TmpStr = sctrl.Thectrl.Text;

                                    VarDataArray[j].Double = Convert.ToDouble(TmpStr);
                                }
                            }
                            // Secondary2 is handled like Secondary but takes its control from
                            // SourceCtrlName2, so one modifier can combine the primary control
                            // with two others.
                            if (Mod.FunctionParams[j].Source == "Secondary2")
                            {
                                sctrl = FindCtrl("SPISupport", Mod.SourceCtrlName2);

                                if ((sctrl.Type == "ChkBx") || (sctrl.Type == "Btn") || (sctrl.Type == "RBtn") || (sctrl.Type == "CmbBx") || (sctrl.Type == "CSpinr"))
                                {
                                    VarDataArray[j].Double = Convert.ToDouble(sctrl.Value);
                                }
                                else if ((sctrl.Type == "TBx") || (sctrl.Type == "Lbl"))
                                {
                                    int Index = sctrl.Thectrl.Text.IndexOf(".");

                                    TmpStr = "";

                                    if (Index == -1)
                                        TmpStr = sctrl.Thectrl.Text + ".0";
                                    else
                                        TmpStr = sctrl.Thectrl.Text;

                                    VarDataArray[j].Double = Convert.ToDouble(TmpStr);
                                }
                            }
                            if (Mod.FunctionParams[j].Source == "Fixed")
                            {
                                // An empty fixed value chains the previous modifier's result into
                                // this parameter, converted from the type named by TmpType. For
                                // example, a Double modifier giving 2.5, followed by an Int
                                // modifier with an empty Fixed parameter, receives 2.
                                if (Mod.FunctionParams[j].Value == "")
                                {
                                    // When TmpType is empty (on the first modifier) or is Bin,
                                    // none of these cases match and the slot keeps what it held.
                                    if (TmpType == "Double")
                                        VarDataArray[j].Double = VarData.Double;
                                    if (TmpType == "Int")
                                        VarDataArray[j].Double = VarData.Int;
                                    if ((TmpType == "ULong") || (TmpType == "Hex"))
                                        VarDataArray[j].Double = VarData.ULong;
                                }
                                else
                                    VarDataArray[j].Double = Convert.ToDouble(Mod.FunctionParams[j].Value);
                            }
                            // Fixed2 and Fixed3 are treated the same as Fixed; the suffix does not
                            // change where the value comes from. Only the Double block recognizes
                            // them, so in the other blocks such parameters are skipped and their
                            // slots keep earlier values.
                            if (Mod.FunctionParams[j].Source == "Fixed2")
                            {
                                if (Mod.FunctionParams[j].Value == "")
                                {
                                    if (TmpType == "Double")
                                        VarDataArray[j].Double = VarData.Double;
                                    if (TmpType == "Int")
                                        VarDataArray[j].Double = VarData.Int;
                                    if ((TmpType == "ULong") || (TmpType == "Hex"))
                                        VarDataArray[j].Double = VarData.ULong;
                                }
                                else
                                    VarDataArray[j].Double = Convert.ToDouble(Mod.FunctionParams[j].Value);
                            }
                            if (Mod.FunctionParams[j].Source == "Fixed3")
                            {
                                if (Mod.FunctionParams[j].Value == "")
                                {
                                    if (TmpType == "Double")
                                        VarDataArray[j].Double = VarData.Double;
                                    if (TmpType == "Int")
                                        VarDataArray[j].Double = VarData.Int;
                                    if ((TmpType == "ULong") || (TmpType == "Hex"))
                                        VarDataArray[j].Double = VarData.ULong;
                                }
                                else
                                    VarDataArray[j].Double = Convert.ToDouble(Mod.FunctionParams[j].Value);
                            }
                        }
                        // Each function runs only when the parameter count matches. A modifier
                        // with a mismatched count leaves VarData unchanged and passes the previous
                        // result through.
                        if ((Mod.FunctionName == "Div") && (Mod.FunctionParams.Count == 2))
                        {
                            // A zero divisor aborts the whole chain with 0 after the message.
                            // Destination controls already written by earlier modifiers keep their
                            // new values.
                            if (VarDataArray[1].Double == 0)
                            {
                                MessageBox.Show("Cannot divide by zero", "Incorrect Entry");
                                return 0;
                            }

                            // For example, parameters 10 and 4 give 2.5.
                            VarData.Double = (VarDataArray[0].Double / VarDataArray[1].Double);

                        }
                        // Mult, Add and Subtr combine slots 0 and 1 directly. For example, 6 and
                        // 1.5 give 9, 7.5 and 4.5 respectively.
                        if ((Mod.FunctionName == "Mult") && (Mod.FunctionParams.Count == 2))
                            VarData.Double = (VarDataArray[0].Double * VarDataArray[1].Double);
                        if ((Mod.FunctionName == "Add") && (Mod.FunctionParams.Count == 2))
                            VarData.Double = (VarDataArray[0].Double + VarDataArray[1].Double);
                        if ((Mod.FunctionName == "Subtr") && (Mod.FunctionParams.Count == 2))
                            VarData.Double = (VarDataArray[0].Double - VarDataArray[1].Double);
                        // Pow raises slot 0 to the power in slot 1; 2 and 10 give 1024.
                        if ((Mod.FunctionName == "Pow") && (Mod.FunctionParams.Count == 2))
                            VarData.Double = Math.Pow(VarDataArray[0].Double, VarDataArray[1].Double);
                        // Math.Log takes slot 1 as the base, so 8 and 2 give 3. A non-positive
                        // argument yields NaN or an infinity rather than an exception.
                        if ((Mod.FunctionName == "Log") && (Mod.FunctionParams.Count == 2))
                            VarData.Double = Math.Log(VarDataArray[0].Double, VarDataArray[1].Double);
                        // Floor rounds toward negative infinity: 2.7 gives 2 and -2.3 gives -3.
                        if ((Mod.FunctionName == "Floor") && (Mod.FunctionParams.Count == 1))
                            VarData.Double = Math.Floor(VarDataArray[0].Double);
                        if ((Mod.FunctionName == "Round") && (Mod.FunctionParams.Count == 1))
                        {
                            VarData.Double = Math.Round(VarDataArray[0].Double);
                            VarData.Double = (int)(VarDataArray[0].Double + 0.5);
                        }
                        // The C# remainder keeps the sign of the dividend and works on fractions:
                        // 7.5 and 2 give 1.5, and -7 and 3 give -1.
                        if ((Mod.FunctionName == "Mod") && (Mod.FunctionParams.Count == 2))
                        {
                            if (VarDataArray[1].Double == 0)
                            {
                                MessageBox.Show("Cannot divide by zero", "Incorrect Entry");
                                return 0;
                            }

                            VarData.Double = (VarDataArray[0].Double % VarDataArray[1].Double);
                        }
                        // RemoveSign adds slot 1 to a negative slot 0 and passes non-negative
                        // values through; for example, -3 and 256 give 253. The sum is written
                        // back into slot 0, so a later modifier that leaves slot 0 unfilled sees
                        // the adjusted value.
                        if ((Mod.FunctionName == "RemoveSign") && (Mod.FunctionParams.Count == 2))
                        {
                            if (VarDataArray[0].Double < 0)
                                VarDataArray[0].Double = VarDataArray[1].Double + VarDataArray[0].Double;

                            VarData.Double = (VarDataArray[0].Double);
                        }
                        // Equivilent compares parameters 0 and 1. On a match the result is
                        // parameter 2 and the destination is written. On a mismatch with four
                        // parameters, the result is parameter 3 and SendSDK is cleared so the
                        // destination is still written. On a mismatch with three parameters,
                        // VarData keeps its prior value and SendReg is cleared at the destination
                        // step, so nothing is written.
                        if ((Mod.FunctionName == "Equivilent") && (Mod.FunctionParams.Count >= 3))
                        {
                            // SendSDK is set back to true on each Equivilent, so only this
                            // modifier's own four-parameter mismatch can leave it false.
                            SendSDK = true;

                            if (VarDataArray[0].Double == VarDataArray[1].Double)
                            {
                                VarData.Double = VarDataArray[2].Double;
                                // TestString records the match for the destination step below,
                                // which reads it and then clears it.
                                TestString = true;

                                // Setting SendReg here reopens destination writes that an earlier
                                // ConditionalSetParam or mismatched Equivilent had closed.
                                SendReg = true;
                            }
                            else
                            {
                                TestString = false;

                                if (Mod.FunctionParams.Count > 3)
                                {
                                    SendSDK = false;
                                    VarData.Double = VarDataArray[3].Double;
                                }
                            }
                        }
                        // Compares parameters 0 and 1 and pushes the configured true or false
                        // property data into the destination control. It clears SendReg, so later
                        // modifiers in this chain skip their destination writes unless an
                        // Equivilent match sets it again.
                        if (Mod.FunctionName == "ConditionalSetParam")
                        {
                            // SendReg is cleared before the lookup, so it stays false even when
                            // the destination is not found. Because VarData is not changed here,
                            // the generic destination step below is skipped for this modifier.
                            SendReg = false;

                            // ConditionalSetParam has no parameter-count check. With fewer than
                            // two parameters, the comparison below uses slots left by earlier
                            // modifiers.
                            cCtrl destctrl2 = FindCtrl("SPISupport", Mod.DestCtrlName);

                            // A destination that is not found skips both property writes without
                            // any message.
                            if (destctrl2 != null)
                            {
                                // Equality on doubles is exact. A computed 0.30000000000000004 and
                                // a fixed 0.3 therefore count as a mismatch and select the false
                                // data.
                                if (VarDataArray[0].Double == VarDataArray[1].Double)
                                {
                                    // A non-null sub-property name sends the data through
                                    // SetSubProperty; otherwise the whole property is set.
                                    if (Mod.DestCtrlSubPropertyName != null)
                                    {
                                        Mod.ConditionTruePropertyData.Assign(Mod.ConditionTruePropertyData.Type, Mod.ConditionTruePropertyData.Value);
                                        destctrl2.SetSubProperty(Mod.DestCtrlPropertyName, Mod.DestCtrlSubPropertyName, Mod.ConditionTruePropertyData);
                                    }
                                    else
                                    {
                                        Mod.ConditionTruePropertyData.Assign(Mod.ConditionTruePropertyData.Type, Mod.ConditionTruePropertyData.Value);
                                        destctrl2.SetProperty(Mod.DestCtrlPropertyName, Mod.ConditionTruePropertyData);
                                    }
                                }
                                else
                                {
                                    if (Mod.DestCtrlSubPropertyName != null)
                                    {
                                        Mod.ConditionFalsePropertyData.Assign(Mod.ConditionFalsePropertyData.Type, Mod.ConditionFalsePropertyData.Value);
                                        destctrl2.SetSubProperty(Mod.DestCtrlPropertyName, Mod.DestCtrlSubPropertyName, Mod.ConditionFalsePropertyData);
                                    }
                                    else
                                    {
                                        Mod.ConditionFalsePropertyData.Assign(Mod.ConditionFalsePropertyData.Type, Mod.ConditionFalsePropertyData.Value);
                                        destctrl2.SetProperty(Mod.DestCtrlPropertyName, Mod.ConditionFalsePropertyData);
                                    }
                                }
                            }
                        }
                        // Copies parameter 0 to the result and shows it in a label or text box
                        // destination. AdjCtrlText is given a zeroed buffer sized to the
                        // destination's register count.
                        if ((Mod.FunctionName == "NoFunction"))
                        {
                            // NoFunction runs with any parameter count and ignores the SendReg
                            // gate; it copies slot 0 through unchanged.
                            VarData.Double = VarDataArray[0].Double;

                            sctrl = FindCtrl("SPISupport", Mod.DestCtrlName);

                            if (sctrl != null)
                            {
                                if ((sctrl.Type == "Lbl") || (sctrl.Type == "TBx"))
                                {
                                    // Here TmpValue.Double receives the result and the
                                    // destination's Value is not changed.
                                    sctrl.TmpValue.Double = (VarData.Double);
                                    // ToString uses the current culture, so the decimal separator
                                    // shown depends on the machine's settings.
                                    sctrl.Thectrl.Text = VarData.Double.ToString();

                                    byte[] bytearray = new byte[sctrl.Regcnt];

                                    AdjCtrlText(sctrl, bytearray);
                                }
                            }
                        }
                        // The destination is written only when a name is configured. NoFunction
                        // has already written its own destination above.
                        if ((Mod.DestCtrlName != "") && (Mod.FunctionName != "NoFunction"))
                        {
                            // SendSDK is still true only after a match, or after a mismatch with
                            // three parameters. In the three-parameter mismatch case, SendReg is
                            // cleared so the destination is skipped. After a match, TestString is
                            // reset for the next modifier.
                            if ((Mod.FunctionName == "Equivilent") && (SendSDK != false))
                            {
                                if (TestString == false)
                                    SendReg = false;
                                else
                                    TestString = false;
                            }
                            // SendReg may have been cleared just above by this modifier's
                            // Equivilent check, or earlier in the chain by ConditionalSetParam or
                            // a mismatched Equivilent.
                            if (SendReg)
                            {
                                // The destination is looked up by name again. The type checks
                                // below exclude each other, so at most one write branch runs.
                                sctrl = FindCtrl("SPISupport", Mod.DestCtrlName);
                                if (sctrl != null)
                                {
                                    if ((sctrl.Type == "Lbl") || (sctrl.Type == "TBx"))
                                    {
                                        // The control's Value holds the truncated integer, while
                                        // its text shows the full double; for example 3.7 stores 3
                                        // and displays "3.7".
                                        sctrl.Value = (ulong)VarData.Double;
                                        sctrl.Thectrl.Text = VarData.Double.ToString();
                                    }
                                }

                                // A slider destination gets the truncated value in Value and the
                                // full value, as a decimal, in its NumericUpDown1 box.
                                if ((sctrl != null) && (sctrl.Type == "CSldr"))
                                {
                                    sctrl.Value = (ulong)VarData.Double;
                                    ((SliderControl)sctrl.Thectrl).NumericUpDown1.Value = (Convert.ToDecimal(VarData.Double));
                                }

                                // Convert.ToDecimal drops the trailing zero of a whole double, so
                                // 3.0 is searched for as "3" and 2.5 as "2.5". The search compares
                                // against the items themselves, so they must be these exact
                                // strings.
                                if ((sctrl != null) && (sctrl.Type == "CmbBx"))
                                {

                                    // Value is written before the item search, so it changes even
                                    // when no item matches and the shown selection stays as it
                                    // was.
                                    sctrl.Value = (ulong)VarData.Double;

                                    // The selection is set only when the value's decimal text is
                                    // among the items: the item holding that text is selected.
                                    if (((ComboBox)sctrl.Thectrl).Items.Contains(Convert.ToDecimal(VarData.Double).ToString()))
                                    {
                                        ((ComboBox)sctrl.Thectrl).SelectedIndex = ((ComboBox)sctrl.Thectrl).Items.IndexOf(Convert.ToDecimal(VarData.Double).ToString());
                                        ((ComboBox)sctrl.Thectrl).Text = (string)((ComboBox)sctrl.Thectrl).Items[((ComboBox)sctrl.Thectrl).SelectedIndex];
                                    }
                                }

                                // Any value below 1 stores 0 in Value; 1 and above store 1.
                                if ((sctrl != null) && (sctrl.Type == "ChkBx"))
                                {
                                    // Checked is then set from Convert.ToBoolean, which gives true
                                    // for any nonzero value.
                                    if (VarData.Double < 1)
                                        sctrl.Value = 0;
                                    else
                                        sctrl.Value = 1;

                                    ((CheckBox)sctrl.Thectrl).Checked = Convert.ToBoolean(VarData.Double);
                                }
                            }
                        }
                        // TmpType is set after each Double modifier, even when its function name
                        // or parameter count matched nothing.
                        TmpType = "Double";
                    }
                    // Int block: parameters are read as 32-bit integers, and results go only to
                    // label or text box destinations.
                    if (Mod.DataType.Type == "Int")
                    {
                        for (int j = 0; j < Mod.FunctionParams.Count; j++)
                        {
                            if (Mod.FunctionParams[j].Source == "Primary")
                            {
                                // A slider is read from its own Value, a spinner from the stored
                                // control Value, and any other control from its text. Text that is
                                // not an integer makes Convert.ToInt32 throw.
                                if (ctrl.Type == "CSldr")
                                {
                                    VarDataArray[j].Int = ((SliderControl)ctrl.Thectrl).Value;
                                }
                                else if (ctrl.Type == "CSpinr")
                                {
                                    VarDataArray[j].Int = (Convert.ToInt32(ctrl.Value));
                                }

                                else
                                {
                                    VarDataArray[j].Int = Convert.ToInt32(ctrl.Thectrl.Text);
                                }
                            }
                            // Secondary and Secondary2 are parsed from the named control's text
                            // whatever its type. A name that is not found gives null, and reading
                            // its text then throws.
                            if (Mod.FunctionParams[j].Source == "Secondary")
                            {
                                sctrl = FindCtrl("SPISupport", Mod.SourceCtrlName);
                                VarDataArray[j].Int = Convert.ToInt32(sctrl.Thectrl.Text);
                            }
                            if (Mod.FunctionParams[j].Source == "Secondary2")
                            {
                                sctrl = FindCtrl("SPISupport", Mod.SourceCtrlName2);
                                VarDataArray[j].Int = Convert.ToInt32(sctrl.Thectrl.Text);
                            }
                            // Chained values narrow to int; the cast truncates toward zero, so a
                            // previous Double of 2.9 gives 2 and -2.9 gives -2.
                            if (Mod.FunctionParams[j].Source == "Fixed")
                            {
                                if (Mod.FunctionParams[j].Value == "")
                                {
                                    if (TmpType == "Double")
                                        VarDataArray[j].Int = (int)VarData.Double;
                                    if (TmpType == "Int")
                                        VarDataArray[j].Int = VarData.Int;
                                    if ((TmpType == "ULong") || (TmpType == "Hex"))
                                        VarDataArray[j].Int = (int)VarData.ULong;
                                }
                                else
                                    VarDataArray[j].Int = Convert.ToInt32(Mod.FunctionParams[j].Value);
                            }
                        }
                        if ((Mod.FunctionName == "Div") && (Mod.FunctionParams.Count == 2))
                        {
                            if (VarDataArray[1].Int == 0)
                            {
                                MessageBox.Show("Cannot divide by zero", "Incorrect Entry");
                                return 0;
                            }

                            // DivRem truncates toward zero and drops the remainder into i; 7/2
                            // gives 3 and -7/2 gives -3.
                            VarData.Int = Math.DivRem(VarDataArray[0].Int, VarDataArray[1].Int, out i);
                        }
                        // Only Div, Mult, Add, Subtr, RemoveSign, the three bit-format
                        // conversions, Equivilent and NoFunction act on Int modifiers. Any other
                        // name leaves VarData.Int as it was.
                        if ((Mod.FunctionName == "Mult") && (Mod.FunctionParams.Count == 2))
                            VarData.Int = (VarDataArray[0].Int * VarDataArray[1].Int);
                        if ((Mod.FunctionName == "Add") && (Mod.FunctionParams.Count == 2))
                        {

                            VarData.Int = (VarDataArray[0].Int + VarDataArray[1].Int);
                        }
                        if ((Mod.FunctionName == "Subtr") && (Mod.FunctionParams.Count == 2))
                            VarData.Int = (VarDataArray[0].Int - VarDataArray[1].Int);
                        // Works like the Double RemoveSign: -5 with 16 gives 11, and the adjusted
                        // value is written back to slot 0.
                        if ((Mod.FunctionName == "RemoveSign") && (Mod.FunctionParams.Count == 2))
                        {
                            if (VarDataArray[0].Int < 0)
                                VarDataArray[0].Int = VarDataArray[1].Int + VarDataArray[0].Int;
                            VarData.Int = VarDataArray[0].Int;
                        }
                        // Maps a signed value onto the n-bit unsigned range, with msb = 2^(n-1).
                        // For n = 8, msb is 128: -1 gives 127, which is below msb, so 127+128 =
                        // 255. An input of 5 gives 133, which is at or above msb, so 133-128 = 5.
                        if ((Mod.FunctionName == "TwosComp") && (Mod.FunctionParams.Count == 1))
                        {
                            // The bit width is determined from the control being modified, not
                            // from the destination.
                            numbits = DetermineNumofBits(ctrl);

                            // For 16 bits this gives 32768; Math.Pow returns a double, which is
                            // cast to uint.
                            msb = (uint)Math.Pow(2, numbits - 1);
                            // Widening to long before adding msb keeps a negative input from
                            // wrapping before the cast to uint.
                            Val = (uint)((long)VarDataArray[0].Int + msb);

                            if (Val >= msb)
                                Val = Val - msb;
                            else
                                Val = Val + msb;

                            VarData.Int = (int)Val;
                        }
                        // 2sComp accepts one or more parameters but reads only slot 0.
                        if ((Mod.FunctionName == "2sComp") && (Mod.FunctionParams.Count > 0))
                        {
                            numbits = DetermineNumofBits(ctrl);

                            msb = (uint)Math.Pow(2, numbits - 1);

                            // Non-negative values pass unchanged. Negative values are offset by
                            // 2^n; for n = 8, -3 gives 256-3 = 253.
                            if (VarDataArray[0].Int >= 0)
                                Val = (uint)VarDataArray[0].Int;

                            if (VarDataArray[0].Int < 0)
                                Val = (uint)(Math.Pow((double)2.00, (double)numbits) + VarDataArray[0].Int);

                            VarData.Int = (int)Val;
                        }
                        if ((Mod.FunctionName == "SignMagnitude") && (Mod.FunctionParams.Count == 1))
                        {
                            numbits = DetermineNumofBits(ctrl);

                            msb = (uint)Math.Pow(2, numbits - 1);
                            Val = (uint)((long)VarDataArray[0].Int + msb);

                            if (Val > msb)
                            {
                                Val = Val - msb;
                                Val = msb - Val;
                            }
                            else if (VarDataArray[0].Int == msb)
                            {
                                Val = msb;
                            }
                            else
                                Val = Val + msb;

                            VarData.Int = (int)Val;
                        }
                        // Follows the same match and mismatch rules as the Double Equivilent,
                        // comparing and choosing integer slots.
                        if ((Mod.FunctionName == "Equivilent") && (Mod.FunctionParams.Count >= 3))
                        {
                            SendSDK = true;

                            if (VarDataArray[0].Int == VarDataArray[1].Int)
                            {
                                VarData.Int = VarDataArray[2].Int;
                                TestString = true;

                                SendReg = true;
                            }
                            else
                            {
                                TestString = false;

                                if (Mod.FunctionParams.Count > 3)
                                {
                                    SendSDK = false;
                                    VarData.Int = VarDataArray[3].Int;
                                }
                            }
                        }
                        // The Int NoFunction writes the destination's Value and text, and makes no
                        // AdjCtrlText call.
                        if ((Mod.FunctionName == "NoFunction"))
                        {
                            VarData.Int = VarDataArray[0].Int;

                            sctrl = FindCtrl("SPISupport", Mod.DestCtrlName);
                            if (sctrl != null)
                            {
                                if ((sctrl.Type == "Lbl") || (sctrl.Type == "TBx"))
                                {
                                    sctrl.Value = (ulong)VarData.Int;
                                    sctrl.Thectrl.Text = VarData.Int.ToString();
                                }
                            }
                        }
                        // Unlike the Double block, only label and text box destinations are
                        // written here. Sliders, combo boxes and check boxes named as destinations
                        // are left alone.
                        if ((Mod.DestCtrlName != "") && (Mod.FunctionName != "NoFunction"))
                        {
                            if ((Mod.FunctionName == "Equivilent") && (SendSDK != false))
                            {
                                if (TestString == false)
                                    SendReg = false;
                                else
                                    TestString = false;
                            }

                            if (SendReg)
                            {
                                sctrl = FindCtrl("SPISupport", Mod.DestCtrlName);
                                if (sctrl != null)
                                {
                                    if ((sctrl.Type == "Lbl") || (sctrl.Type == "TBx"))
                                    {
                                        sctrl.Value = (ulong)VarData.Int;
                                        sctrl.Thectrl.Text = VarData.Int.ToString();
                                    }
                                }
                            }
                        }
                        TmpType = "Int";
                    }
                    // ULong block: parameters are read as unsigned 64-bit values, and which
                    // sources are read depends on the primary control's type.
                    if (Mod.DataType.Type == "ULong")
                    {
                        for (int j = 0; j < Mod.FunctionParams.Count; j++)
                        {
                            // Parameters are filled only when the primary control is one of the
                            // types listed here. For other control types, the slots keep whatever
                            // the previous modifier left in them.
                            if ((ctrl.Type == "TBx"))
                            {
                                // Only Primary, Secondary and Fixed sources are read in this
                                // block; a Secondary2 parameter leaves its slot unchanged.
                                if (Mod.FunctionParams[j].Source == "Primary")
                                {
                                    // Convert.ToUInt64 throws on a minus sign or non-digit text,
                                    // so a text box showing -1 ends the method there.
                                    VarDataArray[j].ULong = Convert.ToUInt64(ctrl.Thectrl.Text);
                                }
                                if (Mod.FunctionParams[j].Source == "Secondary")
                                {
                                    sctrl = FindCtrl("SPISupport", Mod.SourceCtrlName);
                                    if (sctrl.Type == "TBx")
                                        VarDataArray[j].ULong = Convert.ToUInt64(sctrl.Thectrl.Text);
                                    // A text box secondary is parsed from its text; check box and
                                    // button secondaries use their stored Value.
                                    if ((sctrl.Type == "ChkBx") || (sctrl.Type == "Btn") || (sctrl.Type == "RBtn"))
                                        VarDataArray[j].ULong = sctrl.Value;
                                }
                                if (Mod.FunctionParams[j].Source == "Fixed")
                                {
                                    if (Mod.FunctionParams[j].Value == "")
                                    {
                                        if (TmpType == "Double")
                                            VarDataArray[j].ULong = (ulong)VarData.Double;
                                        if (TmpType == "Int")
                                            VarDataArray[j].ULong = (ulong)VarData.Int;
                                        if ((TmpType == "ULong") || (TmpType == "Hex"))
                                            VarDataArray[j].ULong = VarData.ULong;
                                    }
                                    else
                                        VarDataArray[j].ULong = Convert.ToUInt64(Mod.FunctionParams[j].Value);
                                }
                            }
                            // For these primary types, Primary and Secondary read a stored Value,
                            // and the Secondary control's Value is used whatever its type.
                            if ((ctrl.Type == "ChkBx") || (ctrl.Type == "Btn") || (ctrl.Type == "RBtn") || (ctrl.Type == "CSpinr"))
                            {
                                if (Mod.FunctionParams[j].Source == "Primary")
                                {
                                    VarDataArray[j].ULong = ctrl.Value;
                                }
                                if (Mod.FunctionParams[j].Source == "Secondary")
                                {
                                    sctrl = FindCtrl("SPISupport", Mod.SourceCtrlName);
                                    VarDataArray[j].ULong = sctrl.Value;
                                }
                                // Decimal digits are expected here, unlike in the Hex block, so
                                // "10" gives 10.
                                if (Mod.FunctionParams[j].Source == "Fixed")
                                {
                                    if (Mod.FunctionParams[j].Value == "")
                                    {
                                        if (TmpType == "Double")
                                            VarDataArray[j].ULong = (ulong)VarData.Double;
                                        if (TmpType == "Int")
                                            VarDataArray[j].ULong = (ulong)VarData.Int;
                                        if ((TmpType == "ULong") || (TmpType == "Hex"))
                                            VarDataArray[j].ULong = VarData.ULong;
                                    }
                                    else
                                        VarDataArray[j].ULong = Convert.ToUInt64(Mod.FunctionParams[j].Value);
                                }
                            }
                        }
                        // Integer division truncates: 7 and 2 give 3.
                        if ((Mod.FunctionName == "Div") && (Mod.FunctionParams.Count == 2))
                        {
                            if (VarDataArray[1].ULong == 0)
                            {
                                MessageBox.Show("Cannot divide by zero", "Incorrect Entry");
                                return 0;
                            }
                            VarData.ULong = (VarDataArray[0].ULong / VarDataArray[1].ULong);
                        }
                        // Only Div, Mult, Add, Subtr and NoFunction act on ULong modifiers; any
                        // other name passes the previous result through.
                        if ((Mod.FunctionName == "Mult") && (Mod.FunctionParams.Count == 2))
                            VarData.ULong = (VarDataArray[0].ULong * VarDataArray[1].ULong);
                        if ((Mod.FunctionName == "Add") && (Mod.FunctionParams.Count == 2))
                            VarData.ULong = (VarDataArray[0].ULong + VarDataArray[1].ULong);
                        if ((Mod.FunctionName == "Subtr") && (Mod.FunctionParams.Count == 2))
                            VarData.ULong = (VarDataArray[0].ULong - VarDataArray[1].ULong);
                        if ((Mod.FunctionName == "NoFunction"))
                        {
                            VarData.ULong = VarDataArray[0].ULong;

                            // A destination that is not found is skipped without any message.
                            sctrl = FindCtrl("SPISupport", Mod.DestCtrlName);
                            if (sctrl != null)
                            {
                                // A spinner destination takes the result through its own Value;
                                // other destinations get Value, decimal text and an AdjCtrlText
                                // pass.
                                if (sctrl.Type == "CSpinr")
                                {
                                    ((SpinnerControl)sctrl.Thectrl).Value = (decimal)(VarData.ULong);
                                }
                                else
                                {
                                    // Value and text carry the same number, and the text is
                                    // written in decimal.
                                    sctrl.Value = VarData.ULong;
                                    sctrl.Thectrl.Text = VarData.ULong.ToString();

                                    byte[] bytearray = new byte[sctrl.Regcnt];

                                    AdjCtrlText(sctrl, bytearray);
                                }
                            }
                        }
                        // The ULong path has no Equivilent handling, so SendReg is not consulted
                        // here.
                        if ((Mod.DestCtrlName != "") && (Mod.FunctionName != "NoFunction"))
                        {
                            // Only labels and text boxes are written in this generic step.
                            sctrl = FindCtrl("SPISupport", Mod.DestCtrlName);
                            if (sctrl != null)
                            {
                                if ((sctrl.Type == "Lbl") || (sctrl.Type == "TBx"))
                                {
                                    sctrl.Value = VarData.ULong;
                                    sctrl.Thectrl.Text = VarData.ULong.ToString();
                                }
                            }
                        }
                        // Because of this value, the next modifier's empty Fixed parameter reads
                        // VarData.ULong.
                        TmpType = "ULong";
                    }
                    // Hex block: text and fixed strings are parsed as hexadecimal, while results
                    // are stored and displayed as decimal numbers.
                    if (Mod.DataType.Type == "Hex")
                    {
                        for (int j = 0; j < Mod.FunctionParams.Count; j++)
                        {
                            if (Mod.FunctionParams[j].Source == "Primary")
                            {
                                // Text is parsed as bare hex digits; NumberStyles.HexNumber
                                // rejects a "0x" prefix. "1F" gives 31.
                                VarDataArray[j].ULong = UInt64.Parse(ctrl.Thectrl.Text, System.Globalization.NumberStyles.HexNumber);
                            }
                            if (Mod.FunctionParams[j].Source == "Secondary")
                            {
                                sctrl = FindCtrl("SPISupport", Mod.SourceCtrlName);
                                // Secondary is parsed as hex whatever the named control's type.
                                VarDataArray[j].ULong = UInt64.Parse(sctrl.Thectrl.Text, System.Globalization.NumberStyles.HexNumber);
                            }
                            if (Mod.FunctionParams[j].Source == "Secondary2")
                            {
                                sctrl = FindCtrl("SPISupport", Mod.SourceCtrlName2);

                                // Secondary2 reads only labels and text boxes; other types leave
                                // the slot unchanged.
                                if ((sctrl.Type == "TBx") || (sctrl.Type == "Lbl"))
                                {
                                    VarDataArray[j].ULong = UInt64.Parse(sctrl.Thectrl.Text, System.Globalization.NumberStyles.HexNumber);
                                }
                            }
                            if (Mod.FunctionParams[j].Source == "Fixed")
                            {
                                if (Mod.FunctionParams[j].Value == "")
                                {
                                    if (TmpType == "Double")
                                        VarDataArray[j].ULong = (ulong)VarData.Double;
                                    if (TmpType == "Int")
                                        VarDataArray[j].ULong = (ulong)VarData.Int;
                                    if ((TmpType == "ULong") || (TmpType == "Hex"))
                                        VarDataArray[j].ULong = VarData.ULong;
                                }
                                else
                                    VarDataArray[j].ULong = UInt64.Parse(Mod.FunctionParams[j].Value, System.Globalization.NumberStyles.HexNumber);
                            }
                        }
                        if ((Mod.FunctionName == "Div") && (Mod.FunctionParams.Count == 2))
                        {
                            if (VarDataArray[1].ULong == 0)
                            {
                                MessageBox.Show("Cannot divide by zero", "Incorrect Entry");
                                return 0;
                            }
                            VarData.ULong = (VarDataArray[0].ULong / VarDataArray[1].ULong);
                        }
                        if ((Mod.FunctionName == "Mult") && (Mod.FunctionParams.Count == 2))
                            VarData.ULong = (VarDataArray[0].ULong * VarDataArray[1].ULong);
                        if ((Mod.FunctionName == "Add") && (Mod.FunctionParams.Count == 2))
                            VarData.ULong = (VarDataArray[0].ULong + VarDataArray[1].ULong);
                        if ((Mod.FunctionName == "Subtr") && (Mod.FunctionParams.Count == 2))
                            VarData.ULong = (VarDataArray[0].ULong - VarDataArray[1].ULong);
                        // Unsigned remainder: 0x1F and 0x10 give 15. A zero divisor stops the
                        // method, as Div does.
                        if ((Mod.FunctionName == "Mod") && (Mod.FunctionParams.Count == 2))
                        {
                            if (VarDataArray[1].ULong == 0)
                            {
                                MessageBox.Show("Cannot divide by zero", "Incorrect Entry");
                                return 0;
                            }

                            VarData.ULong = (VarDataArray[0].ULong % VarDataArray[1].ULong);
                        }
                        if ((Mod.FunctionName == "RemoveSign") && (Mod.FunctionParams.Count == 2))
                        {
                            if (VarDataArray[0].ULong < 0)
                                VarDataArray[0].ULong = VarDataArray[1].ULong + VarDataArray[0].ULong;

                            VarData.ULong = (VarDataArray[0].ULong);
                        }
                        if ((Mod.FunctionName == "NoFunction"))
                        {
                            // Here only the destination's text is written; its Value is not
                            // changed.
                            VarData.ULong = VarDataArray[0].ULong;

                            sctrl = FindCtrl("SPISupport", Mod.DestCtrlName);
                            if (sctrl != null)
                            {
                                // The destination text is written in decimal even though the input
                                // was read as hex.
                                if ((sctrl.Type == "Lbl") || (sctrl.Type == "TBx"))
                                {
                                    sctrl.Thectrl.Text = VarDataArray[0].ULong.ToString();
                                }
                            }
                        }
                        // Follows the same match and mismatch rules as the Double Equivilent, on
                        // unsigned values.
                        if ((Mod.FunctionName == "Equivilent") && (Mod.FunctionParams.Count >= 3))
                        {
                            SendSDK = true;

                            if (VarDataArray[0].ULong == VarDataArray[1].ULong)
                            {
                                VarData.ULong = VarDataArray[2].ULong;
                                TestString = true;

                                SendReg = true;
                            }
                            else
                            {
                                TestString = false;

                                if (Mod.FunctionParams.Count > 3)
                                {
                                    SendSDK = false;
                                    VarData.ULong = VarDataArray[3].ULong;
                                }
                            }
                        }
                        if ((Mod.DestCtrlName != "") && (Mod.FunctionName != "NoFunction"))
                        {
                            if ((Mod.FunctionName == "Equivilent") && (SendSDK != false))
                            {
                                if (TestString == false)
                                    SendReg = false;
                                else
                                    TestString = false;
                            }

                            if (SendReg)
                            {
                                sctrl = FindCtrl("SPISupport", Mod.DestCtrlName);
                                if (sctrl != null)
                                {
                                    if ((sctrl.Type == "Lbl") || (sctrl.Type == "TBx"))
                                    {
                                        // Both the destination's Value and its text receive the
                                        // result, and the text is in decimal.
                                        sctrl.Value = VarData.ULong;
                                        sctrl.Thectrl.Text = VarData.ULong.ToString();
                                    }
                                }
                            }
                        }
                        TmpType = "Hex";
                    }
                    // Bin block: strings are converted with BinStrToDec, arithmetic is unsigned,
                    // and results are displayed in decimal.
                    if (Mod.DataType.Type == "Bin")
                    {
                        for (int j = 0; j < Mod.FunctionParams.Count; j++)
                        {
                            if (Mod.FunctionParams[j].Source == "Primary")
                            {
                                // Binary digit strings are converted by the shared controller
                                // helper.
                                VarDataArray[j].ULong = dCtrlr.Control.BinStrToDec(ctrl.Thectrl.Text);
                            }
                            if (Mod.FunctionParams[j].Source == "Secondary")
                            {
                                sctrl = FindCtrl("SPISupport", Mod.SourceCtrlName);
                                // Secondary is converted from the named control's text. Secondary2
                                // is not read in this block.
                                VarDataArray[j].ULong = dCtrlr.Control.BinStrToDec(sctrl.Thectrl.Text);
                            }
                            if (Mod.FunctionParams[j].Source == "Fixed")
                            {
                                if (Mod.FunctionParams[j].Value == "")
                                {
                                    if (TmpType == "Double")
                                        VarDataArray[j].ULong = (ulong)VarData.Double;
                                    if (TmpType == "Int")
                                        VarDataArray[j].ULong = (ulong)VarData.Int;
                                    // The chaining cases list Double, Int, ULong and Hex; after a
                                    // Bin modifier, an empty Fixed parameter keeps its slot's old
                                    // value.
                                    if ((TmpType == "ULong") || (TmpType == "Hex"))
                                        VarDataArray[j].ULong = VarData.ULong;
                                }
                                else
                                    VarDataArray[j].ULong = (ulong)dCtrlr.Control.BinStrToDec(Mod.FunctionParams[j].Value);
                            }
                        }
                        if ((Mod.FunctionName == "Div") && (Mod.FunctionParams.Count == 2))
                        {
                            if (VarDataArray[1].ULong == 0)
                            {
                                MessageBox.Show("Cannot divide by zero", "Incorrect Entry");
                                return 0;
                            }
                            // Division truncates, as in the ULong block.
                            VarData.ULong = (VarDataArray[0].ULong / VarDataArray[1].ULong);
                        }
                        if ((Mod.FunctionName == "Mult") && (Mod.FunctionParams.Count == 2))
                            VarData.ULong = (VarDataArray[0].ULong * VarDataArray[1].ULong);
                        if ((Mod.FunctionName == "Add") && (Mod.FunctionParams.Count == 2))
                            VarData.ULong = (VarDataArray[0].ULong + VarDataArray[1].ULong);
                        if ((Mod.FunctionName == "Subtr") && (Mod.FunctionParams.Count == 2))
                            VarData.ULong = (VarDataArray[0].ULong - VarDataArray[1].ULong);
                        if ((Mod.FunctionName == "Mod") && (Mod.FunctionParams.Count == 2))
                        {
                            if (VarDataArray[1].ULong == 0)
                            {
                                MessageBox.Show("Cannot divide by zero", "Incorrect Entry");
                                return 0;
                            }

                            VarData.ULong = (VarDataArray[0].ULong % VarDataArray[1].ULong);
                        }
                        if ((Mod.FunctionName == "RemoveSign") && (Mod.FunctionParams.Count == 2))
                        {
                            if (VarDataArray[0].ULong < 0)
                                VarDataArray[0].ULong = VarDataArray[1].ULong + VarDataArray[0].ULong;

                            VarData.ULong = (VarDataArray[0].ULong);
                        }
                        // NoFunction writes only the destination's text here, in decimal digits.
                        if ((Mod.FunctionName == "NoFunction"))
                        {
                            VarData.ULong = (VarDataArray[0].ULong);

                            sctrl = FindCtrl("SPISupport", Mod.DestCtrlName);
                            if (sctrl != null)
                            {
                                if ((sctrl.Type == "Lbl") || (sctrl.Type == "TBx"))
                                {
                                    sctrl.Thectrl.Text = VarDataArray[0].ULong.ToString();
                                }
                            }
                        }
                        // The Bin block has no Equivilent, so this write does not depend on
                        // SendReg.
                        if ((Mod.DestCtrlName != "") && (Mod.FunctionName != "NoFunction"))
                        {
                            sctrl = FindCtrl("SPISupport", Mod.DestCtrlName);
                            if (sctrl != null)
                            {
                                if ((sctrl.Type == "Lbl") || (sctrl.Type == "TBx"))
                                {
                                    sctrl.Value = VarData.ULong;
                                    sctrl.Thectrl.Text = VarData.ULong.ToString();
                                }
                            }
                        }
                        // The final conversion below does include Bin, so a chain that ends with a
                        // Bin modifier returns VarData.ULong.
                        TmpType = "Bin";
                    }
                }

                // A Double result is rounded half up to an integer: 2.4 gives 2 and 2.5 gives 3.
                if (TmpType == "Double")
                {
                    // The fractional part is found by subtracting the truncated value. For 7.6,
                    // 7.6 - 7 = 0.6, which is not below .5, so 8 is returned.
                    if ((VarData.Double - (ulong)VarData.Double) < .5)
                        NewVal = (ulong)VarData.Double;
                    else
                    {
                        NewVal = (ulong)VarData.Double + 1;
                    }
                }
                if (TmpType == "Int")
                {
                    NewVal = (ulong)VarData.Int;
                }
                // ULong, Hex and Bin all share the ULong field of VarData.
                if (TmpType == "ULong" | TmpType == "Hex" | TmpType == "Bin")
                {
                    NewVal = VarData.ULong;
                }
            }
            // The returned value depends only on the last modifier's type; for example, an Int
            // chain ending in 42 returns 42.
            return NewVal;
        }    // Ctrl Chip Functions

        /// <summary>
        /// Writes val to the device pin mapped to this control's pin function, then, if the control
        /// self-resets, writes its reset value. This drives the pin to val and back.
        /// </summary>
        public void SetPin(ref cCtrl ctrl, UInt64 val, bool allowreset)
        {
            // A null control makes the call do nothing.
            if (ctrl != null)
            {
                // Without a port controller nothing is written, and no reset is done either.
                if (dCtrlr.Cfg.PortController != null)
                {
                    // The pin is chosen by the control's PinFuncID.
                    string pin = ctrl.PinFuncID;
                    // SingleOrDefault throws if two pin functions share the id; an unknown id
                    // gives null and the write is skipped.
                    var p = dCtrlr.Cfg.Device.PinFunctions.Where(pf => pf.Id.Equals(pin)).SingleOrDefault();

                    if ((p != null) && (p.IsMapped))
                    {
                        // The pin function's value is assigned before the port write that follows
                        // it.
                        p.Value = (BitVector)(val);
                        // The whole port holding the pin is written, not only this pin.
                        dCtrlr.Cfg.PortController.Write(p.Port);
                    }
                    // The recursive call passes false, so the reset write happens once and cannot
                    // recurse again. It runs even when the pin was not found or not mapped.
                    if (((ctrl.SelfReset)) && (allowreset))
                        SetPin(ref ctrl, ctrl.ResetValue, false);
                }
            }
        }

        /// <summary>
        /// Returns the current value of the pin with the given function id. If there is no port
        /// controller, or the id is unknown or unmapped, it returns 0, which cannot be told apart
        /// from a pin that reads 0.
        /// </summary>
        public ulong ReadPin(string pinfunc_id)
        {
            UInt64 val = 0;

            if (dCtrlr.Cfg.PortController != null)
            {
                // Uses the same lookup as SetPin, so SingleOrDefault also throws here when two pin
                // functions share the id.
                var p = dCtrlr.Cfg.Device.PinFunctions.Where(pf => pf.Id.Equals(pinfunc_id)).SingleOrDefault();

                if ((p != null) && (p.IsMapped))
                {
                    // The port is read first so that the pin value reflects the hardware and not
                    // the last value written.
                    dCtrlr.Cfg.PortController.Read(p.Port);
                    val = (UInt64)p.Value;
                }
            }
            return val;
        }
    }
}
