/*-----------------------------------------------------------------------------
File: Files.cs
 
Purpose: This file is in MVC design pattern for the Visual Config Ed program.  
  This class handles all file IO.

-----------------------------------------------------------------------------*/

using	System;
using	System.Collections.Generic;
using	System.Xml;
using	System.IO;
using  System.Windows.Forms;
using SPISupport;
using  WindowsControlLibrary1;

namespace VisualCfgEd
{
	//! The cFiles class handles all page, panel, group, and ctrl object persistence to and from files.
	public class cFiles
	{
		/// <summary>
		/// Every method reaches shared state through this controller: Cfg holds the configuration
		/// values read from and written to files, Owner.Control and Control do lookups and
		/// conversions, and MW builds the GUI objects. The parse methods pass data to MW only by
		/// setting Cfg fields before calling its argument-free Create methods, so Cfg acts as a
		/// parameter block shared between them.
		/// </summary>
		private cCtrlr     dCtrlr;
	  /// <summary>
	  /// Seven running page-number counters used by CreatePageFromDevCfg when a Page element
	  /// carries no PageNumber: index 0 General, 1 Customer global, 2 Customer local ADC, 3
	  /// Customer local non-ADC, 4 Engineering global, 5 Engineering local ADC, 6 Engineering local
	  /// non-ADC. ReadPageCfg zeroes all seven at its start; ReadDevCfg does not, so numbering
	  /// continues from whatever an earlier read left.
	  /// </summary>
	  private int[]      dReadInPageCount = new int[7];

		//! cFiles Constructor.
	  public
		  cFiles
			  ( cCtrlr owner )
		{ 
			// Only stores the controller; no file is opened until a method is called.
			dCtrlr =  owner;
		}

    #region DeviceInfo

    //! ReadDeviceInfo() method reads the contents of a device info file.
    /*!
     \param filename Holds a string containing the device info filename to read.
     \return Returns 0 or some error code.
     */
    public int
      ReadDeviceInfo
        ( string filename )
    {
      // Stays 0 unless the Rev check fails, in which case the method returns that code at once.
      int        rv = 0;

      XmlReaderSettings XMLsettings;
      string          section_type;
      string          node_name;
      List<cXMLAttr> attr_list;
      cXMLAttr       xmlattr;

      section_type = "";
      node_name    = "";
      attr_list    = new List<cXMLAttr>();
      xmlattr      = new cXMLAttr();
  
      // Reset before parsing, because the ChildID and ParentRev handlers below only add to
      // ChipGrade's lists and would otherwise stack entries from an earlier file under this one's.
      dCtrlr.Cfg.ChipGrade.Clear();

      XMLsettings = new XmlReaderSettings();
      // Fragment conformance lets the reader accept the file without insisting on a single
      // document root. Dropping whitespace and comments means the header comment written by
      // WriteDeviceInfo never reaches the loop.
      XMLsettings.ConformanceLevel = ConformanceLevel.Fragment;
      XMLsettings.IgnoreWhitespace = true;
      XMLsettings.IgnoreComments   = true;
      // XmlReader.Create is not wrapped in a try, so a missing file or malformed XML raises an
      // exception to the caller instead of returning an error code.
      XmlReader reader = XmlReader.Create( filename, XMLsettings );
      reader.MoveToContent();
      // Each non-end node is handled in two steps: an element refreshes node_name and attr_list,
      // then node_name is matched against the handlers. Because both variables persist, a
      // non-element node such as text inside an element is dispatched again with the last
      // element's name and attributes; the files WriteDeviceInfo produces use only self-closing
      // elements, so there each handler runs once per element.
      while ( reader.Read() ) 
      {
        if (reader.NodeType != XmlNodeType.EndElement)
        {
          if ( reader.NodeType == XmlNodeType.Element )
          {
            // Attributes are collected in document order, and every handler below reads them by
            // position, not by name. Reordering or inserting an attribute in WriteDeviceInfo
            // therefore shifts every later index this reader uses.
            attr_list.Clear();
            node_name = reader.Name;
            while ( reader.MoveToNextAttribute() )
            { 
              xmlattr = new cXMLAttr();
              xmlattr.Name  = reader.Name;
              xmlattr.Value = reader.Value;
              attr_list.Add( xmlattr );
            }
          }//if ( reader.NodeType == XmlNodeType.Element )

          // The first attribute of a Section element, its Type, becomes section_type and stays in
          // force until the next Section, so every later element is routed by the section it sits
          // in.
          if ( node_name == "Section" )
          {
            section_type = attr_list[ 0 ].Value;
          }

          if ( section_type == "CFGDATA" )
          {

            if ( node_name == "Rev" )
            {
              // CheckRev validates the revision string for the "Device Cfg" file kind; a non-zero
              // result closes the reader and is returned. Values read before the Rev element stay
              // in Cfg, and the ChipGrade reset above has already happened.
              rv = dCtrlr.Owner.Control.CheckRev( attr_list[0].Value, "Device Cfg" );
              if (rv != 0 )
              {
                reader.Close();
                return rv;
              }
              else
              {
                dCtrlr.Cfg.Revisions.DevCfgRev = attr_list[0].Value;
              }
            }

            if (node_name == "ChipGrade" )
            {
              // Two attribute counts are accepted: two for the child-ID bytes only, four when the
              // parent-revision bytes follow. WriteDeviceInfo always writes all four, so files it
              // produces take the second branch; any other count leaves these fields as the reset
              // left them.
              if ( attr_list.Count == 2 ) // support old cfg
              {
                dCtrlr.Cfg.ChipGrade.CIDLSB = Convert.ToInt32( attr_list[0].Value );
                dCtrlr.Cfg.ChipGrade.CIDMSB = Convert.ToInt32( attr_list[1].Value );
              }
              if ( attr_list.Count == 4 )
              {
                dCtrlr.Cfg.ChipGrade.CIDLSB = Convert.ToInt32(attr_list[0].Value);
                dCtrlr.Cfg.ChipGrade.CIDMSB = Convert.ToInt32(attr_list[1].Value);
                dCtrlr.Cfg.ChipGrade.PRLSB  = Convert.ToInt32(attr_list[2].Value);
                dCtrlr.Cfg.ChipGrade.PRMSB  = Convert.ToInt32(attr_list[3].Value);
              }
            }

            if ( node_name == "ChildID" )
            {
              // Each ChildID element adds one entry built from its Key (a decimal integer) and
              // Value (text) attributes, in file order, matching the pair WriteDeviceInfo writes
              // per CIDList entry. ParentRev below does the same for PRList.
              cChipGradeSub cgs = new cChipGradeSub( Convert.ToInt32(attr_list[0].Value), attr_list[1].Value );
              dCtrlr.Cfg.ChipGrade.CIDList.Add(cgs);
            }

            if ( node_name == "ParentRev" )
            {
              cChipGradeSub cgs = new cChipGradeSub( Convert.ToInt32(attr_list[0].Value), attr_list[1].Value );
              dCtrlr.Cfg.ChipGrade.PRList.Add(cgs);
            }

          }       

          // DEVICE holds the general program settings. Most elements carry a single Parameter
          // attribute read as attr_list[0]; an element with no attributes at all would make that
          // index throw.
          if ( section_type == "DEVICE" )
          {

            if (node_name == "DeviceCal")
            {
              dCtrlr.Cfg.DeviceCalFilename = attr_list[0].Value;
            }

            if ( node_name == "MainWin" )
            {
              // Four positional attributes in the order WriteDeviceInfo writes them: Left, Top,
              // Width, Height. Convert.ToUInt16 throws OverflowException for any value outside 0
              // to 65535, so a negative saved coordinate stops the read.
              dCtrlr.Cfg.MainWinLt = Convert.ToUInt16( attr_list[0].Value );
              dCtrlr.Cfg.MainWinTp = Convert.ToUInt16( attr_list[1].Value );
              dCtrlr.Cfg.MainWinWt = Convert.ToUInt16( attr_list[2].Value );
              dCtrlr.Cfg.MainWinHt = Convert.ToUInt16( attr_list[3].Value );
            }

            if ( node_name == "StdConfiguration" )
            {
              // Convert.ToBoolean accepts "True" and "False" in any letter case, which is what
              // bool.ToString produces when WriteDeviceInfo saves these flags; any other text
              // throws FormatException.
              dCtrlr.Cfg.StdConfiguration = Convert.ToBoolean( attr_list[0].Value );
            }

            if ( node_name == "ForceHdwTranslation" )
            {
              dCtrlr.Cfg.ForceHdwTranslation = Convert.ToBoolean( attr_list[0].Value );
            }

            if ( node_name == "IgnoreResetDuringNewDUT" )
            {
              dCtrlr.Cfg.IgnoreResetDuringNewDUT = Convert.ToBoolean( attr_list[0].Value );
            }

            if ( node_name == "IgnoreLocalStatus" )
            {
              dCtrlr.Cfg.IgnoreLocalStatus = Convert.ToBoolean( attr_list[0].Value );
            }

            if ( node_name == "Transfer" )
            {
              // Reg is hexadecimal and Bit decimal. Up to three more positional attributes are
              // optional: the third sets ExtSyncBit, the fourth ReadReqBit and also turns
              // EnReadReqBit on, the fifth ReadReqDelay. WriteDeviceInfo writes only Reg, Bit and
              // ExtSyncBit, so the last two keep their earlier values when a file saved by this
              // class is read.
              dCtrlr.Cfg.TransferReg = UInt64.Parse( attr_list[0].Value, System.Globalization.NumberStyles.HexNumber);
              dCtrlr.Cfg.TransferBit = Convert.ToByte( attr_list[1].Value );
              if ( attr_list.Count > 2 )
              {
                dCtrlr.Cfg.ExtSyncBit = Convert.ToByte( attr_list[2].Value );
              }
              if ( attr_list.Count > 3 )
              {
                dCtrlr.Cfg.ReadReqBit = Convert.ToByte( attr_list[3].Value );
                dCtrlr.Cfg.EnReadReqBit = true;
              }
              if ( attr_list.Count > 4 )
              {
                dCtrlr.Cfg.ReadReqDelay = Convert.ToByte( attr_list[4].Value );
              }
            }

            if ( node_name == "IgnoreReadTest" )
            {
              dCtrlr.Cfg.IgnoreReadTest = Convert.ToBoolean( attr_list[0].Value );
            }
          
            if ( node_name == "ModifyDeviceIDList" )
            {
              // The mere presence of this element sets ModifyDeviceIDList; its three attributes
              // are name, description and a hexadecimal ID. Nothing here clears the flag when the
              // element is absent, and WriteDeviceInfo writes the element only while the flag is
              // set.
              dCtrlr.Cfg.ModifyDeviceIDList = true;
              dCtrlr.Cfg.AltDeviceIDName = attr_list[0].Value;
              dCtrlr.Cfg.AltDeviceIDDesc = attr_list[1].Value;
              dCtrlr.Cfg.AltDeviceIDValue = int.Parse( attr_list[2].Value, System.Globalization.NumberStyles.HexNumber);
            }

            if ( node_name == "ReadTest" )
            {
              dCtrlr.Cfg.ReadTestReg = UInt64.Parse( attr_list[0].Value, System.Globalization.NumberStyles.HexNumber);
            }
          
            if ( node_name == "ReadTestValue" )
            {
              dCtrlr.Cfg.ReadTestValue = UInt64.Parse( attr_list[0].Value, System.Globalization.NumberStyles.HexNumber);
            }

            // SR must precede EAR and EA in the file, because those two are accepted only while
            // the security restriction read so far is 0. WriteDeviceInfo writes SR first. Example:
            // SR="1" followed by EAR="3F" leaves EngAccessReg at its previous value.
            if ( node_name == "SR" )
            {
              dCtrlr.Cfg.SecurityRestriction = Convert.ToInt32( attr_list[0].Value );
            }

            if ( node_name == "EnEng" )
            {
              dCtrlr.Cfg.EnEng = Convert.ToBoolean( attr_list[0].Value );
            }

            if ( node_name == "EAR" )
            {
              if ( dCtrlr.Cfg.SecurityRestriction == 0 )
              {
                dCtrlr.Cfg.EngAccessReg = UInt64.Parse( attr_list[0].Value, System.Globalization.NumberStyles.HexNumber);
              }
            }

            if ( node_name == "EA" )
            {
              if ( dCtrlr.Cfg.SecurityRestriction == 0 )
              {
                dCtrlr.Cfg.EngAccess = UInt64.Parse( attr_list[0].Value, System.Globalization.NumberStyles.HexNumber);
              }
            }

            if ( node_name == "EAM" )
            {
              if ( attr_list.Count > 0 )
              {
                // Only the exact strings "Std" and "SecurityLevel1" change the mode; any other
                // value, or a missing attribute, leaves EngAccessMode unchanged.
                if ( attr_list[0].Value == "Std" )
                  dCtrlr.Cfg.EngAccessMode = eEngAccessModes.Standard;
                if ( attr_list[0].Value == "SecurityLevel1" )
                  dCtrlr.Cfg.EngAccessMode = eEngAccessModes.SecurityLevel1;
              }
            }

            if ( node_name == "PCAR" )
            {
              dCtrlr.Cfg.ProductCfgAccessReg = UInt64.Parse( attr_list[0].Value, System.Globalization.NumberStyles.HexNumber);
            }

            if ( node_name == "PCA" )
            {
              dCtrlr.Cfg.ProductCfgAccess = UInt64.Parse( attr_list[0].Value, System.Globalization.NumberStyles.HexNumber);
            }

            if ( node_name == "USBCh" )
            {
              dCtrlr.Cfg.USBChan = attr_list[0].Value;
            }

            if ( node_name == "ChipSel" )
            {
              // The literal "FPGA" maps to chip select 5; any other value must be a decimal Int16,
              // so ChipSel="2" gives 2 and a non-numeric value throws FormatException.
              if ( attr_list[0].Value == "FPGA" )
                dCtrlr.Cfg.ChipSel = 5;
              else
                dCtrlr.Cfg.ChipSel = Convert.ToInt16( attr_list[0].Value );
            }

            if ( node_name == "IOType" )
            {
              if ( attr_list.Count > 0 )
              {
                // The three names match the enum member names WriteDeviceInfo writes through
                // IO.Type.ToString(); an unrecognized name leaves Type unchanged.
                if ( attr_list[0].Value == "USB" )
                  dCtrlr.Cfg.IO.Type = eTypes.USB;
                if ( attr_list[0].Value == "Ethernet" )
                  dCtrlr.Cfg.IO.Type = eTypes.Ethernet;
                if ( attr_list[0].Value == "Parallel" )
                  dCtrlr.Cfg.IO.Type = eTypes.Parallel;
              }
            }
          
            if ( node_name == "IOAddr" )
            {
              dCtrlr.Cfg.IO.Addr = UInt32.Parse( attr_list[0].Value, System.Globalization.NumberStyles.HexNumber);
            }
          
            if ( node_name == "IOMapping" )
            {
              if ( attr_list.Count > 0 )
              {
                // MappingQty comes first, followed by Map0, Map1 and so on. The loop stops at
                // whichever runs out first, the stated count or the attributes present:
                // MappingQty="3" with only Map0 and Map1 adds two entries. Mapped is not cleared
                // here, so the entries are appended to whatever the list already holds.
                dCtrlr.Cfg.IO.MappedQty = Convert.ToUInt32( attr_list[0].Value );
                for ( int n = 0; n < dCtrlr.Cfg.IO.MappedQty && n + 1 < attr_list.Count; n++ )
                {
                  dCtrlr.Cfg.IO.Mapped.Add( attr_list[n + 1].Value );
                }
              }
            }

            if ( node_name == "PPort" )
            {
              // Eleven positional attributes in WriteDeviceInfo's order: the enable flag, the port
              // address in hex, eight single-byte line values in hex (byte.Parse, so each must fit
              // 0 to FF), and a decimal settling delay. Fewer than eleven attributes throws
              // partway, after the earlier fields are already set.
              dCtrlr.Cfg.EnPPortInterface               = Convert.ToBoolean(  attr_list[0].Value );
              dCtrlr.Cfg.PPortItems.Addr                = UInt32.Parse(       attr_list[1].Value, System.Globalization.NumberStyles.HexNumber);
              dCtrlr.Cfg.PPortItems.CS                  = byte.Parse(         attr_list[2].Value, System.Globalization.NumberStyles.HexNumber);
              dCtrlr.Cfg.PPortItems.CSNot               = byte.Parse(         attr_list[3].Value, System.Globalization.NumberStyles.HexNumber);
              dCtrlr.Cfg.PPortItems.SClk                = byte.Parse(         attr_list[4].Value, System.Globalization.NumberStyles.HexNumber);
              dCtrlr.Cfg.PPortItems.SClkNot             = byte.Parse(         attr_list[5].Value, System.Globalization.NumberStyles.HexNumber);
              dCtrlr.Cfg.PPortItems.SDI                 = byte.Parse(         attr_list[6].Value, System.Globalization.NumberStyles.HexNumber);
              dCtrlr.Cfg.PPortItems.SDINot              = byte.Parse(         attr_list[7].Value, System.Globalization.NumberStyles.HexNumber);
              dCtrlr.Cfg.PPortItems.SDO                 = byte.Parse(         attr_list[8].Value, System.Globalization.NumberStyles.HexNumber);
              dCtrlr.Cfg.PPortItems.CIdle               = byte.Parse(         attr_list[9].Value, System.Globalization.NumberStyles.HexNumber);
              dCtrlr.Cfg.PPortItems.SettlingDelay       = Convert.ToUInt64(   attr_list[10].Value );
            }          

            if ( node_name == "EnAutoChanUpdate" )
            {
              dCtrlr.Cfg.EnAutoChanUpdate = Convert.ToBoolean( attr_list[0].Value );
            }

            if ( node_name == "EnPgmAutoUpdate" )
            {
              dCtrlr.Cfg.EnPgmAutoUpdate = Convert.ToBoolean( attr_list[0].Value );
            }

            if ( node_name == "PgmAutoUpdate" )
            {
              dCtrlr.Cfg.PgmAutoUpdate = Convert.ToBoolean( attr_list[0].Value );
            }

            if ( node_name == "EnAsyncTransfer" )
            {
              dCtrlr.Cfg.EnAsyncXfer = Convert.ToBoolean( attr_list[0].Value );
            }

            if ( node_name == "EnAutomation" )
            {
              dCtrlr.Cfg.EnAutomation = Convert.ToBoolean( attr_list[0].Value );
            }
            
            if ( node_name == "DeleteTransferFunction" )
            {
              dCtrlr.Cfg.DeleteTransferFunction = Convert.ToBoolean( attr_list[0].Value );
            }
            
            if ( node_name == "PerformNewDUT" )
            {
              dCtrlr.Cfg.PerformNewDUT = Convert.ToBoolean( attr_list[0].Value );
            }

            if ( node_name == "IgnoreWriteAllRegs" )
            {
              dCtrlr.Cfg.IgnoreWriteAllRegs = Convert.ToBoolean( attr_list[0].Value );
            }
            if ( node_name == "UseReg45Transfer" )
            {
              dCtrlr.Cfg.UseReg45Transfer = Convert.ToBoolean( attr_list[0].Value );
            }

            if ( node_name == "EnScript" )
            {
              dCtrlr.Cfg.EnScript = Convert.ToBoolean( attr_list[0].Value );
            }

            if ( node_name == "ScriptFilename" )
            {
              // File names in this section are stored exactly as written, with no path adjustment.
              dCtrlr.Cfg.ScriptFilename = attr_list[0].Value;
            }

            if ( node_name == "EnScriptLog" )
            {
              dCtrlr.Cfg.EnScriptLog = Convert.ToBoolean( attr_list[0].Value );
            }

            if ( node_name == "ScriptLogFilename" )
            {
              dCtrlr.Cfg.ScriptLogFilename = attr_list[0].Value;
            }
            
            if ( node_name == "ASMFilename" )
            {
              dCtrlr.Cfg.ASMFilename = attr_list[0].Value;
            }
                                    
            if ( node_name == "MacroGrpFilename" )
            {
              dCtrlr.Cfg.MacroGroupFilename = attr_list[0].Value;
            }

          }
        }
      }
      reader.Close();

      if (rv == 0) // Filename not saved if there was an error reading it.
      {
        dCtrlr.Cfg.DeviceInfoFilename = filename;
      }

      return rv;

    }//ReadDeviceInfo()

