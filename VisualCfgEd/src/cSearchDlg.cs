/*
 * Lists every control and container name taken from the owning controller, and searches controls
 * by name, type, register address or completion state using the text in SearchNameTBx. Each search
 * button stores a start index in dCtrlr.Cfg.CurrSearchIndex. Search then stores the mode and calls
 * FindCtrl. A hit is mapped to a row by selecting its name in CtrlsLBx and reading SelectedIndex
 * back. Previous and last hits are found by repeated forward searches from row 0.
 */
using System;
using System.Windows.Forms;

using System.Collections.Generic;

using SPISupport;

namespace VisualCfgEd {
public partial class cSearchDlg : Form {
    /// <summary>
    /// Its Cfg holds the search index, mode and current control that this dialog writes, and MW
    /// supplies the tree to select in.
    /// </summary>
    private cCtrlr dCtrlr;

    public cSearchDlg(cCtrlr owner) {
	InitializeComponent();

	dCtrlr = owner;
	// UpdateCtrlList only adds items, so each call appends to whatever the boxes already hold.
	UpdateCtrlList();
    }

    void UpdateCtrlList() {
	List<cPage> pages = new List<cPage>();
	List<cPanel> panels = new List<cPanel>();
	List<cGroup> groups = new List<cGroup>();

	List<cCtrl> ctrls = dCtrlr.Owner.Control.GetAllCtrls
	 ("VisualCfgEd", ref pages, ref panels, ref groups);

	foreach(cCtrl c in ctrls) {
	    CtrlsLBx.Items.Add(c.Name);
	    }

	// Containers are listed pages first, then panels, then groups.
	foreach(cPage p in pages) {
	    CtrlContainersLBx.Items.Add(p.Name);
	    }
	foreach(cPanel p in panels) {
	    CtrlContainersLBx.Items.Add(p.Name);
	    }
	foreach(cGroup g in groups) {
	    CtrlContainersLBx.Items.Add(g.Name);
	    }

	// With an empty list SelectedIndex stays -1, and that -1 becomes the stored search index.
	if(CtrlsLBx.Items.Count > 0) CtrlsLBx.SelectedIndex = 0;
	dCtrlr.Cfg.CurrSearchIndex = CtrlsLBx.SelectedIndex;

	}

    private void SearchBtn_Click(object sender, EventArgs e) {
	}

    cCtrl Search() {
	cCtrl foundit = null;

	// Only the Ctrl criterion runs a search. With page, panel or group chosen, foundit stays null
	// and every caller shows the not-found message.
	if(SearchCtrlRBtn.Checked) {

	    if(SearchCtrlNameRBtn.Checked) {
		dCtrlr.Cfg.CurrSearchMode = (int)SearchMode.CTRL_NAME;
		foundit = dCtrlr.Owner.Control.FindCtrl("VisualCfgEd",
		 SearchNameTBx.Text);
		}

	    if(SearchCtrlTypeRBtn.Checked) {
		dCtrlr.Cfg.CurrSearchMode = (int)SearchMode.CTRL_TYPE;
		foundit = dCtrlr.Owner.Control.FindCtrl("VisualCfgEd",
		 SearchNameTBx.Text);
		}
	  
	    if(SearchCtrlRegAddrRBtn.Checked) {
		dCtrlr.Cfg.CurrSearchMode = (int)SearchMode.CTRL_REG_ADDR;
		foundit = dCtrlr.Owner.Control.FindCtrl("VisualCfgEd",
		 SearchNameTBx.Text);
		}

	    if(SearchCtrlNotCompletedRBtn.Checked) {
		dCtrlr.Cfg.CurrSearchMode = (int)SearchMode.CTRL_NOT_COMPLETED;
		// The not-completed search passes the literal "false" instead of the typed text.
		foundit = dCtrlr.Owner.Control.FindCtrl("VisualCfgEd",
		 "false");
		}
	    }

	return foundit;
	}

    private void SearchPrevBtn_Click(object sender, EventArgs e) {
	cCtrl foundit = null;
	cCtrl prevfoundit = null;
	int start = 0;

	dCtrlr.Cfg.CurrSearchIndex = CtrlsLBx.SelectedIndex;
	// With row 0 or no row selected, start stays 0, so any first match counts as at or after it
	// and the check below reports not found.
	if(dCtrlr.Cfg.CurrSearchIndex > 0) start = dCtrlr.Cfg.CurrSearchIndex;

	dCtrlr.Cfg.CurrSearchIndex = 0;
	foundit = Search();
	if(foundit == null) {
	    MessageBox.Show(SearchNameTBx.Text + " not found in search",
	     "Search Warning");
	    return;
	    }
	CtrlsLBx.SelectedItem = foundit.Name;

	// The first match is at or after the current row, so nothing lies before it.
	if(CtrlsLBx.SelectedIndex >= start) { 
	    MessageBox.Show(SearchNameTBx.Text + " not found in search",
	     "Search Warning");
	    return;
	    }

	dCtrlr.Cfg.CurrSearchIndex = CtrlsLBx.SelectedIndex;
	// Moves one row past the hit so the next Search starts later. At the last row the index stays
	// put: with 10 rows, a hit at 9 keeps 9.
	if(dCtrlr.Cfg.CurrSearchIndex + 1 < CtrlsLBx.Items.Count) {
	    dCtrlr.Cfg.CurrSearchIndex++;
	    }

	if(foundit != null) prevfoundit = foundit;
	// Walks the matches forward from index 0 until one lands on or passes start, keeping the one before it.
	// With matches at 2, 5 and 8 and start 8, the hits are 2, 5, then 8, so prevfoundit ends as 5.
	while(foundit != null) {
	    prevfoundit = foundit;
	    foundit = Search();
	    if(foundit != null) {
		CtrlsLBx.SelectedItem = foundit.Name;
		dCtrlr.Cfg.CurrSearchIndex = CtrlsLBx.SelectedIndex;

		if(dCtrlr.Cfg.CurrSearchIndex >= start) break;

		if(dCtrlr.Cfg.CurrSearchIndex + 1 < CtrlsLBx.Items.Count) {
		    dCtrlr.Cfg.CurrSearchIndex++;
		    }
		}
	    }
	if(prevfoundit != null) CtrlsLBx.SelectedItem = prevfoundit.Name;
	else 
	    MessageBox.Show(SearchNameTBx.Text + " not found in search",
	     "Search Warning");
	}

