/*
 * Holds the description of one Windows Forms control tied to register data: the Control itself,
 * its owning channel, page, panel and group, register address and bit positions, display colors,
 * and lists of modifiers and actions attached to it. The constructor takes a snapshot of the
 * control's Name and Text and creates each list empty, and the properties then read or replace
 * fields directly without checks. Clone builds a new object through the same constructor and then
 * copies more fields one by one. It shares list items and the Control, but clones the cVariantData
 * values and CtrlMods. SetProperty, SetSubProperty and GetProperty reach properties by name
 * through reflection, using the string Type tag of cVariantData to pick which value to pass.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SPIBase;

namespace SPISupport
{
    /// <summary>
    /// Implements ICloneable, so Clone returns object and callers must cast the result back to
    /// cCtrl.
    /// </summary>
    public class cCtrl : ICloneable
    {
        /// <summary>
        /// The live control this object describes. Clone passes the same reference to the copy, and
        /// Clear sets it to null, after which SetSubProperty on "Thectrl" has no object to act on.
        /// </summary>
        Control dThectrl;
        /// <summary>
        /// Read from the Control's Name once, in the constructor; renaming either one later does
        /// not update the other.
        /// </summary>
        string dName;
        /// <summary>
        /// Read from the Control's Text once, in the constructor; a later change to the Control's
        /// Text, including one made through SetSubProperty, leaves this field as it was.
        /// </summary>
        string dText;
        string dType;
        int dUsage;
        /// <summary>
        /// A reference to the owning channel object, so a clone points to the same cChannel; owners
        /// below the channel are kept only as names.
        /// </summary>
        cChannel dChOwner;
        string dPageOwner;
        string dPnlOwner;
        string dGrpOwner;
        string dChSel;
        UInt64 dRegaddr; //Store register address value
        int dRegcnt; //Store control register location upgrade
        /// <summary>
        /// Defaults to 8 and is never set by the constructor. Clone copies it, so a clone keeps the
        /// source's length.
        /// </summary>
        int dRegLen = 8;  //Store the length of one operation register
        string dRegDesc; // Store control extend register upgrade Description
        bool dHasSharedReg;  //Contains shared register or not 
        /// <summary>
        /// Bit positions held as bytes, so each lies in 0 to 255; both are passed through the
        /// constructor and so carried into clones.
        /// </summary>
        byte dLSB;
        byte dMSB;
        int dRegindex; //Store control register index in current page register data class
        bool dEnSubCtrls;
        bool dVisible = true;
        bool dEnabled = true;
        bool dLatchable;
        bool dSelfReset;
        /// <summary>
        /// Paired with dSelfReset and dSelfResetWithoutWrite; all three are copied by Clone after
        /// the constructor runs.
        /// </summary>
        UInt64 dResetValue;
        //Control Self Reset Without Write
        bool dSelfResetWithoutWrite = true;
        //Control have independent both-way byteorder
        bool dStdByteOrder = true; //Default: standard wrtie and standard read : true
        /// <summary>
        /// Copied by Clone, so a clone keeps the source's write order, standard or reversed.
        /// </summary>
        bool dStdWriteOrder = true;//standard write or reverse : true / false 
        int dReadWrite; //variable to hold if the control is in read, write or both
        /// <summary>
        /// Starts at 0 and is not passed to the constructor or set by Clone, so a clone's Value
        /// starts at 0.
        /// </summary>
        UInt64 dValue;
        /// <summary>
        /// The constructor creates this with Type "Hex". Clone gives the copy its own clone of it,
        /// so the two objects do not share one cVariantData.
        /// </summary>
        cVariantData dTmpValue;
        UInt64 dWeight;
        bool dUseWeight;
        bool dSaveKeyVal;

        /// <summary>
        /// Both limits start as untagged cVariantData objects, and each is cloned separately by
        /// Clone.
        /// </summary>
        cVariantData dAcceptableMin;
        cVariantData dAcceptableMax;
        
        /// <summary>
        /// The constructor fills its own list from the names passed in, so the caller's list object
        /// is not kept.
        /// </summary>
        List<string> dFxNames;
        
        /// <summary>
        /// dSelCELIndex is stored next to this list and copied by Clone, but nothing in this class
        /// reads it against the list.
        /// </summary>
        List<cCtrlExtItem> dCtrlExtList;
        int dSelCELIndex;

        /// <summary>
        /// This list and the three after it have setters that accept null, and Clear and Clone test
        /// each of them for null before use.
        /// </summary>
        List<cCtrlUSBIOItem> dCtrlUSBIOUsage;

        List<cReLoadListItem> dReLoadListArray;
 
        List<string> dActuateCtrlList;        
        List<string> dActuateMacroList;
        
        List<cCtrlPropModifier> dCtrlPropModifiers;


        List<cValModifier> dValModifiers;

        
        //legacy support
        cCtrlMods dCtrlMods;
        
        
        /// <summary>
        /// Created empty by the constructor; neither Clear nor Clone touches it, so a clone starts
        /// with an empty list.
        /// </summary>
        List<cPropModifier> dPropModifiers;

        /// <summary>
        /// Like dPropModifiers, this is created empty and left out of Clear and Clone.
        /// </summary>
        List<string> dFillVariableList;
        /// <summary>
        /// Starts as an empty string, unlike most string fields here, which start as null.
        /// </summary>
        string dPinFuncID = "";



        //Add Colors Parameters
        int dBkgColorR;
        /// <summary>
        /// The foreground colors are not constructor parameters, so they start at 0 and a clone's
        /// foreground colors are 0 too.
        /// </summary>
        int dBkgColorG;
        int dBkgColorB;
        int dForeColorR;
        int dForeColorG;
        int dForeColorB;
        bool dBold;
        bool dMultiline;
        int dScrollbars;
        int dComboStyle;
        
        
        /// <summary>
        /// Completed and OldName are not constructor parameters; Clone copies them by hand.
        /// </summary>
        bool dCompleted;
        string dOldName;
        /// <summary>
        /// Written only through InitialValue, and only while the cal-file load flag is set.
        /// </summary>
        ulong dInitialValue;

        /// <summary>
        /// ctrl and fxnames must be non-null, because Name and Text are read from ctrl and fxnames
        /// is passed to AddRange. Background colors, bold, multiline, scrollbar and combo style
        /// come from the arguments, while every list is created empty here.
        /// </summary>
        public cCtrl(Control ctrl, List<string> fxnames,
            cChannel channelowner, string pageowner, string pnlowner, string grpowner, string chsel,  string type,
            int usage, int rw,
            UInt64 regaddr, int regcnt, byte lsb, byte msb, UInt64 weight, bool latchable,
            int bkcr, int bkcg, int bkcb, bool bold, bool multiline,
            int scrollbars, int combostyle
            )
        {
            //Constructor
            dThectrl = ctrl;
            dName = ctrl.Name;

            dChOwner = channelowner;
            dPageOwner = pageowner;
            dPnlOwner = pnlowner;
            dGrpOwner = grpowner;
            dChSel = chsel;

            dText = ctrl.Text;

            dType = type;
            dUsage = usage;
            dReadWrite = rw;

            dRegaddr = regaddr;
            dRegcnt = regcnt;
            dLSB = lsb;
            dMSB = msb;
            dWeight = weight;
            dLatchable = latchable;

            //Add Colors Parameters
            dBkgColorR = bkcr;
            dBkgColorG = bkcg;
            dBkgColorB = bkcb;
            dBold = bold;
            dMultiline = multiline;
            dScrollbars = scrollbars;
            dComboStyle = combostyle;
            
            // A new list is filled instead of storing fxnames, so later edits to the caller's list
            // do not reach this object.
            dFxNames = new List<string>();
            dFxNames.AddRange(fxnames);
                                    
            dCtrlExtList = new List<cCtrlExtItem>();
        	
            // Creating CtrlMods here means Clone finds it non-null and clones it, unless a caller
            // has since set it to null.
            dCtrlMods = new cCtrlMods();
            dCtrlPropModifiers = new List<cCtrlPropModifier>();

            dValModifiers = new List<cValModifier>();

            dPropModifiers = new List<cPropModifier>();

            dReLoadListArray = new List<cReLoadListItem>();

            dCtrlUSBIOUsage = new List<cCtrlUSBIOItem>();

            // TmpValue starts tagged as "Hex", while AcceptableMin and AcceptableMax get no tag
            // here.
            dTmpValue = new cVariantData();
            dTmpValue.Type = "Hex";

            dAcceptableMin = new cVariantData();
            dAcceptableMax = new cVariantData();

            dFillVariableList = new List<string>();

            dActuateCtrlList = new List<string>();
            dActuateMacroList = new List<string>();
        }

        /// <summary>
        /// Replacing the Control here does not refresh Name or Text, which keep the values read
        /// from the control given to the constructor.
        /// </summary>
        public Control Thectrl
        {
            get
            {
                return dThectrl;
            }

            set
            {
                dThectrl = value;
            }
        }

        public string Name
        {
            get
            {
                return dName;
            }

            set
            {
                dName = value;
            }
        }

        /// <summary>
        /// The setter stores the list passed in, so unlike the constructor's copy, that list is
        /// shared with the caller.
        /// </summary>
        public List<string> FxNames
        {
            get
            {
                return dFxNames;
            }

            set
            {
                dFxNames = value;
            }
        }

        public List<cCtrlExtItem> CtrlExtList
        {
            get
            {
                return dCtrlExtList;
            }
            set
            {
                dCtrlExtList = value;
            }
        }
    	

        public List<cReLoadListItem> ReLoadListArray
        {
            get
            {
                return dReLoadListArray;
            }
            set
            {
                dReLoadListArray = value;
            }
        }

        public List<string> ActuateCtrlList
        {
            get
            {
                return dActuateCtrlList;
            }
            set
            {
                dActuateCtrlList = value;
            }
        }

        public List<string> ActuateMacroList
        {
            get
            {
                return dActuateMacroList;
            }
            set
            {
                dActuateMacroList = value;
            }
        }

        public List<cCtrlPropModifier> CtrlPropModifiers
        {
            get
            {
                return dCtrlPropModifiers;
            }
            set
            {
                dCtrlPropModifiers = value;
            }
        }

        
        
        
        
        public List<cValModifier> ValModifiers
        {
            get
            {
                return dValModifiers;
            }
            set
            {
                dValModifiers = value;
            }
        }

		

        public List<cPropModifier> PropModifiers
        {
            get
            {
                return dPropModifiers;
            }
            set
            {
                dPropModifiers = value;
            }
        }


        public int SelCELIndex
        {
            get
            {
                return dSelCELIndex;
            }
            set
            {
                dSelCELIndex = value;
            }
        }

        public List<cCtrlUSBIOItem> CtrlUSBIOUsage
        {
            get
            {
                return dCtrlUSBIOUsage;
            }
            set
            {
                dCtrlUSBIOUsage = value;
            }
        }

        public cCtrlMods CtrlMods
        {
            get
            {
                return dCtrlMods;
            }
            set
            {
                dCtrlMods = value;
            }
        }

        public string Text
        {
            get
            {
                return dText;
            }

            set
            {
                dText = value;
            }
        }

        /// <summary>
        /// Starts as String.Empty, not null. Clone does not carry it, so a clone's PrevText is
        /// empty.
        /// </summary>
        string dPrevText = String.Empty;
        public string PrevText
        {
            get
            {
                return dPrevText;
            }

            set
            {
                dPrevText = value;
            }
        }
    	   
    	

        public string Type
        {
            get
            {
                return dType;
            }

            set
            {
                dType = value;
            }
        }

        public int Usage
        {
            get
            {
                return dUsage;
            }

            set
            {
                dUsage = value;
            }
        }

        public cChannel ChOwner
        {
            get
            {
                return dChOwner;
            }

            set
            {
                dChOwner = value;
            }
        }

        public string PageOwner
        {
            get
            {
                return dPageOwner;
            }

            set
            {
                dPageOwner = value;
            }
        }

        public string PnlOwner
        {
            get
            {
                return dPnlOwner;
            }

            set
            {
                dPnlOwner = value;
            }
        }

        public string GrpOwner
        {
            get
            {
                return dGrpOwner;
            }

            set
            {
                dGrpOwner = value;
            }
        }

        public string ChSel
        {
            get
            {
                return dChSel;
            }

            set
            {
                dChSel = value;
            }
        }

        public UInt64 Regaddr
        {
            get
            {
                return dRegaddr;
            }

            set
            {
                dRegaddr = value;
            }
        }

        public int Regcnt
        {
            get
            {
                return dRegcnt;
            }

            set
            {
                dRegcnt = value;
            }
        }

        /// <summary>
        /// RegLen is not a constructor parameter, so without Clone's explicit copy a clone would
        /// fall back to the field's default of 8.
        /// </summary>
        public int RegLen
        {
            get
            {
                return dRegLen;
            }

            set
            {
                dRegLen = value;
            }
        }

        public string RegDesc
        {
            get
            {
                return dRegDesc;
            }

            set
            {
                dRegDesc = value;
            }
        }

        public bool UseWeight
        {
            get
            {
                return dUseWeight;
            }

            set
            {
                dUseWeight = value;
            }
        }

        public UInt64 Weight
        {
            get
            {
                return dWeight;
            }

            set
            {
                dWeight = value;
            }
        }

        public byte LSB
        {
            get
            {
                return dLSB;
            }

            set
            {
                dLSB = value;
            }
        }

        public byte MSB
        {
            get
            {
                return dMSB;
            }

            set
            {
                dMSB = value;
            }
        }

        /// <summary>
        /// Plain storage, with no check against AcceptableMin or AcceptableMax and no masking by
        /// LSB and MSB.
        /// </summary>
        public UInt64 Value
        {
            get
            {
                return dValue;
            }

            set
            {
                dValue = value;
            }
        }

        public cVariantData TmpValue
        {
            get
            {
                return dTmpValue;
            }

            set
            {
                dTmpValue = value;
            }
        }
    	

        public bool SaveKeyVal
        {
            get
            {
                return dSaveKeyVal;
            }

            set
            {
                dSaveKeyVal = value;
            }
        }

        public cVariantData AcceptableMin
        {
            get
            {
                return dAcceptableMin;
            }

            set
            {
                dAcceptableMin = value;
            }
        }

        public cVariantData AcceptableMax
        {
            get
            {
                return dAcceptableMax;
            }

            set
            {
                dAcceptableMax = value;
            }
        }

        public int Regindex
        {
            get
            {
                return dRegindex;
            }

            set
            {
                dRegindex = value;
            }
        }

        public bool SelfReset
        {
            get
            {
                return dSelfReset;
            }

            set
            {
                dSelfReset = value;
            }
        }

        /// <summary>
        /// Declared ulong, the same type as UInt64, so GetProperty handles it in its UInt64 branch.
        /// </summary>
        public ulong ResetValue
        {
            get
            {
                return dResetValue;
            }

            set
            {
                dResetValue = value;
            }
        }

        public bool SelfResetWithoutWrite
        {
            get 
            { 
                return dSelfResetWithoutWrite; 
            }
            set 
            { 
                dSelfResetWithoutWrite = value; 
            }
        }

        //Add parameters for byteorder
        public bool StdByteOrder
        {
            get
            {
                return dStdByteOrder;
            }
            set
            {
                dStdByteOrder = value;
            }
        }

        public bool StdWriteOrder
        {
            get
            {
                return dStdWriteOrder;
            }
            set
            {
                dStdWriteOrder = value;
            }
        }

        /// <summary>
        /// Visible and Enabled start true and are this object's own flags; nothing in this class
        /// copies them to or from the Control's Visible and Enabled.
        /// </summary>
        public bool Visible
        {
            get
            {
                return dVisible;
            }

            set
            {
                dVisible = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return dEnabled;
            }

            set
            {
                dEnabled = value;
            }
        }

        public bool EnSubCtrls
        {
            get
            {
                return dEnSubCtrls;
            }

            set
            {
                dEnSubCtrls = value;
            }
        }

        public bool Latchable
        {
            get
            {
                return dLatchable;
            }

            set
            {
                dLatchable = value;
            }
        }

        public int ReadWrite
        {
            get
            {
                return dReadWrite;
            }

            set
            {
                dReadWrite = value;
            }
        }

    	public string PinFuncID
        {
            get
            {
                return dPinFuncID;
            }

            set
            {
                dPinFuncID = value;
            }
        }

        //Add Parameters for Colors
        public int BkgColorR
        {
            get
            {
                return dBkgColorR;
            }
            set
            {
                dBkgColorR = value;
            }
        }

        public int BkgColorG
        {
            get
            {
                return dBkgColorG;
            }
            set
            {
                dBkgColorG = value;
            }
        }

        public int BkgColorB
        {
            get
            {
                return dBkgColorB;
            }
            set
            {
                dBkgColorB = value;
            }
        }

        public int ForeColorR
        {
            get
            {
                return dForeColorR;
            }
            set
            {
                dForeColorR = value;
            }
        }

        public int ForeColorG
        {
            get
            {
                return dForeColorG;
            }
            set
            {
                dForeColorG = value;
            }
        }

        public int ForeColorB
        {
            get
            {
                return dForeColorB;
            }
            set
            {
                dForeColorB = value;
            }
        }

        public bool Bold
        {
            get
            {
                return dBold;
            }
            set
            {
                dBold = value;
            }
        }

        public bool Multiline
        {
            get
            {
                return dMultiline;
            }
            set
            {
                dMultiline = value;
            }
        }

        public int Scrollbars
        {
            get
            {
                return dScrollbars;
            }
            set
            {
                dScrollbars = value;
            }
        }

        public int ComboStyle
        {
            get
            {
                return dComboStyle;
            }
            set
            {
                dComboStyle = value;
            }
        }
    
        public bool HasSharedReg
        {
            get
            {
                return dHasSharedReg;
            }

            set
            {
                dHasSharedReg = value;
            }
        }
 
    	public bool Completed
        {
            get
            {
                return dCompleted;
            }

            set
            {
                dCompleted = value;
            }
        }

        public string OldName
        {
            get
            {
                return dOldName;
            }

            set
            {
                dOldName = value;
            }
        }

        public List<string> FillVariableList
        {
            get
            {
                return dFillVariableList;
            }

            set
            {
                dFillVariableList = value;
            }
        }

    	/// <summary>
        /// Store Default Value (control register data 0x0000 0000) after loading cal file
        /// </summary>
        public ulong InitialValue
        {
            get
            {
                return dInitialValue;
            }
            set
            {
                // Assignments are dropped unless the static cControl.IsLoadFromCalFile flag is
                // set. The getter returns the last value stored while the flag was set, or 0 if
                // there was none.
                if (cControl.IsLoadFromCalFile)
                {
                    dInitialValue = value;
                }
            }
        }

        /// <summary>
        /// Empties the lists in place, so any code that holds one of these lists through its
        /// property sees it empty too, and drops the Control reference. dFxNames, dCtrlExtList,
        /// dCtrlPropModifiers and dValModifiers are cleared without a null check, so they must not
        /// have been set to null through their setters. The list items themselves are not cleared,
        /// and a clone's separate lists keep them.
        /// </summary>
        public void Clear()
        {
            dFxNames.Clear();

            dCtrlExtList.Clear();

            dThectrl = null;

            if (dCtrlUSBIOUsage != null) dCtrlUSBIOUsage.Clear();

            if (dReLoadListArray != null) dReLoadListArray.Clear();

            if (dActuateCtrlList != null) dActuateCtrlList.Clear();
            if (dActuateMacroList != null) dActuateMacroList.Clear();
            // CtrlMods is emptied through its own Clear instead of being replaced, so references
            // to it held elsewhere see the change.
            if (dCtrlMods != null) dCtrlMods.Clear();
            dCtrlPropModifiers.Clear();
            dValModifiers.Clear();
        }

        /// <summary>
        /// The copy is built through the constructor from this object's fields, so its Name and
        /// Text are read again from the shared Control instead of from dName and dText. For
        /// example, after Name is set to "B" on an object whose Control is named "A", the clone's
        /// Name is "A".
        /// </summary>
        public object Clone()
        {
            cCtrl ctrl = new cCtrl(this.dThectrl, this.dFxNames,
                this.dChOwner, this.dPageOwner, this.dPnlOwner, this.dGrpOwner, this.dChSel,
                this.dType, this.dUsage,
                this.dReadWrite, this.dRegaddr,
                this.dRegcnt, this.dLSB, this.dMSB, 
                this.dWeight, this.dLatchable,
                this.dBkgColorR, this.dBkgColorG,this.dBkgColorB,this.dBold,this.dMultiline,
                this.dScrollbars,this.dComboStyle);

            // Items are added by reference: the copy gets new lists holding the same cCtrlExtItem,
            // cCtrlPropModifier and cValModifier objects, so editing an item through one object
            // shows in the other.
            for (int i = 0; i < this.CtrlExtList.Count; i++)
                ctrl.CtrlExtList.Add(this.CtrlExtList[i]);

    		
            for (int i = 0; i < this.CtrlPropModifiers.Count; i++)
                ctrl.CtrlPropModifiers.Add(this.CtrlPropModifiers[i]);
            
            
            for (int i = 0; i < this.ValModifiers.Count; i++)
                ctrl.ValModifiers.Add(this.ValModifiers[i]);
            

            // Fields the constructor does not take are copied one by one after it returns. Any
            // field not assigned below keeps the constructor's or field's default in the copy.
            ctrl.HasSharedReg = this.HasSharedReg;

            ctrl.RegLen = this.RegLen;

            ctrl.StdByteOrder = this.StdByteOrder;
            ctrl.StdWriteOrder = this.StdWriteOrder;

            ctrl.EnSubCtrls = this.EnSubCtrls;

            ctrl.SelfReset = this.SelfReset;
            ctrl.ResetValue = this.ResetValue;
            ctrl.SelfResetWithoutWrite = this.SelfResetWithoutWrite;

            // The three cVariantData values are cloned, not shared, so changing the copy's
            // TmpValue or its limits leaves this object's values unchanged.
            ctrl.TmpValue =(cVariantData) this.TmpValue.Clone();

            ctrl.AcceptableMin = (cVariantData)this.AcceptableMin.Clone();
            ctrl.AcceptableMax = (cVariantData)this.AcceptableMax.Clone();

            ctrl.UseWeight = this.UseWeight;	

            ctrl.SaveKeyVal = this.SaveKeyVal;

            ctrl.SelCELIndex = this.SelCELIndex;

            ctrl.Completed = this.Completed;
            ctrl.OldName = this.OldName;

            // These four lists are null-checked because their setters may have stored null. The
            // copy's own lists come from the constructor, so the copy always has them, empty when
            // the source list is null.
            if (this.CtrlUSBIOUsage != null)
            {
                for (int i = 0; i < this.CtrlUSBIOUsage.Count; i++)
                    ctrl.CtrlUSBIOUsage.Add(this.CtrlUSBIOUsage[i]);
            }

            if (this.ReLoadListArray != null)
            {
                for (int i = 0; i < this.ReLoadListArray.Count; i++)
                    ctrl.ReLoadListArray.Add(this.ReLoadListArray[i]);
            }

            if (this.ActuateCtrlList != null)
            {
                for (int i = 0; i < this.ActuateCtrlList.Count; i++)
                    ctrl.ActuateCtrlList.Add(this.ActuateCtrlList[i]);
            }

            if (this.ActuateMacroList != null)
            {
                for (int i = 0; i < this.ActuateMacroList.Count; i++)
                    ctrl.ActuateMacroList.Add(this.ActuateMacroList[i]);
            }
            
            
            // When CtrlMods is null, the copy keeps the empty cCtrlMods its constructor made
            // instead of becoming null.
            if (this.CtrlMods!=null)
            {
                ctrl.CtrlMods = (cCtrlMods)this.CtrlMods.Clone();
            }
            

            return ctrl;
        }

        /// <summary>
        /// Looks up a public property of the runtime type by exact, case-sensitive name, and
        /// returns null when no property matches.
        /// </summary>
        public System.Reflection.PropertyInfo FindProperty(string property_name)
        {
            return this.GetType().GetProperty(property_name);
        }

        /// <summary>
        /// The property_value.Type tag picks which member of cVariantData is passed, and tags are
        /// compared case-sensitively, so "int" matches no branch and nothing is set. The tag must
        /// match the property's own type, because PropertyInfo.SetValue does not convert: an "Int"
        /// value for Regaddr, a UInt64, is rejected, so "ULong" is needed. Setting InitialValue
        /// this way still goes through its flag check.
        /// </summary>
        public void SetProperty(string property_name, cVariantData property_value)
        {
            // property_name must name a public property, since GetProperty returns null otherwise
            // and the SetValue calls below have nothing to call on.
            System.Reflection.PropertyInfo pi = this.GetType().GetProperty(property_name);

            if (property_value.Type == "ULong")
                pi.SetValue(this, property_value.ULong, null);
            if (property_value.Type == "Int")
                pi.SetValue(this, property_value.Int, null);
            if (property_value.Type == "Double")
                pi.SetValue(this, property_value.Double, null);
            if (property_value.Type == "String")
                pi.SetValue(this, property_value.String, null);
            if (property_value.Type == "Bool")
                pi.SetValue(this, property_value.Bool, null);  
        }

        /// <summary>
        /// Acts only when property_name is "Thectrl"; any other name returns without changing
        /// anything. The sub property is looked up on the Control's runtime type, for example a
        /// TextBox, so that subclass's properties can be reached, and the same tag rules as
        /// SetProperty apply. Thectrl must be non-null, and changing the Control's Name or Text
        /// here does not update this object's Name or Text.
        /// </summary>
        public void SetSubProperty(string property_name, string sub_property_name, cVariantData property_value)
        {
            if (property_name == "Thectrl")
            {
                System.Reflection.PropertyInfo pi = this.Thectrl.GetType().GetProperty(sub_property_name);

                if (property_value.Type == "ULong")
                    pi.SetValue(this.Thectrl, property_value.ULong, null);
                if (property_value.Type == "Int")
                    pi.SetValue(this.Thectrl, property_value.Int, null);
                if (property_value.Type == "Double")
                    pi.SetValue(this.Thectrl, property_value.Double, null);
                if (property_value.Type == "String")
                    pi.SetValue(this.Thectrl, property_value.String, null);
                if (property_value.Type == "Bool")
                    pi.SetValue(this.Thectrl, property_value.Bool, null);
            }
        }

        /// <summary>
        /// Picks the cVariantData member from the property's declared type, and handles only
        /// UInt64, Int32, Double, String and Boolean. For any other type, such as the byte LSB and
        /// MSB, cVariantData or the list properties, no branch runs and the new cVariantData is
        /// returned as created.
        /// </summary>
        public cVariantData GetProperty(string property_name)
        {
            cVariantData value = new cVariantData();
            // As in SetProperty, an unknown property_name gives a null pi here.
            System.Reflection.PropertyInfo pi = this.GetType().GetProperty(property_name);

            if (pi.PropertyType == typeof(System.UInt64))
                value.ULong = (UInt64)pi.GetValue(this, null);
            if (pi.PropertyType == typeof(System.Int32))
                value.Int = (int)pi.GetValue(this, null);
            if (pi.PropertyType == typeof(System.Double))
                value.Double = (double)pi.GetValue(this, null);
            if (pi.PropertyType == typeof(System.String))
                value.String = (string)pi.GetValue(this, null);
            if (pi.PropertyType == typeof(System.Boolean))
                value.Bool = (bool)pi.GetValue(this, null);

            return value;
        }
    }

}