    //! SaveDeviceInfo() method saves the device info to a device info file.
    /*!
     \param filename Holds a string containing the device info filename to save.
     \return Returns 0 or some error code. 
     \sa  SaveDeviceCfg() 
     */
    public int
      SaveDeviceInfo
        ( string filename )
    {
      // rv is never changed here, so whenever the writes complete without throwing, the method
      // records the filename and returns 0; an exception from CreateText or the writes reaches the
      // caller.
      int  rv       = 0;
      int  last_slh = 0;
      FileInfo finfo;
      StreamWriter sw;
      string tmpstr = null;

      finfo = new FileInfo( filename );
      // CreateText creates the file or truncates an existing one, so the previous contents are
      // gone before any new line is written.
      sw    = finfo.CreateText();

      sw.WriteLine( "<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
      // The header comment holds just the name after the last backslash. Example:
      // "C:\cfg\DevX001.cfg" gives "<!-- DevX001.cfg -->"; with no backslash LastIndexOf returns
      // -1 and the whole string is used.
      last_slh = filename.LastIndexOf( "\\" );
      tmpstr   = filename.Substring( last_slh + 1, filename.Length - last_slh - 1 );
      tmpstr   = "<!-- " + tmpstr + " -->";
      // WriteDeviceInfo emits the header comment, the <SPICfg> opening tag and the CFGDATA and
      // DEVICE sections but leaves the root open, so the caller writes </SPICfg> next.
      // ConvertPagesToDevCfg uses the same split to insert page sections before closing the root.
      WriteDeviceInfo( sw, tmpstr );

      sw.WriteLine( "</SPICfg>" );
      sw.Close();

      if (rv == 0)
      {
        dCtrlr.Cfg.DeviceInfoFilename = filename;
      }

      return rv;

    }//SaveDeviceInfo()

    #endregion

    #region GrpPages methods

    //! SavePagesGrpFile() method adds the two names, device config and device cal, per line to the pages.grp file.
    /*!
     \param pages_grp_name Holds a string containing the pages group filename to read.
     \return Returns 0 or some error code. 
     */
    public int
      SavePagesGrpFile
        ( string pages_grp_name )
    {
      // Appends the current page's CfgFilename as one line, creating the file when it is missing.
      // Nothing checks for an existing line, so saving the same page twice lists it twice and
      // ReadPagesGrpFile returns both lines.
      int              rv   = 0;
      FileInfo         finfo;
      StreamWriter     sw;
      
      finfo = new FileInfo( pages_grp_name );
      if ( !finfo.Exists )
      {
        sw = finfo.CreateText();
      }
      else
      {
        sw = finfo.AppendText();
      }
      sw.WriteLine( dCtrlr.Cfg.CurrPage.CfgFilename );
      sw.Close();

      return rv;

    }//SavePagesGrpFile()

    //! SaveAllPagesGrpFile() method saves all pages.
    /*!
     \param pages Holds the list of page filenames to write to the pages group file.
     \return Returns 0 or some error code. 
     */
    public int
      SaveAllPagesGrpFile
        ( List<string> pages )
    {
      // Unlike SavePagesGrpFile, this rewrites the whole file named by Cfg.PagesGrpFilename, one
      // line per list entry in list order; an empty list leaves an empty file. The path comes from
      // Cfg, not from a parameter.
      int rv = 0;
      FileInfo     finfo  = new FileInfo(dCtrlr.Cfg.PagesGrpFilename);
      StreamWriter sw     = finfo.CreateText();
      foreach( string page in pages )
      {
        sw.WriteLine(page);
      }
      sw.Close();
      return rv;
    }

    //! ReadPagesGrpFile() method reads the contents of the pages group file.
    /*!
     \param pages_grp_name Holds a string containing the pages group filename to read.
     \return Returns List<string> containing the pages listed in the file.
     */
    public List<string>
      ReadPagesGrpFile
        ( string pages_grp_name )
    {
      // A missing file yields an empty list rather than an error. Every line becomes one entry
      // exactly as read, including blank lines and trailing spaces.
      string sLine;
      FileInfo    finfo   = new FileInfo(pages_grp_name);
      StreamReader sr;
      List<string> pList  = new List<string>();
      if ( finfo.Exists )
      {
        sr  = finfo.OpenText();
      }
      else
      {
        return pList;
      }

      while ( (sLine=sr.ReadLine())!=null )
      {
        pList.Add(sLine);
      }

      sr.Close();
      return pList;
    }//ReadPagesGrpFile()

    //! ReNameGrpPagesPaths() ReNames CGF Path.
    public void
      ReNameGrpPagesPaths( )
    {
      // Moves every entry of the pages group file onto the folder Cfg.PageCfgPath by keeping only
      // the part after the last backslash. Example: with PageCfgPath "E:\cfgs", the entry
      // "D:\old\GlobalPage001.cfp" becomes "E:\cfgs\GlobalPage001.cfp"; an entry with no backslash
      // keeps its whole text as the file part. The result replaces the same file through
      // SaveAllPagesGrpFile.
      int                   pos           = 0;
      string                partialname   = "";
      List<string>          grpPages      = new List<string>();
      List<string>          sGrpPages     = new List<string>();

      grpPages = ReadPagesGrpFile( dCtrlr.Cfg.PagesGrpFilename );
      foreach( string page in grpPages )
      { 
        pos = page.LastIndexOf(@"\");
        if (pos == -1)
        {
          partialname = page;
        }
        else
        {
          partialname = page.Substring( pos + 1, page.Length - pos - 1 );
        }

        sGrpPages.Add( dCtrlr.Cfg.PageCfgPath + @"\" + partialname );
      }

      SaveAllPagesGrpFile( sGrpPages );
    }

  #endregion

  #region Page cfg methods

    //! FilterStringForXML() method.
    /*!
     \return Returns string.
     */
    private string
      FilterStringForXML
        ( string input_string )
    {
      // Escapes the five characters XML reserves so page, group, ctrl and extension text can sit
      // inside a double-quoted attribute; a string with none of them comes back unchanged. Each
      // test looks at the unmodified input, and the input must not be null because Contains is
      // called on it.
      string output_string = input_string;

      // The ampersand is replaced first so the entities added below are not escaped a second time.
      // For example, "a<b & c" becomes "a&lt;b &amp; c".
      if ( input_string.Contains( "&" ) )
      {
        output_string = output_string.Replace( "&", "&amp;" );
      }
      if ( input_string.Contains( "<" ) )
      {
        output_string = output_string.Replace( "<", "&lt;" );
      }
      if ( input_string.Contains( ">" ) )
      {
        output_string = output_string.Replace( ">", "&gt;" );
      }
      // Apostrophes and double quotes are escaped too; an unescaped double quote would end the
      // attribute value early. Example: Gain "x2" becomes Gain &quot;x2&quot;.
      if ( input_string.Contains( "'" ) )
      {
        output_string = output_string.Replace( "'", "&apos;" );
      }
      if ( input_string.Contains( "\"" ) )
      {
        output_string = output_string.Replace( "\"", "&quot;" );
      }

      return output_string;

    }//FilterStringForXML

    //! SavePageCfg() method saves current page from the GUI to a page cfg file.
    /*!
     \param page,                The page to save to the page cfg.
     \param page_cfg_filename    Holds a string containing the filename to save to.
     \param is_copy              Is this a copy?
     \return Returns 0 or some error code.
     */
    public int
      SavePageCfg
        ( cPage page, string page_cfg_filename, bool is_copy )
    {
      // Writes one page and everything under it as a standalone page cfg file with an <SPICfgPage>
      // root, in the layout ReadPageCfg reads back. Returns -1 after showing a message if the file
      // cannot be created, otherwise 0.
      int     rv         = 0;
      int     last_slh   = 0;
      string  sLine      = null;
      string  endquote   = "\"/>";
      string  mystr      = "";
      StreamWriter             sw;
      string sect_hdr         = "";
      string chan_name        = "";
      string calFN;

      FileInfo         finfo;

      finfo  = new FileInfo( page_cfg_filename );
      try
      {
        // CreateText fails when, for example, the folder does not exist; the exception text is
        // shown and nothing is written.
        sw     = finfo.CreateText();
      }
      catch (Exception ex)
      {
        MessageBox.Show( ex.Message, "Path not found" );
        return -1;
      }

      sw.WriteLine( "<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
      last_slh = page_cfg_filename.LastIndexOf( "\\" );
      sLine    = page_cfg_filename.Substring( last_slh + 1, page_cfg_filename.Length - last_slh - 1 );
      // For a copy, the cal name is derived from the new cfg file name by replacing its last two
      // characters with "ap", with no folder: "GlobalPage002.cfp" gives "GlobalPage002.cap".
      // Otherwise the page's existing CalFilename is written unchanged.
      if (is_copy)
      {
        calFN    = sLine.Substring( 0, sLine.Length - 2 ) + "ap";
      }
      else
      {
        calFN    = page.CalFilename;
      }
      sLine    = "<!-- " + sLine + " -->";

      sw.WriteLine( sLine );
      sw.WriteLine( "<SPICfgPage>" );
      
      // The section header is picked by substring tests on the page name, and a later match
      // overwrites an earlier one, so their order matters: "EngADCSelPage1" first matches
      // "ADCSelPage" and then "EngADCSelPage", ending as ENGADCSELCH. A name matching none writes
      // an empty Type, which ReadPageCfg routes to no section.
      if ( page.Name.Contains( "GlobalPage" ) )
      {
        sect_hdr = "GLOBAL";
      }
      if ( page.Name.Contains( "ADCBasePage" ) )
      {
        sect_hdr = "ADCBASE";
      }
      if ( page.Name.Contains( "ADCSelPage" ) )
      {
        sect_hdr = "ADCSELCH";
      }
      if ( page.Name.Contains( "AUXSelPage" ) )
      {
        sect_hdr = "AUXSELCH";
      }
      if ( page.Name.Contains( "EngPage" ) )
      {
        sect_hdr = "ENG";
      }
      if ( page.Name.Contains( "EngADCSelPage" ) )
      {
        sect_hdr = "ENGADCSELCH"; 
      }
      if ( page.Name.Contains( "EngAUXSelPage" ) )
      {
        sect_hdr = "ENGAUXSELCH";
      }

      sw.WriteLine( "\t<Section Type=\"" + sect_hdr +"\">" );
      // A Channel element is written for every section except GLOBAL, ADCBASE and ENG, and only
      // when the page's parent has a name. ReadPageCfg creates the channel from it before the Page
      // element refers to it, and chan_name also fills the page's ChanParentName.
      if ( page.Parent.Name != "" && page.Parent.Name != null && 
        sect_hdr != "GLOBAL" && sect_hdr != "ADCBASE" && sect_hdr != "ENG")
      {
        sw.WriteLine( "" );
        sw.WriteLine( "\t\t<!-- ******** channel for " + sect_hdr + " Section ******* -->" );       
        sw.WriteLine( "\t\t<Channel Name=\"" + page.Parent.Name + endquote );     
        chan_name = page.Parent.Name;
      }

      sw.WriteLine( "" );
      sw.WriteLine( "\t\t<!-- *********** page for " + sect_hdr + " Section ******* -->" );
      // The eleven Page attributes are read back by position in CreatePage: Name 0, Text 1,
      // ChanParentName 2, the colour bytes 3 to 5, CalFile 6, PageNumber 7, PageUsage 8,
      // GlobalUsage 9, LocalUsageTypeIsADC 10. ReadPageCfg's channel sections also look up index 2
      // to find the page's channel.
      sw.WriteLine( "\t\t<Page Name=\"" + page.Name + "\" Text=\"" + FilterStringForXML( page.Text ) + "\" ChanParentName=\"" + chan_name + "\" BkgColorR=\""+
                     page.BkgColorR + "\" BkgColorG=\"" + page.BkgColorG + "\" BkgColorB=\"" + page.BkgColorB + "\" CalFile=\"" + calFN + "\" PageNumber=\""+
                     page.PageNumber + "\" PageUsage=\"" + page.PageUsage + "\" GlobalUsage=\"" + page.GlobalUsage.ToString() + "\" LocalUsageTypeIsADC=\""+
                     page.LocalUsageTypeIsADC.ToString() + endquote );

      // Nesting is flattened into document order: each panel, then each of its groups followed by
      // that group's ctrls, then the panel's own ctrls. ReadPageCfg creates objects in the order
      // it meets them, so an owner always appears before the elements that name it.
      for ( int p = 0; p < page.Panels.Count; p++ )
      {
        sw.WriteLine( "" );
        sw.WriteLine( "\t\t<!-- *********** panel for " + page.Name + " ************** -->" );
        // Nine panel attributes, read by position in CreatePanel: Name, PageOwnerName, Left, Top,
        // Width, Height and the three colour bytes. No OldName or Completed is written in a page
        // cfg, unlike SavePageToDevCfg.
        sw.WriteLine( "\t\t<Pnl Name=\"" + page.Panels[p].Name + "\" PageOwnerName=\"" + page.Panels[p].OwnerName + "\" Left=\""+
                  page.Panels[p].Thepanel.Left  + "\" Top=\"" + page.Panels[p].Thepanel.Top + "\" Width=\"" + page.Panels[p].Thepanel.Width + "\" Height=\"" +
                  page.Panels[p].Thepanel.Height + "\" BkgColorR=\"" + page.Panels[p].BkgColorR + "\" BkgColorG=\"" + page.Panels[p].BkgColorG + "\" BkgColorB=\"" +
                  page.Panels[p].BkgColorB + endquote );

        for ( int g = 0; g < page.Panels[p].Groups.Count; g++ )
        {
          sw.WriteLine( "" );
          sw.WriteLine( "\t\t<!-- *********** group for " + page.Panels[p].Name + " ************** -->" );
          // Ten group attributes, read by position in CreateGroup: Name, PanelOwnerName, escaped
          // Text, Left, Top, Width, Height and the three colour bytes.
          sw.WriteLine( "\t\t<Grp Name=\"" + page.Panels[p].Groups[g].Name + "\" PanelOwnerName=\"" + page.Panels[p].Groups[g].OwnerName + "\" Text=\"" + FilterStringForXML( page.Panels[p].Groups[g].Text ) + 
                        "\" Left=\"" + page.Panels[p].Groups[g].Thegroup.Left + "\" Top=\"" + page.Panels[p].Groups[g].Thegroup.Top + "\" Width=\"" + page.Panels[p].Groups[g].Thegroup.Width + 
                        "\" Height=\"" + page.Panels[p].Groups[g].Thegroup.Height + "\" BkgColorR=\"" + page.Panels[p].Groups[g].BkgColorR + "\" BkgColorG=\"" + page.Panels[p].Groups[g].BkgColorG +
                        "\" BkgColorB=\"" + page.Panels[p].Groups[g].BkgColorB + endquote );
          sw.WriteLine( "" );
          sw.WriteLine( "\t\t<!-- *********** ctrls for " + page.Panels[p].Groups[g].Name + " ************** -->" );
          for ( int c = 0; c < page.Panels[p].Groups[g].Ctrls.Count; c++ )
          {

            // Builds one FxName attribute per function name, then trims the trailing quote and
            // space because the Ctrl line below supplies that closing quote itself. Example: names
            // A and B give FxName0="A" FxName1="B, and the written line then reads FxQty="2"
            // FxName0="A" FxName1="B" Text=...
            mystr = "";
            for ( int fx = 0; fx < page.Panels[p].Groups[g].Ctrls[c].FxNames.Count; fx++ )
            {
              mystr = mystr + "FxName" + fx + "=\"" + page.Panels[p].Groups[g].Ctrls[c].FxNames[fx] + "\" ";
            }
            if ( mystr.Substring( mystr.Length - 2, 2 ) == "\" " )
            {
              mystr = mystr.Remove( mystr.Length - 2, 2 );
            }

            // This attribute order is the contract CreateCtrl reads by index: Name, PageOwnerName,
            // PanelOwnerName, GroupboxOwnerName, SelType, FxQty, the FxName list, then Text,
            // CtrlType, CtrlUsage, ReadWrite, the four bounds, three colour bytes, RegAddr in hex,
            // RegQty, LSBBit, MSBBit, Weight, LatchEn, BoldText, MultilineText, Scrollbars,
            // CmbbxDropStyle, OldName and Completed. Inserting an attribute anywhere but the end
            // shifts every later index there.
            sw.WriteLine( "\t\t<Ctrl Name=\"" + page.Panels[p].Groups[g].Ctrls[c].Name + "\" PageOwnerName=\"" + page.Panels[p].Groups[g].Ctrls[c].PageOwner + "\" PanelOwnerName=\"" +
              page.Panels[p].Groups[g].Ctrls[c].PnlOwner + "\" GroupboxOwnerName=\"" + page.Panels[p].Groups[g].Ctrls[c].GrpOwner + "\" SelType=\"" + page.Panels[p].Groups[g].Ctrls[c].ChSel +
              "\" FxQty=\"" + page.Panels[p].Groups[g].Ctrls[c].FxNames.Count + "\" " + mystr + "\" Text=\"" +  FilterStringForXML( page.Panels[p].Groups[g].Ctrls[c].Text ) + "\" CtrlType=\"" + page.Panels[p].Groups[g].Ctrls[c].Type +
              "\" CtrlUsage=\"" + page.Panels[p].Groups[g].Ctrls[c].Usage + "\" ReadWrite=\"" + page.Panels[p].Groups[g].Ctrls[c].ReadWrite + "\" Left=\"" + page.Panels[p].Groups[g].Ctrls[c].Thectrl.Left +
              "\" Top=\"" + page.Panels[p].Groups[g].Ctrls[c].Thectrl.Top + "\" Width=\"" + page.Panels[p].Groups[g].Ctrls[c].Thectrl.Width + "\" Height=\"" + page.Panels[p].Groups[g].Ctrls[c].Thectrl.Height +
              "\" BkgColorR=\"" + page.Panels[p].Groups[g].Ctrls[c].BkgColorR + "\" BkgColorG=\"" + page.Panels[p].Groups[g].Ctrls[c].BkgColorG + "\" BkgColorB=\"" + page.Panels[p].Groups[g].Ctrls[c].BkgColorB +
              "\" RegAddr=\"" + page.Panels[p].Groups[g].Ctrls[c].Regaddr.ToString("X") + "\" RegQty=\"" + page.Panels[p].Groups[g].Ctrls[c].Regcnt + "\" LSBBit=\"" + page.Panels[p].Groups[g].Ctrls[c].LSB +
              "\" MSBBit=\"" + page.Panels[p].Groups[g].Ctrls[c].MSB + "\" Weight=\"" + page.Panels[p].Groups[g].Ctrls[c].Weight + "\" LatchEn=\"" + page.Panels[p].Groups[g].Ctrls[c].Latchable.ToString() + 
              "\" BoldText=\"" + page.Panels[p].Groups[g].Ctrls[c].Bold.ToString() + "\" MultilineText=\"" + page.Panels[p].Groups[g].Ctrls[c].Multiline.ToString() +  "\" Scrollbars=\"" +
              page.Panels[p].Groups[g].Ctrls[c].Scrollbars + "\" CmbbxDropStyle=\"" + page.Panels[p].Groups[g].Ctrls[c].ComboStyle + "\" OldName=\"" + page.Panels[p].Groups[g].Ctrls[c].OldName + "\" Completed=\"" +
              page.Panels[p].Groups[g].Ctrls[c].Completed.ToString() + endquote );


            // The ctrl's extension lines follow its Ctrl element directly, so by the time the
            // reader meets them the ctrl exists and FindCtrl can resolve it by name.
            WriteCtrlExtKeyVals( page.Panels[p].Groups[g].Ctrls[c], sw );
          }
        }

        // Ctrls sitting straight on the panel come after all its groups and use the same attribute
        // layout as group ctrls.
        sw.WriteLine( "" );
        sw.WriteLine( "\t\t<!-- *********** ctrls for " + page.Panels[p].Name + " ************** -->" );
        for ( int c = 0; c < page.Panels[p].Ctrls.Count; c++ )
        {
          mystr = "";
          for ( int fx = 0; fx < page.Panels[p].Ctrls[c].FxNames.Count; fx++ )
          {
            mystr = mystr + "FxName" + fx + "=\"" + page.Panels[p].Ctrls[c].FxNames[fx] + "\" ";
          }
          // Here the trim is guarded by a length test, so a ctrl with no function names skips it.
          if ( mystr.Length > 2 && mystr.Substring( mystr.Length - 2, 2 ) == "\" " )
          {
            mystr = mystr.Remove( mystr.Length - 2, 2 );
          }

          sw.WriteLine( "\t\t<Ctrl Name=\"" + page.Panels[p].Ctrls[c].Name + "\" PageOwnerName=\"" + page.Panels[p].Ctrls[c].PageOwner + "\" PanelOwnerName=\"" + page.Panels[p].Ctrls[c].PnlOwner +
            "\" GroupboxOwnerName=\"" + page.Panels[p].Ctrls[c].GrpOwner + "\" SelType=\"" + page.Panels[p].Ctrls[c].ChSel + "\" FxQty=\"" + page.Panels[p].Ctrls[c].FxNames.Count + "\" " + mystr + "\" Text=\"" + 
            FilterStringForXML(page.Panels[p].Ctrls[c].Text) + "\" CtrlType=\"" + page.Panels[p].Ctrls[c].Type + "\" CtrlUsage=\"" + page.Panels[p].Ctrls[c].Usage + "\" ReadWrite=\"" + page.Panels[p].Ctrls[c].ReadWrite +
             "\" Left=\"" + page.Panels[p].Ctrls[c].Thectrl.Left + "\" Top=\"" + page.Panels[p].Ctrls[c].Thectrl.Top + "\" Width=\"" + page.Panels[p].Ctrls[c].Thectrl.Width + "\" Height=\"" +
             page.Panels[p].Ctrls[c].Thectrl.Height + "\" BkgColorR=\"" + page.Panels[p].Ctrls[c].BkgColorR + "\" BkgColorG=\"" + page.Panels[p].Ctrls[c].BkgColorG + "\" BkgColorB=\"" +
             page.Panels[p].Ctrls[c].BkgColorB + "\" RegAddr=\"" + page.Panels[p].Ctrls[c].Regaddr.ToString("X") + "\" RegQty=\"" + page.Panels[p].Ctrls[c].Regcnt + "\" LSBBit=\"" +
             page.Panels[p].Ctrls[c].LSB + "\" MSBBit=\"" + page.Panels[p].Ctrls[c].MSB + "\" Weight=\"" + page.Panels[p].Ctrls[c].Weight + "\" LatchEn=\"" + page.Panels[p].Ctrls[c].Latchable.ToString() + 
             "\" BoldText=\"" + page.Panels[p].Ctrls[c].Bold.ToString() + "\" MultilineText=\"" + page.Panels[p].Ctrls[c].Multiline.ToString() + "\" Scrollbars=\"" + page.Panels[p].Ctrls[c].Scrollbars +
             "\" CmbbxDropStyle=\"" + page.Panels[p].Ctrls[c].ComboStyle + "\" OldName=\"" + page.Panels[p].Ctrls[c].OldName + "\" Completed=\"" + page.Panels[p].Ctrls[c].Completed.ToString() +
             endquote );

          WriteCtrlExtKeyVals( page.Panels[p].Ctrls[c], sw );

        }
      }
      // Closes the single Section opened above and the root; the file holds exactly one page.
      sw.WriteLine( "\t</Section>" );
      sw.WriteLine( "</SPICfgPage>" );
      sw.Close();

      return rv;

    }//SavePageCfg

    //! WriteCtrlExtKeyVals() method writes a tag and the next line has values.
    /*!
     \param ctrl Holds cCtrl object containing the ctrl data.
     \param sw   StreamWrite holding data.
     */
    private void
      WriteCtrlExtKeyVals
        ( cCtrl ctrl, StreamWriter sw )
    {
      // Writes a ctrl's extra settings as pairs of CtrlExtKey and CtrlExtVal lines. Each line
      // starts with CtrlOwnerName, the ctrl's name, which the readers pass to FindCtrl, then
      // FxName naming the kind of entry, then numbered FxParam attributes. The key line names the
      // parameters and the value line carries their values, except for the kinds below whose two
      // lines repeat the same data.
      string keys = "";
      string vals = "";
      string mn   = "";
      string mx   = "";
      string tmp  = "";
      object  ob;





      // One pair per CtrlExtList entry: keys become FxParam0, FxParam1 and so on with the trailing
      // space removed, and values are numbered the same way. Example: keys Min and Max with values
      // 0 and 10 give FxParam0="Min" FxParam1="Max" on the key line and FxParam0="0" FxParam1="10"
      // on the value line. Only the values pass through FilterStringForXML.
      for ( int k = 0; k < ctrl.CtrlExtList.Count; k++ )
      {
        keys ="";
        vals = "";
        for ( int l = 0; l < ctrl.CtrlExtList[k].Keys.Count; l++ )
        {
          keys = keys + "FxParam" + l.ToString() + "=\"" + ctrl.CtrlExtList[k].Keys[l] + "\" ";
        }
        if ( keys.Length > 0 )
        {
          keys = keys.Remove( keys.Length - 1, 1 );
        }
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name +
          @""" FxName=""" + ctrl.CtrlExtList[k].FuncName + @""" " + keys + "/>" );

        for ( int l = 0; l < ctrl.CtrlExtList[k].Values.Count; l++ )
        {
          tmp = ctrl.CtrlExtList[k].Values[l];
          tmp = FilterStringForXML( tmp );
          vals = vals + "FxParam" + l.ToString() + "=\"" + tmp + "\" ";
        }
        if ( vals.Length > 0 )
        {
          vals = vals.Remove( vals.Length - 1, 1 );
        }
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name +
          @""" FxName=""" + ctrl.CtrlExtList[k].FuncName + @""" " + vals + "/>" );

      }

      // CtrlMods is written only when it has methods, as one pair with FxName CtrlMods: method
      // names on the key line, values on the value line, each numbered from FxParam0
      // independently, so the two lists may differ in length.
      if ( ctrl.CtrlMods.Methods.Count > 0 )
      {
        keys = "";
        vals = "";
        for ( int l = 0; l < ctrl.CtrlMods.Methods.Count; l++ )
        {
          keys = keys + "FxParam" + l.ToString() + "=\"" + ctrl.CtrlMods.Methods[l] + "\" ";
        }
        if ( keys.Length > 0 )
        {
          keys = keys.Remove( keys.Length - 1, 1 );
        }
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name +
          @""" FxName=""CtrlMods"" " + keys + "/>" );

        for ( int l = 0; l < ctrl.CtrlMods.Values.Count; l++ )
        {
          vals = vals + "FxParam" + l.ToString() + "=\"" + ctrl.CtrlMods.Values[l] + "\" ";
        }
        if ( vals.Length > 0 )
        {
          vals = vals.Remove( vals.Length - 1, 1 );
        }
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name +
          @""" FxName=""CtrlMods"" " + vals + "/>" );

      }

      // ActuateCtrl and ActuateMacro entries write one pair per list item, with the same single
      // FxParam0, the target name, on both lines.
      for (int i=0;i<ctrl.ActuateCtrlList.Count;i++)
      {
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name +
          @""" FxName=""ActuateCtrl"" FxParam0=""" + ctrl.ActuateCtrlList[i] + @"""/>" );
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name +
          @""" FxName=""ActuateCtrl"" FxParam0=""" + ctrl.ActuateCtrlList[i] + @"""/>" );
      }
      for (int i=0;i<ctrl.ActuateMacroList.Count;i++)
      {
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name +
          @""" FxName=""ActuateMacro"" FxParam0=""" + ctrl.ActuateMacroList[i] + @"""/>" );
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name +
          @""" FxName=""ActuateMacro"" FxParam0=""" + ctrl.ActuateMacroList[i] + @"""/>" );
      }

      // Each reload entry puts the destination ctrl name in FxParam0 and its list indexes from
      // FxParam1 upward, so the two never collide. Example: destination List2 with indexes 3 and 7
      // gives FxParam0="List2" FxParam1="3" FxParam2="7" on both lines.
      for ( int j = 0; j < ctrl.ReLoadListArray.Count; j++ )
      {
        keys = "";
        vals = "";
        for ( int l = 0; l < ctrl.ReLoadListArray[j].ListIndexArray.Length; l++ )
        {
          keys = keys + "FxParam" + (l+1).ToString() + @"=""" + ctrl.ReLoadListArray[j].ListIndexArray[l] + @""" ";
        }
        if ( keys.Length > 0 )
        {
          keys = keys.Remove( keys.Length - 1, 1 );
        }
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name + 
          @""" FxName=""ReLoadListActuator"" FxParam0=""" + ctrl.ReLoadListArray[j].DestCtrlname + @""" " + keys + "/>" );
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name +
          @""" FxName=""ReLoadListActuator"" FxParam0=""" + ctrl.ReLoadListArray[j].DestCtrlname + @""" " + keys + "/>" );
      }

      // Four fixed parameters per USB I/O entry: name, off value, on value and the resettable
      // flag; key and value lines are identical.
      for ( int j = 0; j < ctrl.CtrlUSBIOUsage.Count; j++ )
      {
        keys = "";
        vals = "";
        keys = @"FxParam0=""" + ctrl.CtrlUSBIOUsage[j].CtrlUSBIOname + @""" ";
        keys = keys + @"FxParam1=""" + ctrl.CtrlUSBIOUsage[j].OffValue + @""" ";
        keys = keys + @"FxParam2=""" + ctrl.CtrlUSBIOUsage[j].OnValue + @""" ";
        keys = keys + @"FxParam3=""" + ctrl.CtrlUSBIOUsage[j].Resetable.ToString() + @"""";
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name +
          @""" FxName=""ControlUSB_IO"" " + keys + "/>" );
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name +
          @""" FxName=""ControlUSB_IO"" " + keys + "/>" );
      }

      // The key line holds the source ctrl, function name, data type and destination ctrl. The
      // value line flattens each function parameter into two attributes, its Source then its
      // Value, so parameter l lands at FxParam(2l) and FxParam(2l+1): two parameters fill FxParam0
      // to FxParam3.
      for ( int k = 0; k < ctrl.ValModifiers.Count; k++ )
      {
        keys = "";
        vals = "";
        keys = @"FxParam0=""" + ctrl.ValModifiers[k].SourceCtrlName   + @""" ";
        keys = keys +  @"FxParam1=""" + ctrl.ValModifiers[k].FunctionName + @""" ";
        keys = keys +  @"FxParam2=""" + ctrl.ValModifiers[k].DataType.Type  + @""" ";
        keys = keys +  @"FxParam3=""" + ctrl.ValModifiers[k].DestCtrlName + @"""";
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name +
          @""" FxName=""CtrlValMods"" " + keys + "/>" );
        int j = 0;
        for ( int l = 0; l < ctrl.ValModifiers[k].FunctionParams.Count; l++ )
        {
          vals = vals + "FxParam" + j.ToString() + @"=""" + ctrl.ValModifiers[k].FunctionParams[l].Source + @""" ";
          j++;
          vals = vals + "FxParam" + j.ToString() + @"=""" + ctrl.ValModifiers[k].FunctionParams[l].Value  + @""" ";
          j++;
        }
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name +
          @""" FxName=""CtrlValMods"" " + vals + "/>" );
      }

     // FillVariable pairs are written only for property names present in FillVariableList. Each
     // key line gives FxParam0 "DataType" and the property name; the value line gives a type tag
     // (Int, Bool, or the range tag below) and the current value. The tests run in this fixed
     // order, so output order does not follow the list's order.
     if ( ctrl.FillVariableList.Count > 0 )
     {
      if ( ctrl.FillVariableList.Contains("RegLen") )
      {
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable"" FxParam0=""DataType"" FxParam1=""RegLen""/>" );
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable""  FxParam0=""Int""  FxParam1=""" + ctrl.RegLen + @"""/>" );
      }
      if ( ctrl.FillVariableList.Contains("ForeColorR") )
      {
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable"" FxParam0=""DataType"" FxParam1=""ForeColorR""/>" );
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable""  FxParam0=""Int""  FxParam1=""" + ctrl.ForeColorR + @"""/>" );
      }
      if ( ctrl.FillVariableList.Contains("ForeColorG") )
      {
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable"" FxParam0=""DataType"" FxParam1=""ForeColorG""/>" );
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable""  FxParam0=""Int""  FxParam1=""" + ctrl.ForeColorG + @"""/>" );
      }
      if ( ctrl.FillVariableList.Contains("ForeColorB") )
      {
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable"" FxParam0=""DataType"" FxParam1=""ForeColorB""/>" );
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable""  FxParam0=""Int""  FxParam1=""" + ctrl.ForeColorB + @"""/>" );
      }
      if ( ctrl.FillVariableList.Contains("SaveKeyVal") )
      {
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable"" FxParam0=""DataType"" FxParam1=""SaveKeyVal""/>" );
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable""  FxParam0=""Bool""  FxParam1=""" + ctrl.SaveKeyVal.ToString() + @"""/>" );
      }
      if ( ctrl.FillVariableList.Contains("HasSharedReg") )
      {
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable"" FxParam0=""DataType"" FxParam1=""HasSharedReg""/>" );
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable""  FxParam0=""Bool""  FxParam1=""" + ctrl.HasSharedReg.ToString() + @"""/>" );
      }
      // The range takes its type tag from AcceptableMin.Type. A ULong range in Hex format writes
      // the tag "Hex" and hex digits: min 16 and max 255 give FxParam0="Hex" FxParam1="10"
      // FxParam2="FF", while in other formats the same range writes "ULong", "16" and "255". A
      // type other than ULong, Int or Double writes empty values.
      if ( ctrl.FillVariableList.Contains("AcceptableMin") )
      {
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable"" FxParam0=""DataType"" FxParam1=""AcceptableMin"" FxParam2=""AcceptableMax""/>" );
        tmp = ctrl.AcceptableMin.Type;
        if ( ctrl.AcceptableMin.Type == "ULong" )
        {
          mn = ctrl.AcceptableMin.ULong.ToString();
          mx = ctrl.AcceptableMax.ULong.ToString();
          if ( ctrl.AcceptableMin.Format == "Hex" )
          {
            tmp = "Hex";
            mn = ctrl.AcceptableMin.ULong.ToString("X");
            mx = ctrl.AcceptableMax.ULong.ToString("X");
          }
        }
        if ( ctrl.AcceptableMin.Type == "Int" )
        {
          mn = ctrl.AcceptableMin.Int.ToString();
          mx = ctrl.AcceptableMax.Int.ToString();
        }
        if ( ctrl.AcceptableMin.Type == "Double" )
        {
          mn = ctrl.AcceptableMin.Double.ToString();
          mx = ctrl.AcceptableMax.Double.ToString();
        }
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable""  FxParam0=""" + tmp + @"""" +
          @" FxParam1=""" + mn + @"""" + @"  FxParam2=""" + mx + @"""" + "/>" );
      }
      if ( ctrl.FillVariableList.Contains("SelfReset") )
      {
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable"" FxParam0=""DataType"" FxParam1=""SelfReset""" +
          "" +@" FxParam2=""ResetValue""/>" );
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable""  FxParam0=""Int""  FxParam1=""" + ctrl.SelfReset.ToString() + @""""+
          "" + @"  FxParam2=""" + ctrl.ResetValue + @"""/>" );
      }
      if ( ctrl.FillVariableList.Contains("UseWeight") )
      {
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable"" FxParam0=""DataType"" FxParam1=""UseWeight""/>" );
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable""  FxParam0=""Bool""  FxParam1=""" + ctrl.UseWeight.ToString() + @"""/>" );
      }
      if ( ctrl.FillVariableList.Contains("SelfResetWithoutWrite") )
      {
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable"" FxParam0=""DataType"" FxParam1=""SelfResetWithoutWrite""/>" );
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable""  FxParam0=""Bool""  FxParam1=""" + ctrl.SelfResetWithoutWrite.ToString() + @"""/>" );
      }
      if ( ctrl.FillVariableList.Contains("HexStyle") )
      {
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable"" FxParam0=""DataType"" FxParam1=""HexStyle""/>" );
        // HexStyle is read from the live control rather than from cCtrl: a slider reports its
        // HexStyle property, a spinner the Hexadecimal flag of its inner NumericUpDown. For any
        // other CtrlType only the key line is written.
        if ( ctrl.Type == "CSldr" )
        {
          SliderControl sctrl = (SliderControl)( ctrl.Thectrl );
          sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable""  FxParam0=""Bool""  FxParam1=""" +
            sctrl.HexStyle.ToString() + @"""/>" );
        }
        if ( ctrl.Type == "CSpinr" )
        {
          SpinnerControl sctrl = (SpinnerControl)( ctrl.Thectrl );
          ob = sctrl.SpinControl;
          NumericUpDown ncntrl = (NumericUpDown)( ob );
          sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable""  FxParam0=""Bool""  FxParam1=""" +
            ncntrl.Hexadecimal.ToString() + @"""/>" );
        }
      }
      if ( ctrl.FillVariableList.Contains("SaveKeyVal") )
      {
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable"" FxParam0=""DataType"" FxParam1=""SaveKeyVal""/>" );
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable""  FxParam0=""Bool""  FxParam1=""" + ctrl.SaveKeyVal.ToString() + @"""/>" );
      }
      if ( ctrl.FillVariableList.Contains("EnSubCtrls") )
      {
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable"" FxParam0=""DataType"" FxParam1=""EnSubCtrls""/>" );
        // EnSubCtrls, TextWidth and TrackBarMin read properties of the live SliderControl, so
        // these entries require Thectrl to be a slider; casting any other control throws
        // InvalidCastException. EnSubCtrls takes its value from the slider's EnRead property.
        SliderControl sctrl = (SliderControl)( ctrl.Thectrl );
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable""  FxParam0=""Bool""  FxParam1=""" + sctrl.EnRead.ToString() + @"""/>" );
      }
      if ( ctrl.FillVariableList.Contains("Visible") )
      {
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable"" FxParam0=""DataType"" FxParam1=""Visible""/>" );
        // Visible is taken from the Windows Forms control's current Visible state.
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable""  FxParam0=""Bool""  FxParam1=""" + ctrl.Thectrl.Visible.ToString() + @"""/>" );
      }
      if ( ctrl.FillVariableList.Contains("StdByteOrder") )
      {
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable"" FxParam0=""DataType"" FxParam1=""StdByteOrder""/>" );
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable""  FxParam0=""Bool""  FxParam1=""" + ctrl.StdByteOrder.ToString() + @"""/>" );
      }
      if ( ctrl.FillVariableList.Contains("TextWidth") )
      {
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable"" FxParam0=""DataType"" FxParam1=""TextWidth""/>" );
        SliderControl sctrl = (SliderControl)( ctrl.Thectrl );
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable""  FxParam0=""Int""  FxParam1=""" +
          sctrl.TextWidth + @"""/>" );
      }
      if ( ctrl.FillVariableList.Contains("TrackBarMin") )
      {
        sw.WriteLine( @"		<CtrlExtKey CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable"" FxParam0=""DataType"" FxParam1=""TrackBarMin"" FxParam2=""TrackBarMax""/>" );
        SliderControl sctrl = (SliderControl)( ctrl.Thectrl );
        // The track-bar range is one pair carrying both limits: FxParam1 the minimum and FxParam2
        // the maximum.
        sw.WriteLine( @"		<CtrlExtVal CtrlOwnerName=""" + ctrl.Name + @""" FxName=""FillVariable""  FxParam0=""Int""  FxParam1=""" +
          sctrl.TrackBarMin + @"""" + @"  FxParam2=""" + sctrl.TrackBarMax + @"""/>" );
      }
     }
    }//WriteCtrlExtKeyVals()

    //! ReadPageCal() method reads current page cal info to the GUI.
    /*!
     \param cal_filename Holds a string containing the page cal filename.
     \return Returns 0 or some error code.
     */
    public int
      ReadPageCal
        ( string cal_filename )
    {
      // Returns 1 when the name is null, the file does not exist, or ConvertCalToAllRegs returns a
      // value above 0; otherwise 0. Every line, Desc and Rev lines included, is kept untouched in
      // CalArray, and the conversion receives the whole cal.
      int            rv = 0;
      string         sLine;
      string         sLinetrimmed;
      StreamReader   sr;
      FileInfo       finfo;
      cCal           thecal      = new cCal();

      finfo = null;
      if ( cal_filename == null )
      {
        rv = 1;
        return rv;
      }
      else
      {
        finfo = new FileInfo( cal_filename );
      }
      if ( finfo.Exists )
      {
        sr = finfo.OpenText();
      }
      else
      {
        rv = 1;
        return rv;
      }

      while ( ( sLine = sr.ReadLine() ) != null )
      {
        sLinetrimmed = sLine.Trim();
        // The prefix tests fit the layout SavePageCal writes. For <Desc Parameter="GlobalPage001
        // default"/> the 16-character prefix is followed by the opening quote at index 16, so the
        // value starts at 17 and the last three characters ("/>) are dropped, giving GlobalPage001
        // default. The Length guard keeps Substring(0, 16) inside the string.
        if ( sLinetrimmed.Length > 15 && sLinetrimmed.Substring( 0, 16 ) == "<Desc Parameter=" )
        {
          thecal.Desc = sLinetrimmed.Substring( 17, sLinetrimmed.Length - 17 - 3 );
        }
        if ( sLinetrimmed.Length > 14 && sLinetrimmed.Substring( 0, 15 ) == "<Rev Parameter=" )
        {
          thecal.Rev = sLinetrimmed.Substring( 16, sLinetrimmed.Length - 16 - 3 );
        }
        thecal.CalArray.Add( sLine );
      }
      sr.Close();

      // ReadDeviceCal runs the same code but passes true as the third argument here.
      if ( dCtrlr.Owner.Control.ConvertCalToAllRegs( "VisualCfgEd", thecal, false ) > 0 )
      {
        rv = 1;
      }

      return rv;

    }//ReadPageCal()

    //! SavePageCal() method saves current page to a cal file.
    /*!
     \param page,     Holds the page to be saved.
     \param cal_name, Holds a string containing the cal file name.
     \return Returns 0 or some error code.
     */
    public int
      SavePageCal
        ( cPage page, string cal_name )
    {
      // Writes a page's register values as a page cal file: an <SPICalPage> root with Desc and Rev
      // lines and one Section of Reg lines sorted by Control.SortCalSection. Returns -1 if the
      // file cannot be created, otherwise 0.
      int            rv         = 0;
      int            last_slh   = 0;
      StreamWriter   sw         = null;
      string         tmpstr     = "";
      string         desc       = "";
      string         sect_hd    = "";
      string         rev        = "0.0.0.3";
      string addrstr, valstr;
      List<string> addressesSeen = new List<string>();
      List<string> calLines = new List<string>();
      List<string> pcalsorted;

      FileInfo         finfo;
      finfo  = new FileInfo( cal_name );
      try
      {
        sw     = finfo.CreateText();
      }
      catch (Exception ex)
      {
        // An exception from CreateText is shown here and sw stays null, so the check below shows a
        // second message and returns -1.
        MessageBox.Show( ex.Message, "Error in Files.SavePageCal()" );
      }
      if (sw == null )
      {
        MessageBox.Show( "Failure to create file", "Error in Files.SavePageCal()" );
        return -1;
      }

      sw.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
      last_slh = cal_name.LastIndexOf( "\\" );
      tmpstr   = cal_name.Substring( last_slh + 1, cal_name.Length - last_slh - 1 );
      desc     = "<!-- " + tmpstr + " -->";
      sw.WriteLine( desc );
      sw.WriteLine( "<SPICalPage>" );

      last_slh = tmpstr.IndexOf( "_" );
      if (last_slh == -1)
      {
        last_slh = tmpstr.IndexOf( "." );
      }
      rev      = tmpstr.Substring( 0, last_slh );
      sw.WriteLine( "\t<Desc Parameter=\"" + rev + " default\"/>" );
      sw.WriteLine( "\t<Rev Parameter=\"" + "0.0.0.3" + "\"/>" );
      
      // Same substring rules as SavePageCfg, but tested on the cal file name, folder part
      // included, instead of the page name, with later matches overriding earlier ones.
      if ( cal_name.Contains( "GlobalPage" ) )
      {
        sect_hd = "GLOBAL";
      }
      if ( cal_name.Contains( "ADCBasePage" ) )
      {
        sect_hd = "ADCBASE";
      }
      if ( cal_name.Contains( "ADCSelPage" ) )
      {
        sect_hd = "ADCSELCH";
      }
      if ( cal_name.Contains( "AUXSelPage" ) )
      {
        sect_hd = "AUXSELCH";
      }
      if (cal_name.Contains("EngPage"))
      {
        sect_hd = "ENG";
      }
      if (cal_name.Contains("EngADCSelPage"))
      {
        sect_hd = "ENGADCSELCH"; 
      }
      if (cal_name.Contains("EngAUXSelPage"))
      {
        sect_hd = "ENGAUXSELCH";
      }

      sw.WriteLine( "\t<Section Type=\"" + sect_hd +"\">" );
      // Reg lines are gathered from ctrls placed directly on the page, then from each panel. Ctrls
      // whose first function is DoNothing, and ctrls whose only function is ActuateCtrl, are
      // skipped; FxNames must hold at least one entry for the first test.
      for ( int c = 0; c < page.Ctrls.Count; c++ )
      {
        if ( page.Ctrls[c].FxNames[ 0 ] == "DoNothing" )
          continue;

        if ((page.Ctrls[c].FxNames.Count == 1 ) && (page.Ctrls[c].FxNames[0] == "ActuateCtrl"))
          continue;

        addrstr = page.Ctrls[c].Regaddr.ToString( "X" );
        addrstr = addrstr.ToUpper();

        // addressesSeen lets the first ctrl met at a start address win: a later ctrl with the same
        // Regaddr writes nothing, so traversal order decides which value is saved. Only the start
        // address is recorded, not the extra registers of a multi-register ctrl.
        if (addressesSeen.Contains(addrstr) == false)
        {
          addressesSeen.Add(addrstr);
          valstr = page.Ctrls[c].Value.ToString("X");
          valstr = valstr.ToUpper();
          desc   = page.Ctrls[c].RegDesc;
          if (page.Ctrls[c].Regcnt == 1)
          {
            tmpstr = "\t\t<Reg Addr=\"" + addrstr + "\" Value=\"" + valstr + "\" Desc=\"" + desc + "\"/>";
            calLines.Add(tmpstr);
          }
          else
          {
            // A multi-register ctrl writes Regcnt lines ending at its own address, each with the
            // same full value string and description. Example: Regaddr 0x12 and Regcnt 3 give
            // addresses 10, 11 and 12 (hex). A Regcnt of 0 writes no line but still marks the
            // address as seen.
            for (int s = 0; s < page.Ctrls[c].Regcnt; s++)
            {
              tmpstr = "\t\t<Reg Addr=\"" + (System.Convert.ToInt32(addrstr, 16) - page.Ctrls[c].Regcnt + (s + 1)).ToString("X") + "\" Value=\"" + valstr + "\" Desc=\"" + desc + "\"/>";
              calLines.Add(tmpstr);
            }
          }
        }
      }
 
      // Within each panel, the panel's own ctrls are handled before its groups' ctrls, all sharing
      // addressesSeen with the page ctrls above and using the same filtering and multi-register
      // expansion.
      for ( int p = 0; p < page.Panels.Count; p++ )
      {
        for ( int c = 0; c < page.Panels[p].Ctrls.Count; c++ )
        {
          if (page.Panels[p].Ctrls[c].FxNames[0] == "DoNothing")
            continue;

          if ((page.Panels[p].Ctrls[c].FxNames.Count == 1) && (page.Panels[p].Ctrls[c].FxNames[0] == "ActuateCtrl"))
            continue;

          addrstr = page.Panels[p].Ctrls[c].Regaddr.ToString("X");
          addrstr = addrstr.ToUpper();

          if ( addressesSeen.Contains( addrstr ) == false )
          {
            addressesSeen.Add( addrstr );
            valstr  = page.Panels[p].Ctrls[c].Value.ToString("X");
            valstr  = valstr.ToUpper();
            desc    = page.Panels[p].Ctrls[c].RegDesc;
            if (page.Panels[p].Ctrls[c].Regcnt == 1)
            {
              tmpstr = "\t\t<Reg Addr=\"" + addrstr + "\" Value=\"" + valstr + "\" Desc=\"" + desc + "\"/>";
              calLines.Add(tmpstr);
            }
            else
            {
              for (int s = 0; s < page.Panels[p].Ctrls[c].Regcnt; s++ )
              {
                tmpstr = "\t\t<Reg Addr=\"" + (System.Convert.ToInt32(addrstr, 16) - page.Panels[p].Ctrls[c].Regcnt + (s+1)).ToString("X") + "\" Value=\"" + valstr + "\" Desc=\"" + desc + "\"/>";
                calLines.Add(tmpstr);
              }
            }
          }
        }
        for ( int g = 0; g < page.Panels[p].Groups.Count; g++ )
        {
          for ( int c = 0; c < page.Panels[p].Groups[g].Ctrls.Count; c++ )
          { 
            if (page.Panels[p].Groups[g].Ctrls[c].FxNames[0] == "DoNothing")
              continue;

            if ((page.Panels[p].Groups[g].Ctrls[c].FxNames.Count == 1) && (page.Panels[p].Groups[g].Ctrls[c].FxNames[0] == "ActuateCtrl"))
              continue;

            addrstr = page.Panels[p].Groups[g].Ctrls[c].Regaddr.ToString("X");
            addrstr = addrstr.ToUpper();

            if ( addressesSeen.Contains( addrstr ) == false )
            {
              addressesSeen.Add( addrstr );
              valstr  = page.Panels[p].Groups[g].Ctrls[c].Value.ToString("X");
              valstr  = valstr.ToUpper();
              desc    = page.Panels[p].Groups[g].Ctrls[c].RegDesc;
              if (page.Panels[p].Groups[g].Ctrls[c].Regcnt == 1)
              {
                tmpstr = "\t\t<Reg Addr=\"" + addrstr + "\" Value=\"" + valstr + "\" Desc=\"" + desc + "\"/>";
                calLines.Add(tmpstr);
              }
              else
              {
                for (int s = 0; s < page.Panels[p].Groups[g].Ctrls[c].Regcnt; s++)
                {
                  tmpstr = "\t\t<Reg Addr=\"" + (System.Convert.ToInt32(addrstr, 16) - page.Panels[p].Groups[g].Ctrls[c].Regcnt + (s+1)).ToString("X") + "\" Value=\"" + valstr + "\" Desc=\"" + desc + "\"/>";
                  calLines.Add(tmpstr);
                }
              }
            }
          }
        }
      }
      // SortCalSection orders the collected lines before writing; with no lines it is not called
      // and the Section is written empty.
      if ( calLines.Count > 0)
      {
        pcalsorted = dCtrlr.Control.SortCalSection( calLines );

        for ( int c = 0; c < pcalsorted.Count; c++ )
        {
          sw.WriteLine(pcalsorted[c]);
        }    
      }
      sw.WriteLine( "\t</Section>" );
      sw.WriteLine( "</SPICalPage>" );
      sw.Close();

      return rv;

    }// SavePageCal()

    //! WriteDeviceInfo() method saves current cfg to a device info file.
    /*!
     \param sw StreamWriter to write to.
     \param tmpstr A filled in comment header.
    */
    private void
      WriteDeviceInfo
        ( StreamWriter sw, string tmpstr )
    {
      // Writes the header comment passed in, opens <SPICfg>, and writes the CFGDATA and DEVICE
      // sections in the element and attribute order ReadDeviceInfo reads by position. The root is
      // left open for the caller.
      string mstr = "";
      string endquote = "\"/>";

      sw.WriteLine( tmpstr );
      sw.WriteLine( "<SPICfg>" );

      sw.WriteLine( "\t<Section Type=\"CFGDATA\">" );
      sw.WriteLine( "\t\t<Rev Parameter=\"" + dCtrlr.Cfg.Revisions.DevCfgRev + endquote );

      // All four chip-grade bytes are written, so ReadDeviceInfo takes its four-attribute branch
      // for these files.
      sw.WriteLine( "\t\t<ChipGrade ChildIDLSB=\"" + dCtrlr.Cfg.ChipGrade.CIDLSB +  "\" ChildIDMSB=\"" + dCtrlr.Cfg.ChipGrade.CIDMSB + "\" ParentRevLSB=\"" + dCtrlr.Cfg.ChipGrade.PRLSB + "\" ParentRevMSB=\"" + dCtrlr.Cfg.ChipGrade.PRMSB + endquote );
      foreach (cChipGradeSub myvals in dCtrlr.Cfg.ChipGrade.CIDList)
      {
        sw.WriteLine( "\t\t<ChildID Key=\"" + myvals.Key + "\" Value=\"" + myvals.Desc + endquote );
      }

      // ParentRev entries are saved only while engineering mode is enabled, whereas ChildID
      // entries are saved every time; with EnEng off, PRList is not in the file.
      if (dCtrlr.Cfg.EnEng)
      {
        foreach( cChipGradeSub myvals in dCtrlr.Cfg.ChipGrade.PRList )
        {
          sw.WriteLine( "\t\t<ParentRev Key=\"" + myvals.Key + "\" Value=\"" + myvals.Desc + endquote );
        }
      }

      sw.WriteLine( "\t</Section>" );      
      sw.WriteLine( "\t<Section Type=\"DEVICE\">" );

      sw.WriteLine( "\t\t<DeviceCal Parameter=\"" + dCtrlr.Cfg.DeviceCalFilename + endquote );
      sw.WriteLine( "\t\t<MainWin Left=\"" + dCtrlr.Cfg.MainWinLt + "\" Top=\"" + dCtrlr.Cfg.MainWinTp + "\" Width=\"" + dCtrlr.Cfg.MainWinWt + "\" Height=\"" + dCtrlr.Cfg.MainWinHt + endquote );
      sw.WriteLine( "\t\t<StdConfiguration Parameter=\"" +  dCtrlr.Cfg.StdConfiguration.ToString() + endquote );
      sw.WriteLine( "\t\t<ForceHdwTranslation Parameter=\"" +  dCtrlr.Cfg.ForceHdwTranslation.ToString() + endquote );
      sw.WriteLine( "\t\t<IgnoreResetDuringNewDUT Parameter=\"" +  dCtrlr.Cfg.IgnoreResetDuringNewDUT.ToString() + endquote );
      sw.WriteLine( "\t\t<IgnoreLocalStatus Parameter=\"" +  dCtrlr.Cfg.IgnoreLocalStatus.ToString() + endquote );

      // Only the first three Transfer attributes are written, so ReadReqBit and ReadReqDelay are
      // not stored in files saved here.
      sw.WriteLine( "\t\t<Transfer Reg=\"" + dCtrlr.Cfg.TransferReg.ToString("X") + "\" Bit=\"" + dCtrlr.Cfg.TransferBit + "\" ExtSyncBit=\"" + dCtrlr.Cfg.ExtSyncBit + endquote );

      sw.WriteLine( "\t\t<IgnoreReadTest Parameter=\"" +  dCtrlr.Cfg.IgnoreReadTest.ToString() + endquote );

      // Written only when the flag is set, since on reading the presence of the element is what
      // sets it.
      if ( dCtrlr.Cfg.ModifyDeviceIDList )
      {
        sw.WriteLine( "\t\t<ModifyDeviceIDList DeviceName=\"" + dCtrlr.Cfg.AltDeviceIDName + "\" DeviceDesc=\"" + dCtrlr.Cfg.AltDeviceIDDesc +
          "\" DeviceIDNum=\"" + dCtrlr.Cfg.AltDeviceIDValue.ToString("X") + endquote );
      }

      sw.WriteLine( "\t\t<ReadTest Parameter=\"" + dCtrlr.Cfg.ReadTestReg.ToString("X") + endquote );
      sw.WriteLine( "\t\t<ReadTestValue Parameter=\"" + dCtrlr.Cfg.ReadTestValue.ToString("X") + endquote );

      sw.WriteLine( "\t\t<SR Parameter=\"" + dCtrlr.Cfg.SecurityRestriction + endquote );
      sw.WriteLine( "\t\t<EnEng Parameter=\"" + dCtrlr.Cfg.EnEng.ToString() + endquote );
      // Engineering access settings are gated twice: nothing from EAR to PCA is written unless
      // EnEng is true, and EAR and EA also need SecurityRestriction 0, matching the check
      // ReadDeviceInfo applies when reading them. SR is written before them so it is read first.
      if ( dCtrlr.Cfg.EnEng )
      {
        if ( dCtrlr.Cfg.SecurityRestriction == 0 )
        {
          sw.WriteLine( "\t\t<EAR Parameter=\"" + dCtrlr.Cfg.EngAccessReg.ToString("X") + endquote );
        }
        if ( dCtrlr.Cfg.SecurityRestriction == 0 )
        {
          sw.WriteLine( "\t\t<EA Parameter=\"" +  dCtrlr.Cfg.EngAccess.ToString("X") + endquote );
        }
        sw.WriteLine( "\t\t<EAM Parameter=\"" +  dCtrlr.Cfg.EngAccessMode.ToString() + endquote );
        sw.WriteLine( "\t\t<PCAR Parameter=\"" + dCtrlr.Cfg.ProductCfgAccessReg.ToString("X") + endquote );
        sw.WriteLine( "\t\t<PCA Parameter=\"" + dCtrlr.Cfg.ProductCfgAccess.ToString("X") + endquote );
      }

      sw.WriteLine( "\t\t<USBCh Parameter=\"" + dCtrlr.Cfg.USBChan + endquote );

      sw.WriteLine( "\t\t<ChipSel Parameter=\"" + dCtrlr.Cfg.ChipSel + endquote );
      sw.WriteLine( "\t\t<IOType Parameter=\"" + dCtrlr.Cfg.IO.Type.ToString() + endquote );
      sw.WriteLine( "\t\t<IOAddr Parameter=\"" + dCtrlr.Cfg.IO.Addr.ToString("X") + endquote );
      // Each value's closing quote is deferred to the next piece. Example: MappedQty 2 with
      // entries A and B builds MappingQty="2" Map0="A" Map1="B, which endquote closes. Mapped must
      // hold at least MappedQty entries.
      mstr = "MappingQty=\"" + dCtrlr.Cfg.IO.MappedQty.ToString();
      for (int i = 0;i < dCtrlr.Cfg.IO.MappedQty; i++ )
      {
        mstr = mstr + "\" Map" + i.ToString() + "=\"" + dCtrlr.Cfg.IO.Mapped[i];
      }
      sw.WriteLine( "\t\t<IOMapping " + mstr + endquote );

      // Eleven PPort attributes in the order ReadDeviceInfo reads them; address and line values in
      // hex and the settling delay in decimal, matching the parsers there.
      sw.WriteLine( "\t\t<PPort UseParallelPort=\"" + dCtrlr.Cfg.EnPPortInterface.ToString()
        + "\" ParallelPortAddr=\"" + dCtrlr.Cfg.PPortItems.Addr.ToString( "X" ) + "\" ChipSelVal=\""
        + dCtrlr.Cfg.PPortItems.CS.ToString( "X" ) + "\" ChipSelNotVal=\"" + 
        dCtrlr.Cfg.PPortItems.CSNot.ToString( "X" ) + "\" SClkVal=\"" + 
        dCtrlr.Cfg.PPortItems.SClk.ToString( "X" ) + "\" SClkNotVal=\"" + 
        dCtrlr.Cfg.PPortItems.SClkNot.ToString( "X" ) + "\" SDIVal=\"" + 
        dCtrlr.Cfg.PPortItems.SDI.ToString( "X" ) + "\" SDINotVal=\"" + 
        dCtrlr.Cfg.PPortItems.SDINot.ToString( "X" ) + "\" SDOVal=\"" + 
        dCtrlr.Cfg.PPortItems.SDO.ToString( "X" ) + "\" CIdleVal=\"" + 
        dCtrlr.Cfg.PPortItems.CIdle.ToString( "X" ) + "\" SettlingDelay=\"" + 
        dCtrlr.Cfg.PPortItems.SettlingDelay.ToString() +                        
        endquote );

      sw.WriteLine( "\t\t<EnAutoChanUpdate Parameter=\"" + dCtrlr.Cfg.EnAutoChanUpdate.ToString() + endquote );
      sw.WriteLine( "\t\t<EnPgmAutoUpdate Parameter=\"" + dCtrlr.Cfg.EnPgmAutoUpdate.ToString() + endquote );
      sw.WriteLine( "\t\t<PgmAutoUpdate Parameter=\"" + dCtrlr.Cfg.PgmAutoUpdate.ToString() + endquote );
      sw.WriteLine( "\t\t<DeleteTransferFunction Parameter=\"" + dCtrlr.Cfg.DeleteTransferFunction.ToString() + endquote );
      sw.WriteLine( "\t\t<PerformNewDUT Parameter=\"" + dCtrlr.Cfg.PerformNewDUT.ToString() + endquote );
      sw.WriteLine( "\t\t<EnAsyncTransfer Parameter=\"" + dCtrlr.Cfg.EnAsyncXfer.ToString() + endquote );
      sw.WriteLine( "\t\t<EnAutomation Parameter=\"" + dCtrlr.Cfg.EnAutomation.ToString() + endquote );
      sw.WriteLine( "\t\t<IgnoreWriteAllRegs Parameter=\"" + dCtrlr.Cfg.IgnoreWriteAllRegs.ToString() + endquote );
      sw.WriteLine( "\t\t<UseReg45Transfer Parameter=\"" + dCtrlr.Cfg.UseReg45Transfer.ToString() + endquote );
      
      sw.WriteLine( "\t\t<EnScript Parameter=\"" +dCtrlr.Cfg.EnScript.ToString() + endquote );
      sw.WriteLine( "\t\t<ScriptFilename Parameter=\"" + dCtrlr.Cfg.ScriptFilename + endquote );
      sw.WriteLine( "\t\t<EnScriptLog Parameter=\"" +dCtrlr.Cfg.EnScriptLog.ToString() + endquote );
      sw.WriteLine( "\t\t<ScriptLogFilename Parameter=\"" + dCtrlr.Cfg.ScriptLogFilename + endquote );
      sw.WriteLine( "\t\t<ASMFilename Parameter=\"" + dCtrlr.Cfg.ASMFilename + endquote );
      sw.WriteLine( "\t\t<MacroGrpFilename Parameter=\"" + dCtrlr.Cfg.MacroGroupFilename + endquote );

      sw.WriteLine( "\t</Section>" );
    }//WriteDeviceInfo()

    //! ConvertPagesToDevCfg() method converts the current page cfgs to a full device cfg.
    /*!
     \return Returns 0 or some error code.
     */
    public int
      ConvertPagesToDevCfg()
    {
      // Writes the whole configuration, device settings plus every page, into one device cfg named
      // by Cfg.DeviceCfgFilename; a null or empty name returns -1 before anything is created. Any
      // existing file is replaced, and 0 is returned once it is written.
      int       rv         = 0;
      int       last_slh   = 0;
      string    sLine      = null;
      string    endquote   = "\"/>";
      FileInfo  finfo;
      StreamWriter     sw;
      if (dCtrlr.Cfg.DeviceCfgFilename == null || dCtrlr.Cfg.DeviceCfgFilename == "" )
      {
        return -1;
      }
      finfo = new FileInfo( dCtrlr.Cfg.DeviceCfgFilename );
      sw    = finfo.CreateText();

      sw.WriteLine( "<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
      last_slh = dCtrlr.Cfg.DeviceCfgFilename.LastIndexOf( "\\" );
      sLine    = dCtrlr.Cfg.DeviceCfgFilename.Substring( last_slh + 1, dCtrlr.Cfg.DeviceCfgFilename.Length - last_slh - 1 );
      sLine    = "<!-- " + sLine + " -->";

      WriteDeviceInfo( sw, sLine );

      // Sections follow a fixed order, GLOBAL, ADCBASE, ADCSELCH, AUXSELCH, ENG, ENGADCSELCH,
      // ENGAUXSELCH, and each is written only when its collection has pages or channels. Each page
      // goes through SavePageToDevCfg, which writes no Section tags of its own.
      if ( dCtrlr.Cfg.Global.Pages.Count > 0 )
      {
        sw.WriteLine( "\t<Section Type=\"GLOBAL\">" );
        for ( int i = 0; i < dCtrlr.Cfg.Global.Pages.Count; i++ )
        {
          SavePageToDevCfg( dCtrlr.Cfg.Global.Pages[i], sw, "GLOBAL" );
        }
        sw.WriteLine( "\t</Section>" );
      }

      if ( dCtrlr.Cfg.ADCBase.Pages.Count > 0 )
      {
        sw.WriteLine( "\t<Section Type=\"ADCBASE\">" );
        for ( int i = 0; i < dCtrlr.Cfg.ADCBase.Pages.Count; i++ )
        {
          SavePageToDevCfg( dCtrlr.Cfg.ADCBase.Pages[i], sw, "ADCBASE" );
        }
        sw.WriteLine( "\t</Section>" );
      }

      // Channel sections write a Channel element before that channel's pages; ReadDevCfg adds a
      // channel for each Channel element and then finds it through each page's ChanParentName.
      if ( dCtrlr.Cfg.ADC.Channels.Count > 0 )
      {
        sw.WriteLine( "\t<Section Type=\"ADCSELCH\">" );
        for ( int c = 0; c < dCtrlr.Cfg.ADC.Channels.Count; c++ )
        {
          sw.WriteLine( "" );
          sw.WriteLine( "\t\t<!-- ******** channel for ADCSELCH Section ******* -->" );
          sw.WriteLine( "\t\t<Channel Name=\"" + dCtrlr.Cfg.ADC.Channels[c].Name + endquote );          
          for ( int i = 0; i < dCtrlr.Cfg.ADC.Channels[c].Pages.Count; i++ )
          {
            SavePageToDevCfg( dCtrlr.Cfg.ADC.Channels[c].Pages[i], sw, "ADCSELCH" );
          }
        }
        sw.WriteLine( "\t</Section>" );
      }

      if ( dCtrlr.Cfg.AUX.Channels.Count > 0 )
      {
        sw.WriteLine( "\t<Section Type=\"AUXSELCH\">" );
        for ( int c = 0; c < dCtrlr.Cfg.AUX.Channels.Count; c++ )
        {
          sw.WriteLine( "" );
          sw.WriteLine( "\t\t<!-- ******** channel for AUXSELCH Section ******* -->" );
          sw.WriteLine( "\t\t<Channel Name=\"" + dCtrlr.Cfg.AUX.Channels[c].Name + endquote );          
          for ( int i = 0; i < dCtrlr.Cfg.AUX.Channels[c].Pages.Count; i++ )
          {
            SavePageToDevCfg( dCtrlr.Cfg.AUX.Channels[c].Pages[i], sw, "AUXSELCH" );
          }
        }
        sw.WriteLine( "\t</Section>" );
      }

      if ( dCtrlr.Cfg.Eng.Pages.Count > 0 )
      {
        sw.WriteLine( "\t<Section Type=\"ENG\">" );
        for ( int i = 0; i < dCtrlr.Cfg.Eng.Pages.Count; i++ )
        {
          SavePageToDevCfg( dCtrlr.Cfg.Eng.Pages[i], sw, "ENG" );
        }
        sw.WriteLine( "\t</Section>" );
      }

      if ( dCtrlr.Cfg.EngADC.Channels.Count > 0 )
      {
        sw.WriteLine( "\t<Section Type=\"ENGADCSELCH\">" );
        for ( int c = 0; c < dCtrlr.Cfg.EngADC.Channels.Count; c++ )
        {
          sw.WriteLine( "" );
          sw.WriteLine( "\t\t<!-- ******** channel for ENGADCSELCH Section ******* -->" );
          sw.WriteLine( "\t\t<Channel Name=\"" + dCtrlr.Cfg.EngADC.Channels[c].Name + endquote );
          for ( int i = 0; i < dCtrlr.Cfg.EngADC.Channels[c].Pages.Count; i++ )
          {
            SavePageToDevCfg( dCtrlr.Cfg.EngADC.Channels[c].Pages[i], sw, "ENGADCSELCH" );
          }
        }
        sw.WriteLine( "\t</Section>" );
      }

      if ( dCtrlr.Cfg.EngAUX.Channels.Count > 0 )
      {
        sw.WriteLine( "\t<Section Type=\"ENGAUXSELCH\">" );
        for ( int c = 0; c < dCtrlr.Cfg.EngAUX.Channels.Count; c++ )
        {
          sw.WriteLine( "" );
          sw.WriteLine( "\t\t<!-- ******** channel for ENGAUXSELCH Section ******* -->" );
          sw.WriteLine( "\t\t<Channel Name=\"" + dCtrlr.Cfg.EngAUX.Channels[c].Name + endquote );
          for ( int i = 0; i < dCtrlr.Cfg.EngAUX.Channels[c].Pages.Count; i++ )
          {
            SavePageToDevCfg( dCtrlr.Cfg.EngAUX.Channels[c].Pages[i], sw, "ENGAUXSELCH" );
          }
        }
        sw.WriteLine( "\t</Section>" );
      }

      sw.WriteLine( "</SPICfg>" );
      sw.Close();

      return rv;

    }//ConvertPagesToDevCfg()
    
    //! CreateDevCalFile() creates a device cal.
    /*!
     \return Returns 0 or some error code
    */
    public int
      CreateDevCalFile()
    {
      // Replaces the file named by Cfg.DeviceCalFilename with the lines ConvertAllRegsToCal
      // produces for all registers, one WriteLine per CalArray entry. The result is 0 whenever no
      // exception occurs.
      int      rv       = 0;
      FileInfo finfo    = new FileInfo( dCtrlr.Cfg.DeviceCalFilename );
      StreamWriter sw   = finfo.CreateText();

      cCal mycal        = dCtrlr.Owner.Control.ConvertAllRegsToCal( "VisualCfgEd", true );
      foreach (string sline in mycal.CalArray)
      {
        sw.WriteLine( sline );
      }
      sw.Close();

      return rv;
    }

    //! ReadINIFile() method reads the contents of the visual cfg ed ini file.
    /*!
     \param filename Holds a string containing the device info filename to read.
     \return Returns true or false. It will throw an exception if the XML file is bad.
     */
    public bool
      ReadINIFile
        ( string filename )
    {
      // Returns false only when the file is missing, after showing the exception text; other open
      // or parse errors are not caught and reach the caller. Only PageCfgPath inside the INI DATA
      // section is read, using the same node-by-node loop as ReadDeviceInfo.
      bool            rv           = false;
      string          section_type = "";
      string          node_name    = "";
      XmlReader       reader       = null;
      List<cXMLAttr>  attr_list    = new List<cXMLAttr>();
      XmlReaderSettings XMLsettings;
      // Import the cfg files
      XMLsettings   = new XmlReaderSettings();
      XMLsettings.ConformanceLevel = ConformanceLevel.Fragment;
      XMLsettings.IgnoreWhitespace = true;
      XMLsettings.IgnoreComments   = true;

      try
      {
        reader      = XmlReader.Create( filename, XMLsettings );
        rv          = true;
      }
      catch ( FileNotFoundException ex1 )
      {
        rv          = false;
        MessageBox.Show( ex1.Message );
      }

      if ( rv )
      { 
        reader.MoveToContent();
        while ( reader.Read() )
        {
          if ( reader.NodeType != XmlNodeType.EndElement )
          {
            if ( reader.NodeType == XmlNodeType.Element )
            {
              attr_list.Clear();
              node_name = reader.Name;
              while ( reader.MoveToNextAttribute() )
              {
                cXMLAttr xmlattr = new cXMLAttr();
                xmlattr.Name     = reader.Name;
                xmlattr.Value    = reader.Value;
                attr_list.Add( xmlattr );
              }
            }//if ( reader.NodeType == XmlNodeType.Element )

            if ( node_name == "Section" )
            {
              section_type = attr_list[ 0 ].Value;
            }

            // attr_list[0] is the Parameter attribute SaveINIFile writes on the PageCfgPath
            // element.
            if ( section_type == "INI DATA" && node_name == "PageCfgPath" )
            {
              dCtrlr.Cfg.PageCfgPath = attr_list[ 0 ].Value;
            }
          }
        }
        reader.Close();
      }
      if (rv == true)
      {
        return true;
      }
      else
      {
        return false;
      }

    }//ReadINIFile()

    //! SaveINIFile() method saves current ini to a ini file.
    /*!
     \param filename Holds the filename of the ini.
    */
    public void
      SaveINIFile
        ( string filename )
    {
      // Writes the fixed INI layout ReadINIFile parses: an <SPIVisualCfgEd> root with one INI DATA
      // section holding PageCfgPath. Any existing file is replaced, and failures from CreateText
      // reach the caller.
      string          sLine;
      string          endquote = "\"/>";

      FileInfo        finfo;
      StreamWriter     sw;

      finfo = new FileInfo( filename );
      sw    = finfo.CreateText();

      sw.WriteLine( "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" );

      sLine = "<!-- VisualCfgEd.ini -->";

      sw.WriteLine( sLine );
      sw.WriteLine( "<SPIVisualCfgEd>" );
      sw.WriteLine( "\t<Section Type=\"INI DATA\">" );
      sw.WriteLine( "\t\t<PageCfgPath Parameter=\"" + dCtrlr.Cfg.PageCfgPath + endquote );
      sw.WriteLine( "\t</Section>" );
      sw.WriteLine( "</SPIVisualCfgEd>" );
      sw.Close();

    }//SaveINIFile
    
    //! SavePageToDevCfg() method saves a page to a device cfg..
    /*!
     \param page       Holds a cPage object to save.
     \param sw         Holds a StreamWriter object to write to the file with.
     \param sect_hdr   Holds a string containing the section header.
     */
    private void
      SavePageToDevCfg
        ( cPage page, StreamWriter sw, string sect_hdr )
    {
      // Writes one page's Page, Pnl, Grp, Ctrl and extension lines into an open device cfg stream,
      // inside the Section and Channel elements the caller has already written. Compared with
      // SavePageCfg it writes the stored CalFilename and adds OldName and Completed to Page, Pnl
      // and Grp.
      string endquote   = "\"/>";
      string mstr       = "";
      string chan_name  = "";

      // chan_name fills ChanParentName only for channel sections with a named parent; ReadDevCfg
      // uses that attribute to find the page's channel.
      if ( page.Parent.Name != "" && page.Parent.Name != null && 
        sect_hdr != "GLOBAL" && sect_hdr != "ADCBASE" && sect_hdr != "ENG")
      {
        chan_name = page.Parent.Name;
      }


      sw.WriteLine( "" );
      sw.WriteLine( "\t\t<!-- *********** page for " + sect_hdr + " Section ******* -->" );
      // Thirteen Page attributes: SavePageCfg's eleven plus OldName and Completed.
      // CreatePageFromDevCfg therefore takes its full branch (more than 10 attributes) and reads
      // OldName and Completed (more than 12).
      sw.WriteLine( "\t\t<Page Name=\"" + page.Name + "\" Text=\"" + page.Text + "\" ChanParentName=\"" + chan_name + "\" BkgColorR=\""+ 
                     page.BkgColorR + "\" BkgColorG=\"" + page.BkgColorG + "\" BkgColorB=\"" + page.BkgColorB + "\" CalFile=\"" + page.CalFilename + "\" PageNumber=\""+
                     page.PageNumber + "\" PageUsage=\"" + page.PageUsage + "\" GlobalUsage=\"" + page.GlobalUsage.ToString() + "\" LocalUsageTypeIsADC=\""+
                     page.LocalUsageTypeIsADC.ToString() + "\" OldName=\"" + page.OldName + "\" Completed=\"" + page.Completed.ToString() + endquote );

      for ( int p = 0; p < page.Panels.Count; p++ )
      {
        sw.WriteLine( "" );
        sw.WriteLine( "\t\t<!-- *********** panel for " + page.Name + " ************** -->" );
        // Eleven panel attributes, so CreatePanel's count test (more than 10) reads OldName and
        // Completed.
        sw.WriteLine( "\t\t<Pnl Name=\"" + page.Panels[p].Name + "\" PageOwnerName=\"" + page.Panels[p].OwnerName + "\" Left=\""+
                  page.Panels[p].Thepanel.Left  + "\" Top=\"" + page.Panels[p].Thepanel.Top + "\" Width=\"" + page.Panels[p].Thepanel.Width + "\" Height=\"" +
                  page.Panels[p].Thepanel.Height + "\" BkgColorR=\"" + page.Panels[p].BkgColorR + "\" BkgColorG=\"" + page.Panels[p].BkgColorG + "\" BkgColorB=\"" +
                  page.Panels[p].BkgColorB + "\" OldName=\"" + page.Panels[p].OldName + "\" Completed=\"" + page.Panels[p].Completed.ToString() + endquote );

        for ( int g = 0; g < page.Panels[p].Groups.Count; g++ )
        {
          sw.WriteLine( "" );
          sw.WriteLine( "\t\t<!-- *********** group for " + page.Panels[p].Name + " ************** -->" );
          // Twelve group attributes, so CreateGroup's count test (more than 11) reads OldName and
          // Completed.
          sw.WriteLine( "\t\t<Grp Name=\"" + page.Panels[p].Groups[g].Name + "\" PanelOwnerName=\"" + page.Panels[p].Groups[g].OwnerName + "\" Text=\"" + page.Panels[p].Groups[g].Text + 
                        "\" Left=\"" + page.Panels[p].Groups[g].Thegroup.Left + "\" Top=\"" + page.Panels[p].Groups[g].Thegroup.Top + "\" Width=\"" + page.Panels[p].Groups[g].Thegroup.Width + 
                        "\" Height=\"" + page.Panels[p].Groups[g].Thegroup.Height + "\" BkgColorR=\"" + page.Panels[p].Groups[g].BkgColorR + "\" BkgColorG=\"" + page.Panels[p].Groups[g].BkgColorG +
                        "\" BkgColorB=\"" + page.Panels[p].Groups[g].BkgColorB + "\" OldName=\"" + page.Panels[p].Groups[g].OldName + "\" Completed=\"" + page.Panels[p].Groups[g].Completed.ToString() + endquote );
          sw.WriteLine( "" );
          sw.WriteLine( "\t\t<!-- *********** ctrls for " + page.Panels[p].Groups[g].Name + " ************** -->" );
          for ( int c = 0; c < page.Panels[p].Groups[g].Ctrls.Count; c++ )
          {
            mstr = "";
            // Same FxName list as in SavePageCfg, with the trailing quote and space removed so the
            // following text supplies the closing quote.
            for ( int fx = 0; fx < page.Panels[p].Groups[g].Ctrls[c].FxNames.Count; fx++ )
            {
              mstr = mstr + "FxName" + fx + "=\"" + page.Panels[p].Groups[g].Ctrls[c].FxNames[fx] + "\" ";
            }
            if ( mstr.Substring( mstr.Length - 2, 2 ) == "\" " )
            {
              mstr = mstr.Remove( mstr.Length - 2, 2 );
            }

            sw.WriteLine( "\t\t<Ctrl Name=\"" + page.Panels[p].Groups[g].Ctrls[c].Name + "\" PageOwnerName=\"" + page.Panels[p].Groups[g].Ctrls[c].PageOwner + "\" PanelOwnerName=\"" +
              page.Panels[p].Groups[g].Ctrls[c].PnlOwner + "\" GroupboxOwnerName=\"" + page.Panels[p].Groups[g].Ctrls[c].GrpOwner + "\" SelType=\"" + page.Panels[p].Groups[g].Ctrls[c].ChSel +
              "\" FxQty=\"" + page.Panels[p].Groups[g].Ctrls[c].FxNames.Count + "\" " + mstr + "\" Text=\"" +  FilterStringForXML( page.Panels[p].Groups[g].Ctrls[c].Text ) + "\" CtrlType=\"" + page.Panels[p].Groups[g].Ctrls[c].Type +
              "\" CtrlUsage=\"" + page.Panels[p].Groups[g].Ctrls[c].Usage + "\" ReadWrite=\"" + page.Panels[p].Groups[g].Ctrls[c].ReadWrite + "\" Left=\"" + page.Panels[p].Groups[g].Ctrls[c].Thectrl.Left +
              "\" Top=\"" + page.Panels[p].Groups[g].Ctrls[c].Thectrl.Top + "\" Width=\"" + page.Panels[p].Groups[g].Ctrls[c].Thectrl.Width + "\" Height=\"" + page.Panels[p].Groups[g].Ctrls[c].Thectrl.Height +
              "\" BkgColorR=\"" + page.Panels[p].Groups[g].Ctrls[c].BkgColorR + "\" BkgColorG=\"" + page.Panels[p].Groups[g].Ctrls[c].BkgColorG + "\" BkgColorB=\"" + page.Panels[p].Groups[g].Ctrls[c].BkgColorB +
              "\" RegAddr=\"" + page.Panels[p].Groups[g].Ctrls[c].Regaddr.ToString("X") + "\" RegQty=\"" + page.Panels[p].Groups[g].Ctrls[c].Regcnt + "\" LSBBit=\"" + page.Panels[p].Groups[g].Ctrls[c].LSB +
              "\" MSBBit=\"" + page.Panels[p].Groups[g].Ctrls[c].MSB + "\" Weight=\"" + page.Panels[p].Groups[g].Ctrls[c].Weight + "\" LatchEn=\"" + page.Panels[p].Groups[g].Ctrls[c].Latchable.ToString() + 
              "\" BoldText=\"" + page.Panels[p].Groups[g].Ctrls[c].Bold.ToString() + "\" MultilineText=\"" + page.Panels[p].Groups[g].Ctrls[c].Multiline.ToString() +  "\" Scrollbars=\"" +
              page.Panels[p].Groups[g].Ctrls[c].Scrollbars + "\" CmbbxDropStyle=\"" + page.Panels[p].Groups[g].Ctrls[c].ComboStyle + "\" OldName=\"" + page.Panels[p].Groups[g].Ctrls[c].OldName + "\" Completed=\"" +
              page.Panels[p].Groups[g].Ctrls[c].Completed.ToString() + endquote );

            WriteCtrlExtKeyVals( page.Panels[p].Groups[g].Ctrls[c], sw );
          }
        }

        sw.WriteLine( "" );
        sw.WriteLine( "\t\t<!-- *********** ctrls for " + page.Panels[p].Name + " ************** -->" );
        for ( int c = 0; c < page.Panels[p].Ctrls.Count; c++ )
        {
          mstr = "";
          for ( int fx = 0; fx < page.Panels[p].Ctrls[c].FxNames.Count; fx++ )
          {
            mstr = mstr + "FxName" + fx + "=\"" + page.Panels[p].Ctrls[c].FxNames[fx] + "\" ";
          }
          if ( mstr.Substring( mstr.Length - 2, 2 ) == "\" " )
          {
            mstr = mstr.Remove( mstr.Length - 2, 2 );
          }

          sw.WriteLine( "\t\t<Ctrl Name=\"" + page.Panels[p].Ctrls[c].Name + "\" PageOwnerName=\"" + page.Panels[p].Ctrls[c].PageOwner + "\" PanelOwnerName=\"" + page.Panels[p].Ctrls[c].PnlOwner +
            "\" GroupboxOwnerName=\"" + page.Panels[p].Ctrls[c].GrpOwner + "\" SelType=\"" + page.Panels[p].Ctrls[c].ChSel + "\" FxQty=\"" + page.Panels[p].Ctrls[c].FxNames.Count + "\" " + mstr + "\" Text=\"" + 
            FilterStringForXML(page.Panels[p].Ctrls[c].Text) + "\" CtrlType=\"" + page.Panels[p].Ctrls[c].Type + "\" CtrlUsage=\"" + page.Panels[p].Ctrls[c].Usage + "\" ReadWrite=\"" + page.Panels[p].Ctrls[c].ReadWrite +
             "\" Left=\"" + page.Panels[p].Ctrls[c].Thectrl.Left + "\" Top=\"" + page.Panels[p].Ctrls[c].Thectrl.Top + "\" Width=\"" + page.Panels[p].Ctrls[c].Thectrl.Width + "\" Height=\"" +
             page.Panels[p].Ctrls[c].Thectrl.Height + "\" BkgColorR=\"" + page.Panels[p].Ctrls[c].BkgColorR + "\" BkgColorG=\"" + page.Panels[p].Ctrls[c].BkgColorG + "\" BkgColorB=\"" +
             page.Panels[p].Ctrls[c].BkgColorB + "\" RegAddr=\"" + page.Panels[p].Ctrls[c].Regaddr.ToString("X") + "\" RegQty=\"" + page.Panels[p].Ctrls[c].Regcnt + "\" LSBBit=\"" +
             page.Panels[p].Ctrls[c].LSB + "\" MSBBit=\"" + page.Panels[p].Ctrls[c].MSB + "\" Weight=\"" + page.Panels[p].Ctrls[c].Weight + "\" LatchEn=\"" + page.Panels[p].Ctrls[c].Latchable.ToString() + 
             "\" BoldText=\"" + page.Panels[p].Ctrls[c].Bold.ToString() + "\" MultilineText=\"" + page.Panels[p].Ctrls[c].Multiline.ToString() + "\" Scrollbars=\"" + page.Panels[p].Ctrls[c].Scrollbars +
             "\" CmbbxDropStyle=\"" + page.Panels[p].Ctrls[c].ComboStyle + "\" OldName=\"" + page.Panels[p].Ctrls[c].OldName + "\" Completed=\"" + page.Panels[p].Ctrls[c].Completed.ToString() +
             endquote );

          WriteCtrlExtKeyVals( page.Panels[p].Ctrls[c], sw );
        }
      }
    }//SavePageToDevCfg()


    //! CheckPageCfg() method Checks a page cfg to see if it is loaded.
    /*!
     \return Returns true or false.
     */
     public bool
      CheckPageCfg
        ( string filename )
    {
      // Scans a page cfg before it is loaded and returns false if any Page element's name is one
      // FindPage already finds. It keeps scanning after a clash, showing one message per
      // duplicate. Errors from XmlReader are not caught.
      string    node_name = "";
      bool      rv        = true;
      List<cXMLAttr> attr_list = new List<cXMLAttr>();
      XmlReaderSettings XMLsettings;

      // Import the cfg files
      XMLsettings   = new XmlReaderSettings();
      XMLsettings.ConformanceLevel = ConformanceLevel.Fragment;
      XMLsettings.IgnoreWhitespace = true;
      XMLsettings.IgnoreComments   = true;
      XmlReader reader = XmlReader.Create( filename, XMLsettings );

      reader.MoveToContent();
      while ( reader.Read() )
      {
        if ( reader.NodeType != XmlNodeType.EndElement )
        {
          if ( reader.NodeType == XmlNodeType.Element )
          {
            attr_list.Clear();
            node_name = reader.Name;

            while ( reader.MoveToNextAttribute() )
            {
              cXMLAttr xmlattr = new cXMLAttr();
              xmlattr.Name     = reader.Name;
              xmlattr.Value    = reader.Value;
              attr_list.Add( xmlattr );
            }
          }// if ( reader.NodeType == XmlNodeType.Element )

          if ( node_name == "Page" )
          {
            if ( dCtrlr.Control.FindPage( attr_list[ 0 ].Value ) != null )
            {
              MessageBox.Show( "The page name " + attr_list[ 0 ].Value + " is already in use.", "Files.CheckPageCfg() Error" );
              rv = false; // more than one page with the same name
            }
          }
        }
      }
      reader.Close();

      return rv;
    } //CheckPageCfg()

    #endregion
    //! ReadPageCfg() method reads the contents of a page cfg file.
    /*!
     \param filename Holds a string containing the page cfg filename to read.
     \return Returns 0 or some error code.
     */
    public int
      ReadPageCfg
        ( string filename )
    {
      // Loads a page cfg written by SavePageCfg into the live configuration, creating each object
      // through MW as its element is met. Returns -1 after a message if the file is missing;
      // otherwise rv stays 0, including when a DirectoryNotFoundException is caught and shown.
      int            rv           = 0;
      string         section_type = "";
      string         node_name    = "";
      List<cXMLAttr> attr_list    = new List<cXMLAttr>();
      Indexes        indexes;
      cChannel       chan;
      cCtrl          ctrl;
      string         destpage     = "";
      string         destgrp;
      string         destpnl;

      // -1 in a field means "not found"; the channel-section handlers test these fields before
      // indexing Channels.
      indexes.channel = -1;
      indexes.page    = -1;
      indexes.panel   = -1;
      indexes.group   = -1;
      indexes.ctrl    = -1;

      dCtrlr.Cfg.PageAddedFromCfg = true; // prevents tree select page event from clearing cal
      dCtrlr.Cfg.CtrlFromFile     = true; // prevents createctrl and update panel minw and minh to be set many times
      for ( int ind = 0; ind < 7; ind++ )
      {
        dReadInPageCount[ind] = 0;
      }

      // Import the cfg files
      XmlReaderSettings XMLsettings = new XmlReaderSettings();
      XMLsettings.ConformanceLevel = ConformanceLevel.Fragment;
      XMLsettings.IgnoreWhitespace = true;
      XMLsettings.IgnoreComments   = true;

      FileInfo finfo = new FileInfo( filename );
      if ( !finfo.Exists )
      {
        MessageBox.Show( "File does not exist", "Files.ReadPageCfg() error" );
        return -1;
      }

      try
      {
        XmlReader reader = XmlReader.Create( filename, XMLsettings );

        reader.MoveToContent();
        while ( reader.Read() )
        {
          if ( reader.NodeType != XmlNodeType.EndElement )
          {
            if ( reader.NodeType == XmlNodeType.Element )
            {
              attr_list.Clear();
              node_name = reader.Name;
              while ( reader.MoveToNextAttribute() )
              {
                cXMLAttr xmlattr = new cXMLAttr();
                xmlattr.Name     = reader.Name;
                xmlattr.Value    = reader.Value;
                attr_list.Add( xmlattr );
              }
            }//if ( reader.NodeType == XmlNodeType.Element )

            if ( node_name == "Section" )
            {
              section_type = attr_list[ 0 ].Value;
            }

            // GLOBAL, ADCBASE and ENG each have one fixed channel object, so every element in them
            // goes to that channel without a lookup.
            if ( section_type == "GLOBAL" )
            {
              chan = dCtrlr.Cfg.Global;
              if ( node_name == "Page" )
              {
                CreatePage( attr_list, chan );
              }
              if ( node_name == "Pnl" )
              {
                CreatePanel( attr_list, chan );
              }
              if ( node_name == "Grp" )
              {
                CreateGroup( attr_list, chan );
              }
              if ( node_name == "Ctrl" )
              {
                CreateCtrl( attr_list, chan );
              }
              if ( node_name == "CtrlExtKey" )
              {
                // Extension lines carry the owning ctrl's name as their first attribute; the ctrl
                // is found by that name and handed, with "key" or "val" and all the attributes, to
                // AmendCtrl on the owner's Files object. This relies on the Ctrl element having
                // been created earlier in the file.
                ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
                dCtrlr.Owner.Files.AmendCtrl( ctrl, "key", attr_list );
              }
              if ( node_name == "CtrlExtVal" )
              {
                ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
                dCtrlr.Owner.Files.AmendCtrl( ctrl, "val", attr_list );
              }
            }

            if ( section_type == "ADCBASE" )
            {
              chan = dCtrlr.Cfg.ADCBase;
              if ( node_name == "Page" )
              {
                CreatePage( attr_list, chan );
              }
              if ( node_name == "Pnl" )
              {
                CreatePanel( attr_list, chan );
              }
              if ( node_name == "Grp" )
              {
                CreateGroup( attr_list, chan );
              }
              if ( node_name == "Ctrl" )
              {
                CreateCtrl( attr_list, chan );
              }
              if ( node_name == "CtrlExtKey" )
              {
                ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
                dCtrlr.Owner.Files.AmendCtrl( ctrl, "key", attr_list );
              }
              if ( node_name == "CtrlExtVal" )
              {
                ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
                dCtrlr.Owner.Files.AmendCtrl( ctrl, "val", attr_list );
              }
            }

            if ( section_type == "ADCSELCH" )
            {
              // A Channel element creates its channel only when no channel of that name exists
              // yet, so a channel already present is reused.
              if ( node_name == "Channel" )
              {
                indexes = dCtrlr.Cfg.ADC.ConvertChannelName2Index( attr_list[ 0 ].Value );
                if ( indexes.channel == -1 )
                {
                  dCtrlr.Cfg.ADC.Channels.Add( new cChannel( attr_list[ 0 ].Value ) );
                }
              }
              if ( node_name == "Page" )
              {
                // The channel is found from the page's ChanParentName (index 2 in SavePageCfg's
                // layout). There is no -1 test here, so the Channel element must precede the Page
                // element.
                indexes = dCtrlr.Cfg.ADC.ConvertChannelName2Index( attr_list[ 2 ].Value );
                CreatePage( attr_list, dCtrlr.Cfg.ADC.Channels[ indexes.channel ] );
              }
              if ( node_name == "Pnl" )
              {
                // A panel is created only when its owner page (attribute 1) is found in some
                // channel; otherwise the element is skipped. Groups below likewise need their
                // owner panel.
                indexes = dCtrlr.Cfg.ADC.ConvertPageName2Index( attr_list[1].Value );
                if ( indexes.channel != -1 && indexes.page !=-1)
                {
                  CreatePanel( attr_list, dCtrlr.Cfg.ADC.Channels[ indexes.channel ] );
                }
              }
              if ( node_name == "Grp" )
              {
                indexes = dCtrlr.Cfg.ADC.ConvertPanelName2Index( attr_list[1].Value );
                if ( indexes.channel != -1 && indexes.page != -1 && indexes.panel !=-1)
                {
                  CreateGroup( attr_list, dCtrlr.Cfg.ADC.Channels[ indexes.channel ] );
                }
              }
              if ( node_name == "Ctrl" )
              {
                // Attributes 1 to 3 are the page, panel and groupbox owner names, held in
                // destpage, destgrp and destpnl. Which lookup runs depends on which owners are
                // empty: page and groupbox empty means a panel owner, page and panel empty a
                // groupbox owner, panel and groupbox empty a page owner. If none of those cases
                // holds, indexes keeps the previous lookup's result.
                destpage = attr_list[ 1 ].Value;
                destpnl  = attr_list[ 3 ].Value;
                destgrp  = attr_list[ 2 ].Value;
                if ( destpnl == "" && destpage == "" )
                {
                  indexes = dCtrlr.Cfg.ADC.ConvertPanelName2Index( destgrp );
                }
                else
                  if ( destgrp == "" && destpage == "" )
                  {
                    indexes = dCtrlr.Cfg.ADC.ConvertGrpName2Index( destpnl );
                  }
                  else
                    if ( destgrp == "" && destpnl == "" )
                    {
                      indexes = dCtrlr.Cfg.ADC.ConvertPageName2Index( destpage );
                    }
                // The ctrl is created only when a channel was found; CreateCtrl copies the owner
                // names into Cfg for the creation call.
                if ( indexes.channel != -1 )
                {
                  chan = dCtrlr.Cfg.ADC.Channels[ indexes.channel ];
                  CreateCtrl( attr_list, chan );
                }
              }
              if ( node_name == "CtrlExtKey" )
              {
                ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
                dCtrlr.Owner.Files.AmendCtrl( ctrl, "key", attr_list );
              }
              if ( node_name == "CtrlExtVal" )
              {
                ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
                dCtrlr.Owner.Files.AmendCtrl( ctrl, "val", attr_list );
              }
            }

            if ( section_type == "AUXSELCH" )
            {
              // AUX selection channels get the same Channel, Page, Pnl, Grp, Ctrl and extension
              // handling as the ADC section, against Cfg.AUX.
              if ( node_name == "Channel" )
              {
                indexes = dCtrlr.Cfg.AUX.ConvertChannelName2Index( attr_list[0].Value );
                if ( indexes.channel == -1 ) 
                {
                  dCtrlr.Cfg.AUX.Channels.Add( new cChannel( attr_list[0].Value ) );
                }
              }
              if ( node_name == "Page" )
              {
                indexes = dCtrlr.Cfg.AUX.ConvertChannelName2Index( attr_list[2].Value );
                CreatePage( attr_list, dCtrlr.Cfg.AUX.Channels[ indexes.channel ] );
              }
              if ( node_name == "Pnl" )
              {
                indexes = dCtrlr.Cfg.AUX.ConvertPageName2Index( attr_list[1].Value );
                if ( indexes.channel != -1 && indexes.page !=-1)
                {
                  CreatePanel( attr_list, dCtrlr.Cfg.AUX.Channels[ indexes.channel ] );
                }
              }
              if ( node_name == "Grp" )
              {
                indexes = dCtrlr.Cfg.AUX.ConvertPanelName2Index( attr_list[1].Value );
                if ( indexes.channel != -1 && indexes.page != -1 && indexes.panel !=-1)
                {
                  CreateGroup( attr_list, dCtrlr.Cfg.AUX.Channels[ indexes.channel ] );
                }
              }
              if ( node_name == "Ctrl" )
              {
                destpnl  = attr_list[ 3 ].Value;
                destgrp  = attr_list[ 2 ].Value;
                if ( destpnl == "" && destpage == "" )
                {
                  indexes = dCtrlr.Cfg.AUX.ConvertPanelName2Index( destgrp );
                }
                else
                  if ( destgrp == "" && destpage == "" )
                  {
                    indexes = dCtrlr.Cfg.AUX.ConvertGrpName2Index( destpnl );
                  }
                  else
                    if ( destgrp == "" && destpnl == "" )
                    {
                      indexes = dCtrlr.Cfg.AUX.ConvertPageName2Index( destpage );
                    }
                if ( indexes.channel != -1 )
                {
                  chan = dCtrlr.Cfg.AUX.Channels[ indexes.channel ];
                  CreateCtrl( attr_list, chan );
                }
              }
              if ( node_name == "CtrlExtKey" )
              {
                ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
                dCtrlr.Owner.Files.AmendCtrl( ctrl, "key", attr_list );
              }
              if ( node_name == "CtrlExtVal" )
              {
                ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
                dCtrlr.Owner.Files.AmendCtrl( ctrl, "val", attr_list );
              }
            }

            if ( section_type == "ENG" )
            {
              chan = dCtrlr.Cfg.Eng;
              if ( node_name == "Page" )
              {
                CreatePage( attr_list, chan );
              }
              if ( node_name == "Pnl" )
              {
                CreatePanel( attr_list, chan );
              }
              if ( node_name == "Grp" )
              {
                CreateGroup( attr_list, chan );
              }
              if ( node_name == "Ctrl" )
              {
                CreateCtrl( attr_list, chan );
              }
              if ( node_name == "CtrlExtKey" )
              {
                ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
                dCtrlr.Owner.Files.AmendCtrl( ctrl, "key", attr_list );
              }
              if ( node_name == "CtrlExtVal" )
              {
                ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
                dCtrlr.Owner.Files.AmendCtrl( ctrl, "val", attr_list );
              }
            }

            // Same handling again, against Cfg.EngADC.
            if ( section_type == "ENGADCSELCH" )
            {
              if ( node_name == "Channel" )
              {
                indexes = dCtrlr.Cfg.EngADC.ConvertChannelName2Index( attr_list[ 0 ].Value );
                if ( indexes.channel == -1 )
                {
                  dCtrlr.Cfg.EngADC.Channels.Add( new cChannel( attr_list[ 0 ].Value ) );
                }
              }
              if ( node_name == "Page" )
              {
                indexes = dCtrlr.Cfg.EngADC.ConvertChannelName2Index( attr_list[ 2 ].Value );
                CreatePage( attr_list, dCtrlr.Cfg.EngADC.Channels[ indexes.channel ] );
              }
              if ( node_name == "Pnl" )
              {
                indexes = dCtrlr.Cfg.EngADC.ConvertPageName2Index( attr_list[1].Value );
                if ( indexes.channel != -1 && indexes.page !=-1)
                {
                  CreatePanel( attr_list, dCtrlr.Cfg.EngADC.Channels[ indexes.channel ] );
                }
              }
              if ( node_name == "Grp" )
              {
                indexes = dCtrlr.Cfg.EngADC.ConvertPanelName2Index( attr_list[1].Value );
                if ( indexes.channel != -1 && indexes.page != -1 && indexes.panel !=-1)
                {
                  CreateGroup( attr_list, dCtrlr.Cfg.EngADC.Channels[ indexes.channel ] );
                }
              }
              if ( node_name == "Ctrl" )
              {
                destpage = attr_list[ 1 ].Value;
                destpnl  = attr_list[ 3 ].Value;
                destgrp  = attr_list[ 2 ].Value;
                if ( destpnl == "" && destpage == "" )
                {
                  indexes = dCtrlr.Cfg.EngADC.ConvertPanelName2Index( destgrp );
                }
                else
                  if ( destgrp == "" && destpage == "" )
                  {
                    indexes = dCtrlr.Cfg.EngADC.ConvertGrpName2Index( destpnl );
                  }
                  else
                    if ( destgrp == "" && destpnl == "" )
                    {
                      indexes = dCtrlr.Cfg.EngADC.ConvertPageName2Index( destpage );
                    }
                if ( indexes.channel != -1 )
                {
                  chan = dCtrlr.Cfg.EngADC.Channels[ indexes.channel ];
                  CreateCtrl( attr_list, chan );
                }
              }
              if ( node_name == "CtrlExtKey" )
              {
                ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
                dCtrlr.Owner.Files.AmendCtrl( ctrl, "key", attr_list );
              }
              if ( node_name == "CtrlExtVal" )
              {
                ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
                dCtrlr.Owner.Files.AmendCtrl( ctrl, "val", attr_list );
              }

            }

            // Same handling again, against Cfg.EngAUX.
            if ( section_type == "ENGAUXSELCH" )
            {
              if ( node_name == "Channel" )
              {
                indexes = dCtrlr.Cfg.EngAUX.ConvertChannelName2Index( attr_list[0].Value );
                if ( indexes.channel == -1 ) 
                {
                  dCtrlr.Cfg.EngAUX.Channels.Add( new cChannel( attr_list[0].Value ) );
                }
              }
              if ( node_name == "Page" )
              {
                indexes = dCtrlr.Cfg.EngAUX.ConvertChannelName2Index( attr_list[2].Value );
                CreatePage( attr_list, dCtrlr.Cfg.EngAUX.Channels[ indexes.channel ] );
              }
              if ( node_name == "Pnl" )
              {
                indexes = dCtrlr.Cfg.EngAUX.ConvertPageName2Index( attr_list[1].Value );
                if ( indexes.channel != -1 && indexes.page !=-1)
                {
                  CreatePanel( attr_list, dCtrlr.Cfg.EngAUX.Channels[ indexes.channel ] );
                }
              }
              if ( node_name == "Grp" )
              {
                indexes = dCtrlr.Cfg.EngAUX.ConvertPanelName2Index( attr_list[1].Value );
                if ( indexes.channel != -1 && indexes.page != -1 && indexes.panel !=-1)
                {
                  CreateGroup( attr_list, dCtrlr.Cfg.EngAUX.Channels[ indexes.channel ] );
                }
              }
              if ( node_name == "Ctrl" )
              {
                destpnl  = attr_list[ 3 ].Value;
                destgrp  = attr_list[ 2 ].Value;
                if ( destpnl == "" && destpage == "" )
                {
                  indexes = dCtrlr.Cfg.EngAUX.ConvertPanelName2Index( destgrp );
                }
                else
                  if ( destgrp == "" && destpage == "" )
                  {
                    indexes = dCtrlr.Cfg.EngAUX.ConvertGrpName2Index( destpnl );
                  }
                  else
                    if ( destgrp == "" && destpnl == "" )
                    {
                      indexes = dCtrlr.Cfg.EngAUX.ConvertPageName2Index( destpage );
                    }
                if ( indexes.channel != -1 )
                {
                  chan = dCtrlr.Cfg.EngAUX.Channels[ indexes.channel ];
                  CreateCtrl( attr_list, chan );
                }
              }
              if ( node_name == "CtrlExtKey" )
              {
                ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
                dCtrlr.Owner.Files.AmendCtrl( ctrl, "key", attr_list );
              }
              if ( node_name == "CtrlExtVal" )
              {
                ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
                dCtrlr.Owner.Files.AmendCtrl( ctrl, "val", attr_list );
              }
            }
          }
        }
        reader.Close();
      }
      catch (DirectoryNotFoundException ex)
      {
        MessageBox.Show( ex.Message, "VCE.ReadPageCfg() error" );
      }

      dCtrlr.Cfg.PageAddedFromCfg = false; // prevents tree select page event from clearing cal
      dCtrlr.Cfg.CtrlFromFile     = false;
      return rv;

    }//ReadPageCfg()

    //! ExtractFilenameBase method removes the extraneous base filename and all path info and keeps just the partial name and partial revision.
    /*!
     \param complete_filename A complete XML filename with path and cfg or cal extension.
     \return Returns base part of the XML filename.
    */
    public string
      ExtractFilenameBase
        ( string complete_filename )
    {
      // A name without any dot is returned whole and the partial revisions are left untouched.
      string str_ret = complete_filename;
      int    slh_pos = 0;
      int    dot_pos = 0;

      // The base runs from the last slash or backslash (a file dialog under Mono gives
      // ".\Cfgs/DevX001.cfg") to the first dot after it. The three characters before that dot
      // become both partial revisions. For example, "C:\d\DevX001.cfg" gives the base "DevX001"
      // and the revision "001".
      if ( complete_filename.Contains(".") )
      {
        slh_pos = complete_filename.LastIndexOfAny( new char[] { '\\', '/' } );
        dot_pos = complete_filename.IndexOf( ".", slh_pos + 1 );

        str_ret = complete_filename.Substring( slh_pos + 1, dot_pos - slh_pos - 1 );
        dCtrlr.Cfg.Revisions.DevCfgPartialRev = complete_filename.Substring( dot_pos - 3, 3 );
        dCtrlr.Cfg.Revisions.DevCalPartialRev = complete_filename.Substring( dot_pos - 3, 3 );
      }

      return str_ret;

    }//ExtractFilenameBase

    //! ExtractFilename method removes path and keeps filename.cfg or .cal.
    /*!
     \param complete_filename A complete XML filename with path and cfg or cal extension.
     \return Returns plain filename.
     */
    public string
      ExtractFilename
        ( string complete_filename )
    {
      // Only backslashes count as separators here, unlike ExtractFilenameBase:
      // "C:\cfgs\GlobalPage001.cfp" gives "GlobalPage001.cfp", while "./Cfgs/GlobalPage001.cfp" is
      // returned unchanged.
      string str_ret = complete_filename;
      int    slh_pos = 0;

      if ( complete_filename.Contains(@"\") )
      {
        slh_pos = complete_filename.LastIndexOf(@"\");

        str_ret = complete_filename.Substring( slh_pos + 1, complete_filename.Length - slh_pos - 1 );
      }

      return str_ret;

    }//ExtractFilename

    //! ReadDeviceCal() method reads current device cal info to the GUI.
    /*!
     \param filename Holds a string containing the special ctrl filename.
     \return Returns 0 or some error code.
     */
    public int
      ReadDeviceCal
        ( string filename )
    {
      // Reads a device cal the same way ReadPageCal reads a page cal: a null name or missing file
      // returns 1, every line goes into CalArray, Desc and Rev come from their prefixed lines, and
      // the conversion result decides the return value. The only difference is true as
      // ConvertCalToAllRegs's third argument.
      int            rv = 0;
      string         sLine;
      string         sLinetrimmed;
      StreamReader   sr;
      FileInfo       finfo;
      cCal           thecal      = new cCal();

      finfo = null;
      if ( filename == null )
      {
        rv = 1;
        return rv;
      }
      else
      {
        finfo = new FileInfo( filename );
      }
      if ( finfo.Exists )
      {
        sr = finfo.OpenText();
      }
      else
      {
        rv = 1;
        return rv;
      }

      while ( ( sLine = sr.ReadLine() ) != null )
      {
        sLinetrimmed = sLine.Trim();
        if ( sLinetrimmed.Length > 15 && sLinetrimmed.Substring( 0, 16 ) == "<Desc Parameter=" )
        {
          thecal.Desc = sLinetrimmed.Substring( 17, sLinetrimmed.Length - 17 - 3 );
        }
        if ( sLinetrimmed.Length > 14 && sLinetrimmed.Substring( 0, 15 ) == "<Rev Parameter=" )
        {
          thecal.Rev = sLinetrimmed.Substring( 16, sLinetrimmed.Length - 16 - 3 );
        }
        thecal.CalArray.Add( sLine );
      }
      sr.Close();

      if ( dCtrlr.Owner.Control.ConvertCalToAllRegs( "VisualCfgEd", thecal, true ) > 0 )
      {
        rv = 1;
      }

      return rv;

    }//ReadDeviceCal()

    //! ReadDevCfg() method reads the entire dev cfg file and loads all pages.
    /*!
     \param filename Holds a string containing the special ctrl filename.
     \return Returns 0 or some error code.
     */
    public int
      ReadDevCfg
        ( string filename )
    {
      // Loads a whole device cfg produced by ConvertPagesToDevCfg, walking the same sections as
      // ReadPageCfg. Pages go through CreatePageFromDevCfg, which works out cfg and cal file
      // names, and there is no existence check or try, so a missing or malformed file raises an
      // exception. rv is never changed, so the result is 0 when the read completes.
      int            rv           = 0;
      string         section_type = "";
      string         node_name    = "";
      Indexes        indexes;
      List<cXMLAttr> attr_list = new List<cXMLAttr>();
      cChannel       chan;
      cCtrl          ctrl;
      string         destpage     = "";
      string         destgrp;
      string         destpnl;

      indexes.channel = -1;
      indexes.page    = -1;
      indexes.panel   = -1;
      indexes.group   = -1;
      indexes.ctrl    = -1;

      dCtrlr.Cfg.CtrlFromFile = true; // prevents createctrl and update panel minw and minh to be set many times

      XmlReaderSettings XMLsettings;

      // Import the cfg files
      XMLsettings   = new XmlReaderSettings();
      XMLsettings.ConformanceLevel = ConformanceLevel.Fragment;
      XMLsettings.IgnoreWhitespace = true;
      XMLsettings.IgnoreComments   = true;

      XmlReader reader = XmlReader.Create( filename, XMLsettings );
      reader.MoveToContent();

      while ( reader.Read() )
      {
        if ( reader.NodeType != XmlNodeType.EndElement )
        {
          if ( reader.NodeType == XmlNodeType.Element )
          {
            attr_list.Clear();
            node_name = reader.Name;
            while ( reader.MoveToNextAttribute() )
            {
              cXMLAttr xmlattr = new cXMLAttr();
              xmlattr.Name     = reader.Name;
              xmlattr.Value    = reader.Value;
              attr_list.Add( xmlattr );
            }
          }//if ( reader.NodeType == XmlNodeType.Element )

          if ( node_name == "Section" )
          {
            section_type = attr_list[ 0 ].Value;
          }

          // CFGDATA and DEVICE elements in the same file match none of these section names and are
          // passed over; ReadDeviceInfo is what reads them.
          if ( section_type == "GLOBAL" )
          {
            chan = dCtrlr.Cfg.Global;
            if ( node_name == "Page" )
            {
              CreatePageFromDevCfg( attr_list, chan );
              // Clearing CfgFilename after each page makes the next CreatePageFromDevCfg call
              // derive that page's own cfg name from its cal name instead of keeping this one.
              dCtrlr.Cfg.CfgFilename = "";
            }
            if ( node_name == "Pnl" )
            {
              CreatePanel( attr_list, chan );
            }
            if ( node_name == "Grp" )
            {
              CreateGroup( attr_list, chan );
            }
            if ( node_name == "Ctrl" )
            {
              CreateCtrl( attr_list, chan );
            }
            if ( node_name == "CtrlExtKey" )
            {
              ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
              dCtrlr.Owner.Files.AmendCtrl( ctrl, "key", attr_list );
            }
            if ( node_name == "CtrlExtVal" )
            {
              ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
              dCtrlr.Owner.Files.AmendCtrl( ctrl, "val", attr_list );
            }
          }

          if ( section_type == "ADCBASE" )
          {
            chan = dCtrlr.Cfg.ADCBase;
            if ( node_name == "Page" )
            {
              CreatePageFromDevCfg( attr_list, chan );
              dCtrlr.Cfg.CfgFilename = "";
            }
            if ( node_name == "Pnl" )
            {
              CreatePanel( attr_list, chan );
            }
            if ( node_name == "Grp" )
            {
              CreateGroup( attr_list, chan );
            }
            if ( node_name == "Ctrl" )
            {
              CreateCtrl( attr_list, chan );
            }
            if ( node_name == "CtrlExtKey" )
            {
              ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
              dCtrlr.Owner.Files.AmendCtrl( ctrl, "key", attr_list );
            }
            if ( node_name == "CtrlExtVal" )
            {
              ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
              dCtrlr.Owner.Files.AmendCtrl( ctrl, "val", attr_list );
            }
          }

          if ( section_type == "ADCSELCH" )
          {
            if ( node_name == "Channel" )
            {
              // Unlike ReadPageCfg, a Channel element always adds a new channel here, so the file
              // is expected to list each channel once per section, as ConvertPagesToDevCfg writes
              // it.
              dCtrlr.Cfg.ADC.Channels.Add( new cChannel( attr_list[0].Value ) );
            }
            if ( node_name == "Page" )
            {
              // Looking up the channel by ChanParentName relies on the Channel element preceding
              // its pages, which ConvertPagesToDevCfg's output provides.
              indexes = dCtrlr.Cfg.ADC.ConvertChannelName2Index( attr_list[2].Value );
              CreatePageFromDevCfg( attr_list, dCtrlr.Cfg.ADC.Channels[ indexes.channel ] );
              dCtrlr.Cfg.CfgFilename = "";
            }
            if ( node_name == "Pnl" )
            {
              indexes = dCtrlr.Cfg.ADC.ConvertPageName2Index( attr_list[1].Value );
              if ( indexes.channel != -1 && indexes.page !=-1)
              {
                CreatePanel( attr_list, dCtrlr.Cfg.ADC.Channels[ indexes.channel ] );
              }
            }
            if ( node_name == "Grp" )
            {
            indexes = dCtrlr.Cfg.ADC.ConvertPanelName2Index( attr_list[1].Value );
              if ( indexes.channel != -1 && indexes.page != -1 && indexes.panel !=-1)
              {
                CreateGroup( attr_list, dCtrlr.Cfg.ADC.Channels[ indexes.channel ] );
              }
            }
            if ( node_name == "Ctrl" )
            {
              destpage = attr_list[ 1 ].Value;
              destpnl  = attr_list[ 3 ].Value;
              destgrp  = attr_list[ 2 ].Value;
              if ( destpnl == "" && destpage == "" )
              {
                indexes = dCtrlr.Cfg.ADC.ConvertPanelName2Index( destgrp );
              }
              else
                if ( destgrp == "" && destpage == "" )
                {
                  indexes = dCtrlr.Cfg.ADC.ConvertGrpName2Index( destpnl );
                }
                else
                  if ( destgrp == "" && destpnl == "" )
                  {
                    indexes = dCtrlr.Cfg.ADC.ConvertPageName2Index( destpage );
                  }
              if ( indexes.channel != -1 )
              {
                chan = dCtrlr.Cfg.ADC.Channels[ indexes.channel ];
                CreateCtrl( attr_list, chan );
              }
            }
            if ( node_name == "CtrlExtKey" )
            {
              ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
              dCtrlr.Owner.Files.AmendCtrl( ctrl, "key", attr_list );
            }
            if ( node_name == "CtrlExtVal" )
            {
              ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
              dCtrlr.Owner.Files.AmendCtrl( ctrl, "val", attr_list );
            }

          }

          if ( section_type == "AUXSELCH" )
          {
            if ( node_name == "Channel" )
            {
              dCtrlr.Cfg.AUX.Channels.Add( new cChannel( attr_list[0].Value ) );
            }
            if ( node_name == "Page" )
            {
              indexes = dCtrlr.Cfg.AUX.ConvertChannelName2Index( attr_list[2].Value );
              CreatePageFromDevCfg( attr_list, dCtrlr.Cfg.AUX.Channels[ indexes.channel ] );
              dCtrlr.Cfg.CfgFilename = "";
            }
            if ( node_name == "Pnl" )
            {
              indexes = dCtrlr.Cfg.AUX.ConvertPageName2Index( attr_list[1].Value );
              if ( indexes.channel != -1 && indexes.page !=-1)
              {
                CreatePanel( attr_list, dCtrlr.Cfg.AUX.Channels[ indexes.channel ] );
              }
            }
            if ( node_name == "Grp" )
            {
              indexes = dCtrlr.Cfg.AUX.ConvertPanelName2Index( attr_list[1].Value );
              if ( indexes.channel != -1 && indexes.page != -1 && indexes.panel !=-1)
              {
                CreateGroup( attr_list, dCtrlr.Cfg.AUX.Channels[ indexes.channel ] );
              }
            }
            if ( node_name == "Ctrl" )
            {
              destpnl  = attr_list[ 3 ].Value;
              destgrp  = attr_list[ 2 ].Value;
              if ( destpnl == "" && destpage == "" )
              {
                indexes = dCtrlr.Cfg.AUX.ConvertPanelName2Index( destgrp );
              }
              else
                if ( destgrp == "" && destpage == "" )
                {
                  indexes = dCtrlr.Cfg.AUX.ConvertGrpName2Index( destpnl );
                }
                else
                  if ( destgrp == "" && destpnl == "" )
                  {
                    indexes = dCtrlr.Cfg.AUX.ConvertPageName2Index( destpage );
                  }
              if ( indexes.channel != -1 )
              {
                chan = dCtrlr.Cfg.AUX.Channels[ indexes.channel ];
                CreateCtrl( attr_list, chan );
              }
            }
            if ( node_name == "CtrlExtKey" )
            {
              ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
              dCtrlr.Owner.Files.AmendCtrl( ctrl, "key", attr_list );
            }
            if ( node_name == "CtrlExtVal" )
            {
              ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
              dCtrlr.Owner.Files.AmendCtrl( ctrl, "val", attr_list );
            }
          }

          if ( section_type == "ENG" )
          {
            chan = dCtrlr.Cfg.Eng;
            if ( node_name == "Page" )
            {
              CreatePageFromDevCfg( attr_list, chan );
              dCtrlr.Cfg.CfgFilename = "";
            }
            if ( node_name == "Pnl" )
            {
              CreatePanel( attr_list, chan );
            }
            if ( node_name == "Grp" )
            {
              CreateGroup( attr_list, chan );
            }
            if ( node_name == "Ctrl" )
            {
              CreateCtrl( attr_list, chan );
            }
            if ( node_name == "CtrlExtKey" )
            {
              ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
              dCtrlr.Owner.Files.AmendCtrl( ctrl, "key", attr_list );
            }
            if ( node_name == "CtrlExtVal" )
            {
              ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
              dCtrlr.Owner.Files.AmendCtrl( ctrl, "val", attr_list );
            }
          }

          if ( section_type == "ENGADCSELCH" )
          {
            if ( node_name == "Channel" )
            {
              dCtrlr.Cfg.EngADC.Channels.Add( new cChannel( attr_list[0].Value ) );
            }
            if ( node_name == "Page" )
            {
              indexes = dCtrlr.Cfg.EngADC.ConvertChannelName2Index( attr_list[2].Value );
              CreatePageFromDevCfg( attr_list, dCtrlr.Cfg.EngADC.Channels[ indexes.channel ] );
              dCtrlr.Cfg.CfgFilename = "";
            }
            if ( node_name == "Pnl" )
            {
              indexes = dCtrlr.Cfg.EngADC.ConvertPageName2Index( attr_list[1].Value );
              if ( indexes.channel != -1 && indexes.page !=-1)
              {
                CreatePanel( attr_list, dCtrlr.Cfg.EngADC.Channels[ indexes.channel ] );
              }
            }
            if ( node_name == "Grp" )
            {
              indexes = dCtrlr.Cfg.EngADC.ConvertPanelName2Index( attr_list[1].Value );
              if ( indexes.channel != -1 && indexes.page != -1 && indexes.panel !=-1)
              {
                CreateGroup( attr_list, dCtrlr.Cfg.EngADC.Channels[ indexes.channel ] );
              }
            }
            if ( node_name == "Ctrl" )
            {
              destpage = attr_list[ 1 ].Value;
              destpnl  = attr_list[ 3 ].Value;
              destgrp  = attr_list[ 2 ].Value;
              if ( destpnl == "" && destpage == "" )
              {
                indexes = dCtrlr.Cfg.EngADC.ConvertPanelName2Index( destgrp );
              }
              else
                if ( destgrp == "" && destpage == "" )
                {
                  indexes = dCtrlr.Cfg.EngADC.ConvertGrpName2Index( destpnl );
                }
                else
                  if ( destgrp == "" && destpnl == "" )
                  {
                    indexes = dCtrlr.Cfg.EngADC.ConvertPageName2Index( destpage );
                  }
              if ( indexes.channel != -1 )
              {
                chan = dCtrlr.Cfg.EngADC.Channels[ indexes.channel ];
                CreateCtrl( attr_list, chan );
              }
            }
            if ( node_name == "CtrlExtKey" )
            {
              ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
              dCtrlr.Owner.Files.AmendCtrl( ctrl, "key", attr_list );
            }
            if ( node_name == "CtrlExtVal" )
            {
              ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
              dCtrlr.Owner.Files.AmendCtrl( ctrl, "val", attr_list );
            }

          }

          if ( section_type == "ENGAUXSELCH" )
          {
            if ( node_name == "Channel" )
            {
              dCtrlr.Cfg.EngAUX.Channels.Add( new cChannel( attr_list[0].Value ) );
            }
            if ( node_name == "Page" )
            {
              indexes = dCtrlr.Cfg.EngAUX.ConvertChannelName2Index( attr_list[2].Value );
              CreatePageFromDevCfg( attr_list, dCtrlr.Cfg.EngAUX.Channels[ indexes.channel ] );
              dCtrlr.Cfg.CfgFilename = "";
            }
            if ( node_name == "Pnl" )
            {
              indexes = dCtrlr.Cfg.EngAUX.ConvertPageName2Index( attr_list[1].Value );
              if ( indexes.channel != -1 && indexes.page !=-1)
              {
                CreatePanel( attr_list, dCtrlr.Cfg.EngAUX.Channels[ indexes.channel ] );
              }
            }
            if ( node_name == "Grp" )
            {
              indexes = dCtrlr.Cfg.EngAUX.ConvertPanelName2Index( attr_list[1].Value );
              if ( indexes.channel != -1 && indexes.page != -1 && indexes.panel !=-1)
              {
                CreateGroup( attr_list, dCtrlr.Cfg.EngAUX.Channels[ indexes.channel ] );
              }
            }
            if ( node_name == "Ctrl" )
            {
              destpnl  = attr_list[ 3 ].Value;
              destgrp  = attr_list[ 2 ].Value;
              if ( destpnl == "" && destpage == "" )
              {
                indexes = dCtrlr.Cfg.EngAUX.ConvertPanelName2Index( destgrp );
              }
              else
                if ( destgrp == "" && destpage == "" )
                {
                  indexes = dCtrlr.Cfg.EngAUX.ConvertGrpName2Index( destpnl );
                }
                else
                  if ( destgrp == "" && destpnl == "" )
                  {
                    indexes = dCtrlr.Cfg.EngAUX.ConvertPageName2Index( destpage );
                  }
              if ( indexes.channel != -1 )
              {
                chan = dCtrlr.Cfg.EngAUX.Channels[ indexes.channel ];
                CreateCtrl( attr_list, chan );
              }
            }
            if ( node_name == "CtrlExtKey" )
            {
              ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
              dCtrlr.Owner.Files.AmendCtrl( ctrl, "key", attr_list );
            }
            if ( node_name == "CtrlExtVal" )
            {
              ctrl = dCtrlr.Owner.Control.FindCtrl( "VisualCfgEd", attr_list[0].Value );
              dCtrlr.Owner.Files.AmendCtrl( ctrl, "val", attr_list );
            }
          }
        }
      }
      reader.Close();

      dCtrlr.Cfg.CtrlFromFile = false;

      return rv;

    }//ReadDevCfg()

    //! CreatePage method creates a page object from the visualcfg xmlfile.
    /*!
     \param AttrList  List of cXMLAttr containing the XML node with its attributes.
     \param chan      Which channel does this page belong to.
     */
    private void
      CreatePageFromDevCfg
        ( List<cXMLAttr> AttrList, cChannel chan )
    {
      // Fills Cfg for a page read from a device cfg and creates it through MW. The full layout
      // from SavePageToDevCfg (more than 10 attributes) supplies file names, usage and number;
      // shorter layouts, including an 8-attribute form ending in OldName and Completed, have them
      // derived. CheckPageName only warns; its result does not stop the page being created.
      CheckPageName( AttrList[0].Value );
      dCtrlr.Cfg.CurrChan       = chan;
      dCtrlr.Cfg.Pagename       = AttrList[ 0 ].Value;
      dCtrlr.Cfg.PageText       = AttrList[ 1 ].Value;
      dCtrlr.Cfg.BkColorR       = Convert.ToInt32( AttrList[ 3 ].Value );
      dCtrlr.Cfg.BkColorG       = Convert.ToInt32( AttrList[ 4 ].Value );
      dCtrlr.Cfg.BkColorB       = Convert.ToInt32( AttrList[ 5 ].Value );


      // An 8-attribute Page carries OldName and Completed at indexes 6 and 7; it still falls into
      // the derived-name branch below because its count is not above 10.
      if ( AttrList.Count == 8 )
      {
        dCtrlr.Cfg.OldName   = AttrList[ 6 ].Value;
        dCtrlr.Cfg.Completed = Convert.ToBoolean( AttrList[ 7 ].Value );
      }

      if ( AttrList.Count > 10 )
      {
        // With UseSuppliedPath, only the file part of CalFile is kept and both names are rebased
        // onto PageCfgPath, the cfg name swapping the last two characters for "fp". Example:
        // CalFile "D:\x\GlobalPage001.cap" and PageCfgPath "E:\cfgs" give cal
        // "E:\cfgs\GlobalPage001.cap" and cfg "E:\cfgs\GlobalPage001.cfp".
        if ( dCtrlr.Cfg.UseSuppliedPath )
        {
          string partialfilename = "";
          string basefilename    = "";
          string s               = AttrList[ 6 ].Value;
          int    lastslash       = s.LastIndexOf(@"\");
          if ( lastslash != -1 )
          {
            partialfilename = s.Substring( lastslash + 1, s.Length - lastslash - 1 );
          }
          else
          {
            partialfilename = s;
          }
          basefilename        = partialfilename.Substring( 0, partialfilename.Length - 2 ) + "fp";

          dCtrlr.Cfg.CfgFilename  = dCtrlr.Cfg.PageCfgPath + @"\" + basefilename;
          dCtrlr.Cfg.CalFilename  = dCtrlr.Cfg.PageCfgPath + @"\" + partialfilename;
        }
        else
        {
          // Otherwise CalFile is used as written, and a cfg name is derived from it only when
          // CfgFilename is empty, which ReadDevCfg arranges after each page. A CalFile with no
          // backslash is taken as relative to PageCfgPath, and both names get that folder in
          // front.
          dCtrlr.Cfg.CalFilename = AttrList[ 6 ].Value;
          if ( dCtrlr.Cfg.CfgFilename == "" )
          {
            dCtrlr.Cfg.CfgFilename = dCtrlr.Cfg.CalFilename.Substring( 0, dCtrlr.Cfg.CalFilename.Length - 2 ) + "fp";
          }

          if ( !dCtrlr.Cfg.CalFilename.Contains(@"\") )
          {
            dCtrlr.Cfg.CfgFilename  = dCtrlr.Cfg.PageCfgPath + @"\" + dCtrlr.Cfg.CfgFilename;
            dCtrlr.Cfg.CalFilename  = dCtrlr.Cfg.PageCfgPath + @"\" + dCtrlr.Cfg.CalFilename;
          }
        }

        dCtrlr.Cfg.PageNumber   = Convert.ToInt32( AttrList[ 7 ].Value );
        dCtrlr.Cfg.PageUsage    = AttrList[ 8 ].Value;
        dCtrlr.Cfg.GlobalUsage  = Convert.ToBoolean( AttrList[ 9 ].Value );
        dCtrlr.Cfg.LocalUsageTypeIsADC = Convert.ToBoolean( AttrList[ 10 ].Value );
      
        if ( AttrList.Count > 12 )
        {
          dCtrlr.Cfg.OldName   = AttrList[ 11 ].Value;
          dCtrlr.Cfg.Completed = Convert.ToBoolean( AttrList[ 12 ].Value );
        }
      }
      else
      {
        // Names are built from the device base name, the page name and the partial revision.
        // Example: PageCfgPath "E:\cfgs", base "DevX", page "GlobalPage" and partial revision
        // "001" give "E:\cfgs\DevXGlobalPage001.cfp" and the matching ".cap" name.
        dCtrlr.Cfg.CfgFilename   =     dCtrlr.Cfg.PageCfgPath + @"\"
                                     + dCtrlr.Cfg.DeviceCfgFilenameBase 
                                     + dCtrlr.Cfg.Pagename 
                                     + dCtrlr.Cfg.Revisions.DevCfgPartialRev + ".cfp";

        dCtrlr.Cfg.CalFilename   = dCtrlr.Cfg.PageCfgPath + @"\"
                                     + dCtrlr.Cfg.DeviceCfgFilenameBase 
                                     + dCtrlr.Cfg.Pagename 
                                     + dCtrlr.Cfg.Revisions.DevCalPartialRev + ".cap";

        // Usage is inferred from the page name: a name containing "Global" is General, otherwise
        // one containing "Eng" is Engineering, and the rest are Customer, so "GlobalEngPage" is
        // General.
        if ( dCtrlr.Cfg.Pagename.Contains( "Global" ) )
        {
          dCtrlr.Cfg.PageUsage    = "General";
        }
        else
          if ( dCtrlr.Cfg.Pagename.Contains( "Eng" ) )
          {
            dCtrlr.Cfg.PageUsage    = "Engineering";
          }
          else
          {
            dCtrlr.Cfg.PageUsage    = "Customer";
          }

        if ( dCtrlr.Cfg.Pagename.Contains( "Sel" ) )
        {
          dCtrlr.Cfg.GlobalUsage  = false;
        }
        else
        {
          dCtrlr.Cfg.GlobalUsage  = true;
        }

        // GlobalUsage ends up decided by ChanParentName alone: an empty parent name marks a global
        // page, any other a channel page.
        if ( AttrList[ 2 ].Value == "" )
        {
          dCtrlr.Cfg.GlobalUsage  = true;
        }
        else
        {
          dCtrlr.Cfg.GlobalUsage = false;
        }

        // A name containing "AUX" marks the page as AUX-local; any other name as ADC-local.
        if ( dCtrlr.Cfg.Pagename.Contains( "AUX" ) )
        {
          dCtrlr.Cfg.LocalUsageTypeIsADC  = false;
        }
        else
        {
          dCtrlr.Cfg.LocalUsageTypeIsADC  = true;
        }

        // The page number is the current value of the counter for the page's category, which is
        // then incremented. Example: after the counters are zeroed, three Customer global pages
        // get 0, 1 and 2, while a Customer ADC-local page read between them gets 0 from its own
        // counter. General pages share counter 0 whatever their other flags.
        if ( dCtrlr.Cfg.PageUsage == "General" )
        {
          dCtrlr.Cfg.PageNumber = dReadInPageCount[ 0 ];
          dReadInPageCount[ 0 ]++;
        }

        if ( dCtrlr.Cfg.PageUsage == "Customer" && dCtrlr.Cfg.GlobalUsage )
        {
          dCtrlr.Cfg.PageNumber = dReadInPageCount[ 1 ];
          dReadInPageCount[ 1 ]++;
        }

        if ( dCtrlr.Cfg.PageUsage == "Customer" && !dCtrlr.Cfg.GlobalUsage && dCtrlr.Cfg.LocalUsageTypeIsADC )
        {
          dCtrlr.Cfg.PageNumber = dReadInPageCount[ 2 ];
          dReadInPageCount[ 2 ]++;
        }

        if ( dCtrlr.Cfg.PageUsage == "Customer" && !dCtrlr.Cfg.GlobalUsage && !dCtrlr.Cfg.LocalUsageTypeIsADC )
        {
          dCtrlr.Cfg.PageNumber = dReadInPageCount[ 3 ];
          dReadInPageCount[ 3 ]++;
        }

        if ( dCtrlr.Cfg.PageUsage == "Engineering" && dCtrlr.Cfg.GlobalUsage )
        {
          dCtrlr.Cfg.PageNumber = dReadInPageCount[ 4 ];
          dReadInPageCount[ 4 ]++;
        }

        if ( dCtrlr.Cfg.PageUsage == "Engineering" && !dCtrlr.Cfg.GlobalUsage && dCtrlr.Cfg.LocalUsageTypeIsADC )
        {
          dCtrlr.Cfg.PageNumber = dReadInPageCount[ 5 ];
          dReadInPageCount[ 5 ]++;
        }

        if ( dCtrlr.Cfg.PageUsage == "Engineering" && !dCtrlr.Cfg.GlobalUsage && !dCtrlr.Cfg.LocalUsageTypeIsADC )
        {
          dCtrlr.Cfg.PageNumber = dReadInPageCount[ 6 ];
          dReadInPageCount[ 6 ]++;
        }
      }
      dCtrlr.Cfg.Type       = "Page";
      dCtrlr.MW.SetTreeSelectionNode();
      dCtrlr.MW.CreatePage();
      Application.DoEvents(); // This is necessary for correct sequential ctrl operations
    }//CreatePageFromDevCfg()

    //! CreatePage method creates a page object from the visualcfg xmlfile.
    /*!
     \param AttrList  List of cXMLAttr containing the XML node with its attributes.
     \param chan      Which channel does this page belong to.
     */
    private void
      CreatePage
        ( List<cXMLAttr> AttrList, cChannel chan )
    {

      // Copies SavePageCfg's eleven positional Page attributes into Cfg, then asks MW to select
      // the tree node and create the page. ChanParentName at index 2 is not read here; the channel
      // comes from the parameter. OldName and Completed are read only when more than 12 attributes
      // are present, and fewer than eleven attributes throws.
      dCtrlr.Cfg.CurrChan       = chan;
      dCtrlr.Cfg.Pagename       = AttrList[ 0 ].Value;
      dCtrlr.Cfg.PageText       = AttrList[ 1 ].Value;
      dCtrlr.Cfg.BkColorR       = Convert.ToInt32( AttrList[ 3 ].Value );
      dCtrlr.Cfg.BkColorG       = Convert.ToInt32( AttrList[ 4 ].Value );
      dCtrlr.Cfg.BkColorB       = Convert.ToInt32( AttrList[ 5 ].Value );
      dCtrlr.Cfg.CalFilename    = AttrList[ 6 ].Value;
      dCtrlr.Cfg.PageNumber     = Convert.ToInt32( AttrList[ 7 ].Value );
      dCtrlr.Cfg.PageUsage      = AttrList[ 8 ].Value;
      dCtrlr.Cfg.GlobalUsage    = Convert.ToBoolean( AttrList[ 9 ].Value );
      dCtrlr.Cfg.LocalUsageTypeIsADC = Convert.ToBoolean( AttrList[ 10 ].Value );

      if ( AttrList.Count > 12 )
      {
        dCtrlr.Cfg.OldName   = AttrList[ 11 ].Value;
        dCtrlr.Cfg.Completed = Convert.ToBoolean( AttrList[ 12 ].Value );
      }
      dCtrlr.Cfg.Type       = "Page";
      dCtrlr.MW.SetTreeSelectionNode();
      dCtrlr.MW.CreatePage();
    }//CreatePage()

    //! CreatePanel method creates a Panel object from the visualcfg xmlfile.
    /*!
     \param AttrList  List of cXMLAttr containing the XML node with its attributes.
     \param chan      Which channel does this page belong to.
     */
    private void
      CreatePanel
        ( List<cXMLAttr> AttrList, cChannel chan )
    {
      // Attribute 1 is both Owner and PageOwner; indexes 2 to 8 are bounds and colour. OldName and
      // Completed at 9 and 10 are read only when the element has more than 10 attributes, as
      // SavePageToDevCfg writes.
      dCtrlr.Cfg.CurrChan       = chan;
      dCtrlr.Cfg.Ctrlname       = AttrList[ 0 ].Value;
      dCtrlr.Cfg.Owner          = AttrList[ 1 ].Value;
      dCtrlr.Cfg.PageOwner      = AttrList[ 1 ].Value;
      dCtrlr.Cfg.Left           = Convert.ToInt32( AttrList[ 2 ].Value );
      dCtrlr.Cfg.Top            = Convert.ToInt32( AttrList[ 3 ].Value );
      dCtrlr.Cfg.Width          = Convert.ToInt32( AttrList[ 4 ].Value );
      dCtrlr.Cfg.Height         = Convert.ToInt32( AttrList[ 5 ].Value );
      dCtrlr.Cfg.BkColorR       = Convert.ToInt32( AttrList[ 6 ].Value );
      dCtrlr.Cfg.BkColorG       = Convert.ToInt32( AttrList[ 7 ].Value );
      dCtrlr.Cfg.BkColorB       = Convert.ToInt32( AttrList[ 8 ].Value );

      if ( AttrList.Count > 10 )
      {
        dCtrlr.Cfg.OldName   = AttrList[ 9 ].Value;
        dCtrlr.Cfg.Completed = Convert.ToBoolean( AttrList[ 10 ].Value );
      }

      dCtrlr.Cfg.Type       = "Pnl";
      dCtrlr.MW.SetTreeSelectionNode();
      dCtrlr.MW.CreatePanel();
    }//CreatePanel()

    //! CreateGroup method creates a Group object from the visualcfg xmlfile.
    /*!
     \param AttrList  List of cXMLAttr containing the XML node with its attributes.
     \param chan      Which channel does this page belong to.
     */
    private void
      CreateGroup
        ( List<cXMLAttr> AttrList, cChannel chan )
    {

      // Attribute 1, the panel owner, is both Owner and PnlOwner; indexes 2 to 9 are text, bounds
      // and colour, and OldName and Completed at 10 and 11 need more than 11 attributes.
      dCtrlr.Cfg.CurrChan       = chan;
      dCtrlr.Cfg.Ctrlname       = AttrList[ 0 ].Value;
      dCtrlr.Cfg.Owner          = AttrList[ 1 ].Value;
      dCtrlr.Cfg.PnlOwner       = AttrList[ 1 ].Value;
      dCtrlr.Cfg.Text           = AttrList[ 2 ].Value;
      dCtrlr.Cfg.Left           = Convert.ToInt32( AttrList[ 3 ].Value );
      dCtrlr.Cfg.Top            = Convert.ToInt32( AttrList[ 4 ].Value );
      dCtrlr.Cfg.Width          = Convert.ToInt32( AttrList[ 5 ].Value );
      dCtrlr.Cfg.Height         = Convert.ToInt32( AttrList[ 6 ].Value );
      dCtrlr.Cfg.BkColorR       = Convert.ToInt32( AttrList[ 7 ].Value );
      dCtrlr.Cfg.BkColorG       = Convert.ToInt32( AttrList[ 8 ].Value );
      dCtrlr.Cfg.BkColorB       = Convert.ToInt32( AttrList[ 9 ].Value );

      if ( AttrList.Count > 11 )
      {
        dCtrlr.Cfg.OldName   = AttrList[ 10 ].Value;
        dCtrlr.Cfg.Completed = Convert.ToBoolean( AttrList[ 11 ].Value );
      }

      dCtrlr.Cfg.Type       = "Grp";
      dCtrlr.MW.SetTreeSelectionNode();
      dCtrlr.MW.CreateGroup();
    }//CreateGroup()

    //! CreateCtrl method creates a Ctrl object from the visualcfg xmlfile.
    /*!
     \param AttrList  List of cXMLAttr containing the XML node with its attributes.
     \param chan      Which channel does this page belong to.
     */
    private void
      CreateCtrl
        ( List<cXMLAttr> AttrList, cChannel chan )
    {
      // Attributes before the function list sit at fixed indexes 0 to 5; everything after it is
      // addressed relative to fxqty, which after the increment is the function count plus one.
      // Example: FxQty 2 makes fxqty 3, so FxName0 and FxName1 sit at 6 and 7, Text at 8, CtrlType
      // at 9, Left at 12, RegAddr at 19 and LatchEn at 24. FxNames is cleared first because Cfg is
      // reused for every ctrl.
      int fxqty = 0;

      dCtrlr.Cfg.FxNames.Clear();
      dCtrlr.Cfg.CurrChan       = chan;
      dCtrlr.Cfg.ChSel          = AttrList[ 4 ].Value;
      fxqty                    = Convert.ToInt32( AttrList[ 5 ].Value );
      for ( int j = 0; j < fxqty; j++ )
      {
        dCtrlr.Cfg.FxNames.Add( AttrList[ ( 5 + j + 1 ) ].Value );
      }
      fxqty++;
      dCtrlr.Cfg.Type           = AttrList[ 6 + fxqty ].Value;
      dCtrlr.Cfg.ReadWrite      = Convert.ToInt32( AttrList[ 8 + fxqty ].Value );
      dCtrlr.Cfg.Bold           = Convert.ToBoolean( AttrList[ 22 + fxqty ].Value );
      dCtrlr.Cfg.Multiline      = Convert.ToBoolean( AttrList[ 23 + fxqty ].Value );
      dCtrlr.Cfg.Scrollbars     = Convert.ToInt32( AttrList[ 24 + fxqty ].Value );
      dCtrlr.Cfg.ComboStyle     = Convert.ToInt32( AttrList[ 25 + fxqty ].Value );

      if ( AttrList.Count > 28 + fxqty )
      {
        dCtrlr.Cfg.OldName   = AttrList[ 26 + fxqty ].Value;
        dCtrlr.Cfg.Completed = Convert.ToBoolean( AttrList[ 27 + fxqty ].Value );
      }

      dCtrlr.Cfg.Ctrlname       = AttrList[ 0 ].Value;
      dCtrlr.Cfg.Text           = AttrList[ 5 + fxqty ].Value;
      dCtrlr.Cfg.BkColorR       = Convert.ToInt32( AttrList[ 13 + fxqty ].Value );
      dCtrlr.Cfg.BkColorG       = Convert.ToInt32( AttrList[ 14 + fxqty ].Value );
      dCtrlr.Cfg.BkColorB       = Convert.ToInt32( AttrList[ 15 + fxqty ].Value );
      dCtrlr.Cfg.PageOwner      = AttrList[ 1 ].Value;
      dCtrlr.Cfg.PnlOwner       = AttrList[ 2 ].Value;
      dCtrlr.Cfg.GrpOwner       = AttrList[ 3 ].Value;
      dCtrlr.Cfg.Left           = Convert.ToInt32( AttrList[9 + fxqty].Value );
      dCtrlr.Cfg.Top            = Convert.ToInt32( AttrList[ 10 + fxqty ].Value );
      dCtrlr.Cfg.Width          = Convert.ToInt32( AttrList[ 11 + fxqty ].Value );
      dCtrlr.Cfg.Height         = Convert.ToInt32( AttrList[ 12 + fxqty ].Value );
      dCtrlr.Cfg.Type           = AttrList[ 6 + fxqty ].Value;
      dCtrlr.Cfg.Usage          = Convert.ToInt32( AttrList[ 7 + fxqty ].Value );
      // RegAddr is parsed as hex, matching Regaddr.ToString("X") in the writers; RegQty, LSBBit
      // and MSBBit must each fit a byte.
      dCtrlr.Cfg.RegAddr        = UInt64.Parse( AttrList[ 16 + fxqty ].Value, System.Globalization.NumberStyles.HexNumber );
      dCtrlr.Cfg.RegQty         = Convert.ToByte( AttrList[ 17 + fxqty ].Value );
      dCtrlr.Cfg.LSBBit         = Convert.ToByte( AttrList[ 18 + fxqty ].Value );
      dCtrlr.Cfg.MSBBit         = Convert.ToByte( AttrList[ 19 + fxqty ].Value );
      dCtrlr.Cfg.Weight         = Convert.ToUInt64( AttrList[ 20 + fxqty ].Value );
      dCtrlr.Cfg.Latchable      = Convert.ToBoolean( AttrList[ 21 + fxqty ].Value );

      // MW's calls take no arguments, so every ctrl value, owner names included, must already be
      // in Cfg at this point.
      dCtrlr.MW.SetTreeSelectionNode();

      dCtrlr.MW.CreateCtrl();

    }//CreateCtrl()

    //! CheckPageName method checks the format of the page name.
    /*!
     \param name      String name of page.
     */
    private bool
      CheckPageName
        ( string name )
    {
      // Returns true, after a warning box, when a name contains a section word and "Page" but not
      // the exact prefix SavePageCfg and SavePageCal test for. Example: "GlobalMainPage" contains
      // Global and Page but not GlobalPage, so it warns; "GlobalPage001" passes. The Eng test
      // skips names containing EngADCSel or EngAUXSel, which have their own tests below.
      bool  ret = false;

      if ( name.Contains("Global") && name.Contains("Page") && !name.Contains("GlobalPage") )
      {
        ret = true;
      }
      if ( name.Contains("ADCBase") && name.Contains("Page") && !name.Contains("ADCBasePage") )
      {
        ret = true;
      }
      if ( name.Contains("ADCSel") && name.Contains("Page") && !name.Contains("ADCSelPage") )
      {
        ret = true;
      }
      if ( name.Contains("AUXSel") && name.Contains("Page") && !name.Contains("AUXSelPage") )
      {
        ret = true;
      }
      if ( name.Contains("Eng") && name.Contains("Page") && !name.Contains("EngPage")
            && !name.Contains("EngADCSel") && !name.Contains("EngAUXSel") )
      {
        ret = true;
      }
      if ( name.Contains("EngADCSel") && name.Contains("Page") && !name.Contains("EngADCSelPage") )
      {
        ret = true;
      }
      if ( name.Contains("EngAUXSel") && name.Contains("Page") && !name.Contains("EngAUXSelPage") )
      {
        ret = true;
      }

      if (ret)
      {
        MessageBox.Show(name + " does not adhere to naming convention and will cause a problem if this page is saved as a page cfg.", "Files.CheckPageName() Warning");
      }

      return ret;

    }//CheckPageName()

  }//class cFiles

}//namespace VisualCfgEd