    private void SearchNextBtn_Click(object sender, EventArgs e) {
	cCtrl foundit = null;

	dCtrlr.Cfg.CurrSearchIndex = CtrlsLBx.SelectedIndex;
	// The bound uses <=, so with 10 rows and row 9 selected the index becomes 10. With no
	// selection (-1) it becomes 0.
	if(dCtrlr.Cfg.CurrSearchIndex + 1 <= CtrlsLBx.Items.Count) {
	    dCtrlr.Cfg.CurrSearchIndex++;

	    foundit = Search();
	    if(foundit != null) {
		CtrlsLBx.SelectedItem = foundit.Name;
		}
	    else MessageBox.Show(SearchNameTBx.Text + " not found in search",
	     "Search Warning");
	    }
	}

    private void SearchFirstBtn_Click(object sender, EventArgs e) {
	cCtrl foundit = null;

	dCtrlr.Cfg.CurrSearchIndex = 0;

	foundit = Search();
	if(foundit != null) {
	    CtrlsLBx.SelectedItem = foundit.Name;
	    }
	else MessageBox.Show(SearchNameTBx.Text + " not found in search",
	 "Search Warning");
	}

    private void SearchLastBtn_Click(object sender, EventArgs e) {
	cCtrl foundit = null;
	cCtrl prevfoundit = null;

	// Walks every hit from row 0 and keeps the latest non-null one in prevfoundit, which ends up
	// as the last match.
	dCtrlr.Cfg.CurrSearchIndex = 0;
	foundit = Search();
	if(foundit != null) {
	    CtrlsLBx.SelectedItem = foundit.Name;
	    dCtrlr.Cfg.CurrSearchIndex = CtrlsLBx.SelectedIndex;

	    if(dCtrlr.Cfg.CurrSearchIndex + 1 <= CtrlsLBx.Items.Count) {
		dCtrlr.Cfg.CurrSearchIndex++;
		}
	    }

	if(foundit != null) prevfoundit = foundit;
	while(foundit != null) {
	    prevfoundit = foundit;
	    foundit = Search();
	    if(foundit != null) {
		CtrlsLBx.SelectedItem = foundit.Name;
		dCtrlr.Cfg.CurrSearchIndex = CtrlsLBx.SelectedIndex;

		if(dCtrlr.Cfg.CurrSearchIndex + 1 <= CtrlsLBx.Items.Count) {
		    dCtrlr.Cfg.CurrSearchIndex++;
		    }
		}
	    }
	if(prevfoundit != null) CtrlsLBx.SelectedItem = prevfoundit.Name;
	else 
	    MessageBox.Show(SearchNameTBx.Text + " not found in search",
	     "Search Warning");
	}

    private void CtrlCollOwnersGoBtn_Click(object sender, EventArgs e) {
	}

    private void CtrlsGoBtn_Click(object sender, EventArgs e) {
	cCtrl ctrl = dCtrlr.Owner.Control.FindCtrl("VisualCfgEd",
	 (string)CtrlsLBx.SelectedItem);

	if(ctrl != null) {
	    dCtrlr.Cfg.CurrCtrl = ctrl;

	    // Passing true makes Nodes.Find search all tree levels for nodes keyed by the control
	    // name; the first one found is selected.
	    TreeNode[] nodes = dCtrlr.MW.TreeView1.Nodes.Find(ctrl.Name, true);
	    if(nodes.Length != 0) {
		dCtrlr.MW.TreeView1.SelectedNode = nodes[0];
		}

	    // Focus moves to the tree even when no node matched.
	    dCtrlr.MW.TreeView1.Select();
	    }
	}

    private void CopyTypeBtn_Click(object sender, EventArgs e) {
	SearchNameTBx.Text = CtrlTypesCmbBx.Text;
	}

    private void cSearchDlg_FormClosed(object sender, 
	 System.Windows.Forms.FormClosedEventArgs e) {
	// Closing resets the stored mode to name search.
	dCtrlr.Cfg.CurrSearchMode = (int)SearchMode.CTRL_NAME;
	}
    }
}
