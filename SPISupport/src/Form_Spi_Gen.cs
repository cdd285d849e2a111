using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HadBoardApi;
using ADI.Scripting;

namespace SPISupport
{
    /// <summary>
    /// This class holds information about a page and its contents.
    /// </summary>
    public class cPage : System.ICloneable
    {
        private List<cPanel> dPanels;       // list of panels on this page
        private List<cCtrl> dCtrls;                // list of controls on this page
        private String dName;                    // name of page
        private String dText;                   // text of page
        private TabPage dThepage;           // relavent object/control in software
        private cChannel dParent;           // parent channel of this page
        private string dCfgFilename = "";   // cfg filename
        private string dCalFilename = "";   // cal filename
        private int dBkgColorR;
        private int dBkgColorG;
        private int dBkgColorB;

        private string dPageUsage = "";
        private bool dGlobalUsage = true;
        private bool dLocalUsageTypeIsADC = true;

        private int dPageNumber;

        private bool dCompleted = false;

        private string dOldName;

        private bool dUseExistingChan = false;


        /// <summary>
        /// Constructors
        /// </summary>
        /// <param name="page"></param>
        /// <param name="name"></param>
        /// <param name="text"></param>
        public cPage(TabPage page, cChannel parent, string name, string text, int bkcr, int bkcg, int bkcb)
        {
            dPanels = new List<cPanel>();
            dCtrls = new List<cCtrl>();

            dThepage = page;
            dParent = parent;
            dName = name;
            dText = text;

            dBkgColorR = bkcr;
            dBkgColorG = bkcg;
            dBkgColorB = bkcb;
        }

        /// <summary>
        /// Getters/Setters
        /// </summary>

        public List<cPanel> Panels
        {
            get { return dPanels; }
        }

        public List<cCtrl> Ctrls
        {
            get { return dCtrls; }
        }

        public String Name
        {
            get { return dName; }
            set { dName = value; }
        }

        public String Text
        {
            get { return dText; }
            set { dText = value; }
        }

        public TabPage Thepage
        {
            get { return dThepage; }
            set { dThepage = value; }
        }

        public cChannel Parent
        {
            get { return dParent; }
        }

        public int BkgColorR
        {
            get { return dBkgColorR; }
            set { dBkgColorR = value; }
        }

        public int BkgColorG
        {
            get { return dBkgColorG; }
            set { dBkgColorG = value; }
        }

        public int BkgColorB
        {
            get { return dBkgColorB; }
            set { dBkgColorB = value; }
        }

        public String PageUsage
        {
            get { return dPageUsage; }
            set { dPageUsage = value; }
        }

        public bool GlobalUsage
        {
            get { return dGlobalUsage; }
            set { dGlobalUsage = value; }
        }

        public bool LocalUsageTypeIsADC
        {
            get { return dLocalUsageTypeIsADC; }
            set { dLocalUsageTypeIsADC = value; }
        }

        public int PageNumber
        {
            get { return dPageNumber; }
            set { dPageNumber = value; }
        }

        public string CfgFilename
        {
            get { return dCfgFilename; }
            set { dCfgFilename = value; }
        }

        public string CalFilename
        {
            get { return dCalFilename; }
            set { dCalFilename = value; }
        }

        public bool Completed
        {
            get { return dCompleted; }
            set { dCompleted = value; }
        }

        public string OldName
        {
            get { return dOldName; }
            set { dOldName = value; }
        }

        public bool UseExistingChan
        {
            get { return dUseExistingChan; }
            set { dUseExistingChan = value; }
        }

        /// <summary>
        /// This method clears the page structures.
        /// </summary>
        public void Clear()
        {
            // Only the list contents and the tab page reference are dropped. Name, colours, file
            // names and usage flags stay, so a cleared page keeps its settings.
            dCtrls.Clear();
            dPanels.Clear();
            dThepage = null;
        }

