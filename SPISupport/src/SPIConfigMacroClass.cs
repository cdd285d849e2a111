using System;
using System.Collections.Generic;

namespace SPISupport
{
  /// <summary>
  /// One register access in a macro: an address, a value, two extra values, and whether it is a
  /// write or a read. The address is fixed once built; only the value can change.
  /// </summary>
  public class cMacroComponent : ICloneable
	{
    private UInt64 dAddr;
    private UInt64 dValue;
    private UInt64 dR4Value;
    private UInt64 dR5Value;
    private bool dWriteCommand = true;

    public cMacroComponent(UInt64 addr, UInt64 val, UInt64 r4val, UInt64 r5val, bool writecommand)
    {
      dAddr = addr;
      dValue = val;
      dR4Value = r4val;
      dR5Value = r5val;
      dWriteCommand = writecommand;
    }

    /// <summary>
    /// Address property
    /// </summary>
    public UInt64 Addr
    {
      get { return dAddr; }
    }

    /// <summary>
    /// The data value property
    /// </summary>
    public UInt64 Value
    {
      get { return dValue; }
      set { dValue = value; }
    }

    /// <summary>
    /// The R4 value
    /// </summary>
    public UInt64 R4Value
    {
      get { return dR4Value; }
    }

    /// <summary>
    /// The R5 value
    /// </summary>
    public UInt64 R5Value
    {
      get { return dR5Value; }
    }

    /// <summary>
    /// True if this is a write command
    /// </summary>
    public bool WriteCommand
    {
      get { return dWriteCommand; }
    }

    /// <summary>
    /// cloning this object
    /// </summary>
    public object Clone()
    {
      // All fields are value types, so the clone shares nothing with this object.
      return new cMacroComponent(Addr, Value, R4Value, R5Value, WriteCommand);
    }
	}


  /// <summary>
  /// Defines support for SPIConfig XML files containing macro commands
  /// </summary>
  public class cMacro : ICloneable
  {
    private String dName;
    private String dPageName;
    private List<cMacroComponent> dMacroComponents;
    private Boolean dEnable;
    private Boolean dRunOnNewDUT;
    private Boolean dUpdateCtrlrAfterExec;

    /// <summary>
    /// Macro Constructor
    /// </summary>
    public cMacro()
    {
      dMacroComponents = new List<cMacroComponent>();
    }

    /// <summary>
    /// The macro name
    /// </summary>
    public String Name
    {
      get { return dName; }
      set { dName = value; }
    }


    /// <summary>
    /// The macro page
    /// </summary>
    public String PageName
    {
      get { return dPageName; }
      set { dPageName = value; }
    }

    /// <summary>
    /// macro enable feature. if true there is a button on the user interface. false do not put a button
    /// </summary>
    public bool Enable
    {
      get { return dEnable; }
      set { dEnable = value; }
    }

    /// <summary>
    /// Component list
    /// </summary>
    public List<cMacroComponent> MacroComponents
    {
      get { return dMacroComponents; }
      set { dMacroComponents = value; }
    }

    /// <summary>
    /// Turn on (true)/Off (false) run macro on new DUT
    /// </summary>
    public bool RunOnNewDUT
    {
      get { return dRunOnNewDUT; }
      set { dRunOnNewDUT = value; }
    }

    /// <summary>
    /// Turn on (true)/Off (false) update controls after macro is executed
    /// </summary>
    public bool UpdateCtrlrAfterExec
    {
      get { return dUpdateCtrlrAfterExec; }
      set { dUpdateCtrlrAfterExec = value; }
    }

    /// <summary>
    /// clear all macros definition
    /// </summary>
    public void Clear()
    {
      // Only the component list is emptied; the name, page and flags stay.
      dMacroComponents.Clear();
    }

    /// <summary>
    /// cloning macro object
    /// </summary>
    public object Clone()
    {
      cMacro macro = new cMacro();

      // The components are cloned as well, so changing a Value through one macro does not show
      // in the other.
      for (int i = 0; i < this.MacroComponents.Count; i++)
      {
        macro.MacroComponents.Add((cMacroComponent)this.MacroComponents[i].Clone());
      }

      macro.Name = this.Name;
      macro.PageName = this.PageName;
      macro.Enable = this.Enable;
      macro.RunOnNewDUT = this.RunOnNewDUT;
      macro.UpdateCtrlrAfterExec = this.UpdateCtrlrAfterExec;

      return macro;
    }
  }

  /// <summary>
  /// MacroGroup used to access all macros within a file
  /// </summary>
  public class cMacroGroup : ICloneable
  {
    private String dFilename;
    private List<cMacro> dMacros;
    private String dSelectedMacro;

    /// <summary>
    /// macro group constructor
    /// </summary>
    public cMacroGroup()
    {
      dMacros = new List<cMacro>();
    }

    /// <summary>
    /// Filename for the configuration being edited
    /// </summary>
    public String Filename
    {
      get { return dFilename; }
      set { dFilename = value; }
    }

    /// <summary>
    /// Component list
    /// </summary>
    public List<cMacro> Macros
    {
      get { return dMacros; }
      set { dMacros = value; }
    }


    /// <summary>
    /// Currently seleceted macro
    /// </summary>
    public String SelectedMacro
    {
      get { return dSelectedMacro; }
      set { dSelectedMacro = value; }
    }


    /// <summary>
    /// cloning the macro group object
    /// </summary>
    public object Clone()
    {
      cMacroGroup macro_group = new cMacroGroup();

      // The macros are cloned, not shared; changes to a macro, and adding or removing macros,
      // affect only one group.
      for (int i = 0; i < this.Macros.Count; i++)
      {
        macro_group.Macros.Add((cMacro)this.Macros[i].Clone());
      }

      macro_group.Filename = this.Filename;
      macro_group.SelectedMacro = this.SelectedMacro;

      return macro_group;
    }

    /// <summary>
    /// Returns the currenty selected macro
    /// </summary>
    public cMacro GetSelectedMacro()
    {
      bool found = false;
      int id = 0;
      // Names are compared exactly and case-sensitively; with duplicate names the first match
      // wins.
      for (int i = 0; i < dMacros.Count; i++)
      {
        if (dMacros[i].Name == dSelectedMacro)
        {
          id = i;
          found = true;
          break;
        }
      }

      if (found)
      {
        return dMacros[id];
      }
      else
      {
        // Null is returned when nothing matches, including when SelectedMacro is null and no macro
        // has a null name.
        return null;
      }
    }

    /// <summary>
    /// Clears all the macors
    /// </summary>
    public void Clear()
    {
      // Each macro's components are cleared first; a cloned group holds its own macros and keeps
      // their components.
      foreach (cMacro m in dMacros)
      {
        m.Clear();
      }
      dMacros.Clear();
    }
  }
}
