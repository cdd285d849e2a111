/*
 * Wraps a Windows Forms GroupBox (cGroup) and a Panel (cPanel) together with the cCtrl objects
 * placed on them, and a cPanel also keeps a list of its cGroup objects. Each constructor reads the
 * container's Name (and cGroup also its Text) once and creates empty lists, which callers fill
 * through the read-only list properties. Clone returns a new wrapper whose new lists hold the same
 * cCtrl and cGroup objects. The name lookups return an Indexes value in which only the found
 * position is set and every other field is -1.
 */
using System;
using System.Collections.Generic;

namespace SPISupport
{
    public class cGroup : ICloneable
    {
        List<cCtrl> dCtrls;
        string dOwnerName;
        string dName;
        string dText;

        System.Windows.Forms.GroupBox dThegroup;

        int dLabelQty;

        //Add Independent Colors
        int dBkgColorR; 
        int dBkgColorG;
        int dBkgColorB;
        
        bool dCompleted;

        string dOldName;
        
        /// <summary>
        /// Held as a reference to a cCtrl, not as an index into dCtrls. Clone does not copy it, so
        /// a cloned group's InitialSelection is null.
        /// </summary>
        cCtrl dInitialSelection;

        /// <summary>
        /// groupbox must be non-null, because its Name and Text are read here; later changes to the
        /// GroupBox's Name or Text are not reflected.
        /// </summary>
        public cGroup(System.Windows.Forms.GroupBox groupbox, string ownername,
            int bkcr, int bkcg, int bkcb)
        {
            dCtrls = new List<cCtrl>();
            dThegroup = groupbox;
            dName = groupbox.Name;
            dOwnerName = ownername;
            dText = groupbox.Text;

            dBkgColorR = bkcr;
            dBkgColorG = bkcg;
            dBkgColorB = bkcb;
        }