        /// <summary>
        /// This method clones the object to save it in the project container.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The copy gets its own lists, but the panels and controls in them are the same
            // objects as in this page, and the tab page and parent channel are shared too.
            // Changing a panel through either page shows in both; only adding or removing list
            // entries stays separate.
            cPage newpage = new cPage(Thepage, Parent, Name, Text, BkgColorR, BkgColorG, BkgColorB);

            // Copying entry by entry keeps the order, so panel indexes found on the copy match
            // those found on this page.
            for (int i = 0; i < Panels.Count; i++)
                newpage.Panels.Add(Panels[i]);
            
            for (int i = 0; i < Ctrls.Count; i++)
                newpage.Ctrls.Add(Ctrls[i]);
            
            newpage.CfgFilename = this.CfgFilename;
            newpage.CalFilename = this.CalFilename;
            newpage.PageUsage = this.PageUsage;
            newpage.GlobalUsage = this.GlobalUsage;
            newpage.LocalUsageTypeIsADC = this.LocalUsageTypeIsADC;
            newpage.PageNumber = this.PageNumber;
            newpage.Completed = this.Completed;
            newpage.OldName = this.OldName;
            newpage.UseExistingChan = this.UseExistingChan;

            return newpage;
        }

        /// <summary>
        /// Convert PanelName to index into page structure.
        /// If found returns indexes with the panel index set - else all indexes
        /// contain -1.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Indexes ConvertPanelName2Index(string name)
        {
            // Indexes is filled in field by field without a constructor, so every field has to be
            // given a value here before it can be returned.
            Indexes theIndex;

            theIndex.channel = -1;
            theIndex.page = -1;
            theIndex.panel = -1;
            theIndex.group = -1;
            theIndex.ctrl = -1;

            // The names are compared with ==, which is exact and case-sensitive. With duplicate
            // names, the first panel in list order wins. An empty list, or no match, returns all
            // -1.
            for (int i = 0; i < dPanels.Count; i++)
            {
                if (dPanels[i].Name == name)
                {
                    theIndex.panel = i;

                    return theIndex;
                }
            }

            return theIndex;
        }
    }

    /// <summary>
    /// This class holds information about a channel and all the pages that it holds.
    /// </summary>
    public class cChannel : System.ICloneable
    {
        private List<cPage> dPages;     // list of pages in this channel
        private List<cRegister> dRegs;      // list of registers in the channel
        private String dName;                // name of channel
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name"></param>
        public cChannel(string name)
        {
            dPages = new List<cPage>();
            dRegs = new List<cRegister>();

            dName = name;
        }

        /// <summary>
        /// Getters/Setters
        /// </summary>
        public List<cPage> Pages
        {
            get { return dPages; }
        }

        public List<cRegister> Regs
        {
            get { return dRegs; }
        }

        public string Name
        {
            get { return dName; }
        }

        /// <summary>
        /// This method clears the channel structures.
        /// </summary>
        public void Clear()
        {
            // Pages and registers are both emptied. ClearRegs below drops only the registers and
            // leaves the pages in place.
            dRegs.Clear();
            dPages.Clear();
        }

        /// <summary>
        /// This method clears the channel register structures.
        /// </summary>
        public void ClearRegs()
        {
            dRegs.Clear();
        }

        /// <summary>
        /// This method clones the object to save it in the project container.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Like the page copy, this builds new lists that hold the same page and register
            // objects as this channel, not copies of them.
            cChannel newChan = new cChannel(Name);
            for (int i = 0; i < Pages.Count; i++)
                newChan.Pages.Add(Pages[i]);

            for (int i = 0; i < Regs.Count; i++)
                newChan.Regs.Add(Regs[i]);
            

            return newChan;
        }

        /// <summary>
        /// Convert register addr to index into the channel's register list.
        /// If not found returns -1.
        /// </summary>
        /// <param name="addr"></param>
        /// <returns></returns>
        public int ConvertRegAddr2Index(UInt64 addr)
        {
            // A linear scan that returns the first register with a matching address. If two
            // registers share an address, the later ones can't be reached by this lookup.
            for (int i = 0; i < dRegs.Count; i++)
            {
                if (dRegs[i].Regaddr == addr)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Convert PageName to index into channel structure.
        /// If found returns indexes with the page index set, else all indexes contain -1.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Indexes ConvertPageName2Index(string name)
        {  
            Indexes theIndex;

            theIndex.channel = -1;
            theIndex.page = -1;
            theIndex.panel = -1;
            theIndex.group = -1;
            theIndex.ctrl = -1;

            for (int i = 0; i < dPages.Count; i++)
            {
                if (dPages[i].Name == name)
                {
                    theIndex.page = i;
                    return theIndex;
                }
            }

            return theIndex;
        }

        /// <summary>
        /// Convert PanelName to index into channel structure.
        /// If found returns panel and page indexes - else both contain -1;
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Indexes ConvertPanelName2Index(string name)
        {
            Indexes theIndex;

            theIndex.channel = -1;
            theIndex.page = -1;
            theIndex.panel = -1;
            theIndex.group = -1;
            theIndex.ctrl = -1;

            // Panels are searched page by page in list order. A panel name used on more than one
            // page resolves to the first page that has it.
            for (int i = 0; i < dPages.Count; i++)
            {
                for (int j = 0; j < dPages[i].Panels.Count; j++)
                {
                    if (dPages[i].Panels[j].Name == name)
                    {
                        theIndex.page = i;
                        theIndex.panel = j;

                        return theIndex;
                    }
                }
            }

            return theIndex;
        }

        /// <summary>
        /// Convert GrpName to index into channel structure.
        /// If found returns grp, panel and page indexes - else all contain -1;
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Indexes ConvertGrpName2Index(string name)
        {
            Indexes theIndex;

            theIndex.channel = -1;
            theIndex.page = -1;
            theIndex.panel = -1;
            theIndex.group = -1;
            theIndex.ctrl = -1;

            // Only page, panel and group are set when a match is found. Channel and ctrl stay -1,
            // and callers at cluster level fill in the channel.
            for (int i = 0; i < dPages.Count; i++)
            {
                for (int j = 0; j < dPages[i].Panels.Count; j++)
                {
                    // This inner for has no braces, so its body is just the if below. The return
                    // leaves all three loops at the first group with the name.
                    for (int k = 0; k < dPages[i].Panels[j].Groups.Count; k++ )
                    if (dPages[i].Panels[j].Groups[k].Name == name)
                    {
                        theIndex.page = i;
                        theIndex.panel = j;
                        theIndex.group = k;

                        return theIndex;
                    }
                }
            }

            return theIndex;
        }
    }

    /// <summary>
    /// This class holds all the channels in a cluster.
    /// </summary>
    public class cCluster : System.ICloneable
    {
        private List<cChannel> dChannels; // list of channels

        public cCluster()
        {
            dChannels = new List<cChannel>();
        }

        /// <summary>
        /// Getters/Setters.
        /// </summary>
        public List<cChannel> Channels
        {
            get { return dChannels; }
        }

        /// <summary>
        /// This method clears the channel structures.
        /// </summary>
        public void Clear()
        {
            dChannels.Clear();
        }

        /// <summary>
        /// This method clears the channel register structures.
        /// </summary>
        public void ClearRegs()
        {
            // Every channel keeps its pages. Only each channel's register list is emptied.
            foreach (cChannel chan in dChannels)
                chan.ClearRegs();
        }

        /// <summary>
        /// This method clones the object to save it in the project container.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The new cluster holds the same channel objects, so the pages and registers under
            // them are shared with this cluster.
            cCluster newChan = new cCluster();
            for (int i = 0; i < Channels.Count; i++)
                newChan.Channels.Add(Channels[i]);

            return newChan;
        }

        /// <summary>
        /// Convert channel name to index.
        /// If found returns channel index, else return -1.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Indexes ConvertChannelName2Index(string name)
        {
            Indexes theIndex;

            theIndex.channel = -1;
            theIndex.page = -1;
            theIndex.panel = -1;
            theIndex.group = -1;
            theIndex.ctrl = -1;

            // The first channel in list order with the name wins. If nothing matches, or the list
            // is empty, every field stays -1.
            for (int i = 0; i < dChannels.Count; i++)
            {
                if (dChannels[i].Name == name)
                {
                    theIndex.channel = i;
                    return theIndex;
                }
            }

            return theIndex;
        }

        /// <summary>
        /// Convert PageName to index into channel structure.
        /// If found returns index with channel, else all indexes include -1.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Indexes ConvertPageName2Index(string name)
        {
            Indexes theIndex;

            theIndex.channel = -1;
            theIndex.page = -1;
            theIndex.panel = -1;
            theIndex.group = -1;
            theIndex.ctrl = -1;

            // Each call overwrites the whole result with the channel's answer. That answer has
            // channel at -1, so the channel index has to be set after a hit. When no channel
            // matches, the last miss is returned, which is all -1, the same as when the list is
            // empty.
            for (int i = 0; i < dChannels.Count; i++)
            {
                theIndex = dChannels[i].ConvertPageName2Index(name);
                // The channel-level lookup sets page only on a match, so page is the field that
                // shows a hit.
                if (theIndex.page != -1)
                {
                    theIndex.channel = i;
                    return theIndex;
                }
            }

            return theIndex;
        }

        /// <summary>
        /// Convert PanelName to index into channel structure.
        /// If found returns panel and page indexes with channel, else all indexes include -1.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Indexes ConvertPanelName2Index(string name)
        {
            Indexes theIndex;

            theIndex.channel = -1;
            theIndex.page = -1;
            theIndex.panel = -1;
            theIndex.group = -1;
            theIndex.ctrl = -1;

            for (int i = 0; i < dChannels.Count; i++)
            {
                theIndex = dChannels[i].ConvertPanelName2Index(name);
                // The page index is used as the found test because a panel hit always sets page
                // and panel together.
                if (theIndex.page != -1)
                {
                    theIndex.channel = i;
                    return theIndex;
                }
            }

            return theIndex;
        }

        /// <summary>
        /// Convert GrpName to index into channel structure.
        /// If found returns group, panel and page indexes with channel, else all indexes include -1.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Indexes ConvertGrpName2Index(string name)
        {
            Indexes theIndex;

            theIndex.channel = -1;
            theIndex.page = -1;
            theIndex.panel = -1;
            theIndex.group = -1;
            theIndex.ctrl = -1;

            for (int i = 0; i < dChannels.Count; i++)
            {
                theIndex = dChannels[i].ConvertGrpName2Index(name);
                // Page is checked rather than group because the channel lookup sets page, panel
                // and group together on a match.
                if (theIndex.page != -1)
                {
                    theIndex.channel = i;
                    return theIndex;
                }
            }

            return theIndex;
        }
    }

    /// <summary>
    /// This class holds the serial interface settings of the SPI processor.
    /// </summary>
    public class cReg0 : System.ICloneable
    {
        /// <summary>
        /// These three flags are the whole serial interface setting. Clone copies all of them, so a
        /// flag added here must be copied there too.
        /// </summary>
        private bool dLSBFirst;      // true = LSB, false = MSB
        private bool dSDOActive;     // true = SDO, false = 3-wire
        /// <summary>
        /// This starts at 16-bit addressing. The other two flags start false, which means MSB first
        /// and 3-wire.
        /// </summary>
        private bool dSixteenBitAddr = true; // true = 16-bit, false = 8-bit

        public cReg0()
        {

        }

        /// <summary>
        /// Getters/Setters
        /// </summary>
        public bool SixteenBitAddr
        {
            get { return dSixteenBitAddr; }
            set { dSixteenBitAddr = value; }
        }

        public bool LSBFirst
        {
            get { return dLSBFirst; }
            set { dLSBFirst = value; }
        }

        public bool SDOActive
        {
            get { return dSDOActive; }
            set { dSDOActive = value; }
        }

        /// <summary>
        /// This method clones the object to save it in the project container.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // All fields are value types, so this copy shares nothing with the original.
            cReg0 newchan = new cReg0();
            newchan.SixteenBitAddr = this.SixteenBitAddr;
            newchan.LSBFirst = this.LSBFirst;
            newchan.SDOActive = this.SDOActive;


            return newchan;
        }
    }

    /// <summary>
    /// This calls holds description and register space information for calibration work.
    /// </summary>
    public class cCal : System.ICloneable
    {
        private string dDesc;
        private string dRev;
        private List<string> dCalArray;

        public cCal()
        {
            dCalArray = new List<string>();
        }

        /// <summary>
        /// Getters/Setters
        /// </summary>
        public List<string> CalArray
        {
            get
            {
                return dCalArray;
            }
            // The setter replaces the list itself, so anything holding the old list no longer sees
            // this object's contents.
            set
            {
                dCalArray = value;
            }
        }

        public string Desc
        {
            get { return dDesc; }
            set { dDesc = value; }
        }

        public string Rev
        {
            get { return dRev; }
            set { dRev = value; }
        }


        /// <summary>
        /// This method clones the object to save it in the project container.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            cCal newSeq = new cCal();
            // The strings are copied into a new list. Strings can't be changed, so editing the
            // copy's list never affects this one.
            for (int i = 0; i < CalArray.Count; i++)
                newSeq.CalArray.Add(CalArray[i]);
            newSeq.Desc = this.Desc;
            newSeq.Rev = this.Rev;

            return newSeq;
        }
    }

    /// <summary>
    /// Holds a list of cal classes.
    /// </summary>
    public class cSequence : System.ICloneable
    {
        private List<cCal> dSeqArray;
        private string dFilenameComment;
        private string dCalID;
        /// <summary>
        /// These are the default start and end tags. Clone copies them so a copy keeps any tags
        /// that were set.
        /// </summary>
        private string dDocElem = "<SPISeq>";
        private string dCalIDEnd = "</SPICal>";
        private string dDocElemEnd = "</SPISeq>";


        public cSequence()
        {
            dSeqArray = new List<cCal>();
        }

        public List<cCal> SeqArray
        {
            get
            {
                return dSeqArray;
            }
            // The setter replaces the list, and a list set this way is shared with whoever passed
            // it in.
            set
            {
                dSeqArray = value;
            }
        }

        public string FilenameComment
        {
            get
            {
                return dFilenameComment;
            }
            set
            {
                dFilenameComment = value;
            }
        }

        public string DocElem
        {
            get
            {
                return dDocElem;
            }
            set
            {
                dDocElem = value;
            }
        }

        public string CalID
        {
            get
            {
                return dCalID;
            }
            set
            {
                dCalID = value;
            }
        }

        public string CalIDEnd
        {
            get
            {
                return dCalIDEnd;
            }
            set
            {
                dCalIDEnd = value;
            }

        }

        public string DocElemEnd
        {
            get
            {
                return dDocElemEnd;
            }
            set
            {
                dDocElemEnd = value;
            }
        }

        public void Assign(cSequence assignor)
        {
            // The list is emptied first and then filled from the other sequence, so afterwards it
            // holds the same cal objects in the same order. The file comment, the cal ID and the
            // tags are left as they were.
            dSeqArray.Clear();
            // ToArray takes a snapshot of the other list before the copy. The cal objects
            // themselves are shared, not copied.
            dSeqArray.AddRange(assignor.dSeqArray.ToArray());
        }
        /// <summary>
        /// This method clones the object to save it in the project container.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The new sequence has its own list of the same cal objects. Use Clone on each cal if
            // the copy must not share them.
            cSequence newSeq = new cSequence();
            for (int i = 0; i < SeqArray.Count; i++)
                newSeq.SeqArray.Add(SeqArray[i]);
            newSeq.FilenameComment = this.FilenameComment;

            // The private fields are set directly. The properties would give the same result,
            // since their setters only store the value.
            newSeq.dDocElem = this.dDocElem;
            newSeq.dCalID = this.dCalID;
            newSeq.dCalIDEnd = this.dCalIDEnd;
            newSeq.dDocElemEnd = this.dDocElemEnd;



            return newSeq;
        }

    }
}