        /// <summary>
        /// There is no setter, so the list object stays the same for the group's lifetime and
        /// callers add or remove cCtrl items through it.
        /// </summary>
        public List<cCtrl> Ctrls
        {
            get
            {
                return dCtrls;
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

        public string OwnerName
        {
            get
            {
                return dOwnerName;
            }
        }

        /// <summary>
        /// There is no setter; Clone writes dText directly, which works because it runs inside the
        /// class.
        /// </summary>
        public string Text
        {
            get
            {
                return dText;
            }
        }

        public System.Windows.Forms.GroupBox Thegroup
        {
            get
            {
                return dThegroup;
            }
        }

        public int LabelQty
        {
            get
            {
                return dLabelQty;
            }
            set 
            {
                dLabelQty = value;
            }
        }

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

        public cCtrl InitialSelection
        {
            get
            {
                return dInitialSelection;
            }
            set
            {
                dInitialSelection = value;
            }
        }

        /// <summary>
        /// Empties the list in place and drops the GroupBox reference. The cCtrl items are not
        /// cleared themselves, and a clone keeps its own list of them.
        /// </summary>
        public void Clear()
        {
            dCtrls.Clear();           
            dThegroup = null;
        }

        /// <summary>
        /// The GroupBox and every cCtrl are shared with the copy, not cloned. Name is set after the
        /// constructor, so a name changed through the setter replaces the GroupBox name that the
        /// constructor read.
        /// </summary>
        public object Clone()
        {
            cGroup grp = new cGroup(this.Thegroup, this.OwnerName, this.BkgColorR, this.BkgColorG, this.BkgColorB);
            
            for (int i = 0; i < this.Ctrls.Count; i++)
                grp.Ctrls.Add(this.Ctrls[i]);

            grp.Name = this.Name;
            grp.dText = this.Text;

            grp.LabelQty = this.LabelQty;

            grp.Completed = this.Completed;
            grp.OldName = this.OldName;
            return grp;
        }

        /// <summary>
        /// Linear search by exact, case-sensitive name in which the first match wins, so with
        /// controls named "A", "B", "A", the name "A" gives ctrl 0. Only ctrl is ever set, and it
        /// stays -1 when no name matches.
        /// </summary>
        public Indexes ConvertCtrlName2Index(string name)
        {
            // Indexes is filled field by field without new, so every field must be assigned before
            // it is returned.
            Indexes ndx;

            ndx.channel = -1;
            ndx.page = -1;
            ndx.panel = -1;
            ndx.group = -1;

            ndx.ctrl = -1;
            for (int i = 0; i < dCtrls.Count; i++)
            {
                if (dCtrls[i].Name == name)
                {
                    ndx.ctrl = i;                    
                    return ndx;
                }

            }


            return ndx;
        }
    }
    

    public class cPanel : ICloneable
    {
        List<cCtrl> dCtrls;
        List<cGroup> dGroups;
        string dOwnerName;
        string dName;

        System.Windows.Forms.Panel dThepanel;

        int dLabelQty;

        //Add Independent Colors
        int dBkgColorR;
        int dBkgColorG;
        int dBkgColorB;

        bool dCompleted;

        string dOldName;

        /// <summary>
        /// panel must be non-null, because its Name is read here; unlike cGroup, no text is taken
        /// from the container.
        /// </summary>
        public cPanel(System.Windows.Forms.Panel panel, string ownername,
            int bkcr, int bkcg, int bkcb)
        {
            dCtrls = new List<cCtrl>();
            dGroups = new List<cGroup>();
            dThepanel = panel;
            dName = panel.Name;
            dOwnerName = ownername;

            dBkgColorR = bkcr;
            dBkgColorG = bkcg;
            dBkgColorB = bkcb;
        }


        public List<cCtrl> Ctrls
        {
            get
            {
                return dCtrls;
            }
        }

        public List<cGroup> Groups
        {
            get
            {
                return dGroups;
            }
        }

        public string OwnerName
        {
            get
            {
                return dOwnerName;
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

        public System.Windows.Forms.Panel Thepanel
        {
            get
            {
                return dThepanel;
            }
        }

        public int LabelQty
        {
            get
            {
                return dLabelQty;
            }
            set
            {
                dLabelQty = value;
            }
        }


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

        /// <summary>
        /// Empties both lists in place and drops the Panel reference. The groups and controls
        /// themselves are not cleared, so clones that share them are unaffected.
        /// </summary>
        public void Clear()
        {
            dCtrls.Clear();
            dGroups.Clear();
            dThepanel = null;
        }

        /// <summary>
        /// Groups are shared, not cloned, so a change made to a group through either panel shows in
        /// both.
        /// </summary>
        public object Clone()
        {
            cPanel pan = new cPanel(this.Thepanel, this.OwnerName, this.BkgColorR, this.BkgColorG, this.BkgColorB);

            for (int i = 0; i < this.Ctrls.Count; i++)
                pan.Ctrls.Add(this.Ctrls[i]);

            for (int i = 0; i < this.Groups.Count; i++)
                pan.Groups.Add(this.Groups[i]);

            pan.Name = this.Name;

            pan.Completed = this.Completed;
            pan.OldName = this.OldName;
            return pan;
        }

        /// <summary>
        /// Searches only this panel's dGroups and sets only group; with duplicate names, the first
        /// match wins, and group stays -1 when none matches.
        /// </summary>
        public Indexes ConvertGrpName2Index(string name)
        {
            Indexes ndx;

            ndx.channel = -1;
            ndx.page = -1;
            ndx.panel = -1;
            ndx.group = -1;

            ndx.ctrl = -1;
            for (int i = 0; i < this.dGroups.Count; i++)
            {
                if (this.dGroups[i].Name == name)
                {
                    ndx.group = i;                    
                    return ndx;
                }

            }


            return ndx;
        }

        /// <summary>
        /// Searches only the panel's own Ctrls list, not the controls inside its groups, which are
        /// found through each cGroup's own ConvertCtrlName2Index.
        /// </summary>
        public Indexes ConvertCtrlName2Index(string name)
        {
            Indexes ndx;

            ndx.channel = -1;
            ndx.page = -1;
            ndx.panel = -1;
            ndx.group = -1;

            ndx.ctrl = -1;
            for (int i = 0; i < this.dCtrls.Count; i++)
            {
                if (this.dCtrls[i].Name == name)
                {
                    ndx.ctrl = i;
                    return ndx;
                }

            }


            return ndx;
        }
       
    }
}
