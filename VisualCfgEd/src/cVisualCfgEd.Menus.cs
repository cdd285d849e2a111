/*
 * Menu handlers of the editor form that add groups and controls under the node selected in the
 * tree view, and that open and save page cfg/cal files, pages group files, device info files and
 * device cfg files. All state passes through dCtrlr.Cfg. A handler writes the type, size,
 * filenames or flags into it before calling the dialog or the dCtrlr.Files routine that reads
 * them. Every new-control handler runs the same sequence: check the tree selection, set Cfg.Type,
 * size the control, show cBaseCtrlInfoDlg, and on OK call CreateCtrl and then SetOPMode(true).
 * File routines return an int, and every nonzero result is reported in a message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SPISupport;
using System.Collections.Generic;
using System.IO;

namespace VisualCfgEd
{

    public partial class cVisualCfgEd : Form
    {
        /// <summary>
        /// Builds a GroupBox from the values in dCtrlr.Cfg and registers it in two places. The
        /// model gets a cGroup in the owning panel's Groups list. The UI gets the GroupBox as a
        /// child of that panel's control on the selected tab page. A tree node is added for it and
        /// it becomes the selected group. The owner is the selected tree node, or Cfg.Owner when
        /// the control is being loaded from a file.
        /// </summary>
        public void CreateGroup()
        {
            string ownername = "";
            int page;
            int panel;
            int index;
            int left = 0;
            int top = 0;
            int width = 0;
            int height = 0;

            GroupBox group = new GroupBox();
            group.Name = dCtrlr.Cfg.Ctrlname;
            group.Text = dCtrlr.Cfg.Text;
            group.BackColor = Color.FromArgb(dCtrlr.Cfg.BkColorR,
                                 dCtrlr.Cfg.BkColorG, dCtrlr.Cfg.BkColorB);
            // The group's mouse and paint events go to the form's Grp handlers, so it reacts to
            // input like the other controls the editor creates.
            group.MouseDown += new MouseEventHandler(GrpOnMouseDown);
            group.MouseMove += new MouseEventHandler(GrpOnMouseMove);
            group.MouseUp += new MouseEventHandler(GrpOnMouseUp);
            group.Paint += new PaintEventHandler(GrpOnPaint);

            // Any positive auto-placement direction lets the form compute the bounds. The size
            // comes first because GetCtrlPosition takes the width and height as inputs. If the
            // direction is negative and the control is not from a file, neither this block nor the
            // ones below set the bounds, so the GroupBox keeps its default size and location.
            if (dCtrlr.Cfg.CtrlAutoPlacementDirection > 0)
            {
                GetCtrlSize(ref width, ref height);
                group.Width = width;
                group.Height = height;

                GetCtrlPosition(ref left, ref top, width, height, true);
                group.Left = left;
                group.Top = top;
            }

            ownername = treeView1.SelectedNode.Text;

            // Direction 0 means manual placement, so the bounds are copied unchanged from Cfg.
            if (dCtrlr.Cfg.CtrlAutoPlacementDirection == 0)
            {
                group.Left = dCtrlr.Cfg.Left;
                group.Top = dCtrlr.Cfg.Top;
                group.Width = dCtrlr.Cfg.Width;
                group.Height = dCtrlr.Cfg.Height;
            }
            // This block runs last, so a control read from a file always gets its stored owner and
            // bounds, overriding any auto-placement computed above.
            if (dCtrlr.Cfg.CtrlFromFile)
            {
                ownername = dCtrlr.Cfg.Owner;
                group.Left = dCtrlr.Cfg.Left;
                group.Top = dCtrlr.Cfg.Top;
                group.Width = dCtrlr.Cfg.Width;
                group.Height = dCtrlr.Cfg.Height;
            }

            // The owner name is mapped to page and panel indexes. index is the position of that
            // panel's control inside the selected tab page's Controls, so the panel must be a
            // direct child of the currently selected tab page.
            Indexes indexes = dCtrlr.Cfg.CurrChan.ConvertPanelName2Index(ownername);
            page = indexes.page;
            panel = indexes.panel;
            index = tabControl1.TabPages[tabControl1.SelectedIndex].Controls.IndexOf(
                                           dCtrlr.Cfg.CurrChan.Pages[page].Panels[panel].Thepanel);

                // The model object keeps the GroupBox together with its owner name and background
                // color. It is also stored as CurrGrp, so later code working on the current group
                // uses this one.
                cGroup dgroup = new cGroup(group, ownername,
                                        dCtrlr.Cfg.BkColorR,
                                        dCtrlr.Cfg.BkColorG,
                                        dCtrlr.Cfg.BkColorB);

                dCtrlr.Cfg.CurrChan.Pages[page].Panels[panel].Groups.Add(dgroup);
                dCtrlr.Cfg.CurrGrp = dgroup;

            // The GroupBox is parented to the panel control, not to the tab page, so its Left and
            // Top are relative to the panel.
            tabControl1.TabPages[tabControl1.SelectedIndex].Controls[index].Controls.Add(group);

            // Adds a tree node named by Cfg.Ctrlname so the new group can be selected in the tree
            // view.
            TreeViewAddNode(dCtrlr.Cfg.Ctrlname, 2);
            dSelectedGrp = group;
        }

        #region Form Events

        /// <summary>
        /// Creates a descriptive label. This is the only new-control handler that resets ReadWrite
        /// and Usage to 0. The other handlers leave in Cfg whatever values the previous control
        /// left there.
        /// </summary>
        private void NewDLblTSMItem_Click(object sender, EventArgs e)
        {
            // The selection check is a substring test on the node text: any node whose text
            // contains "Pnl" counts as a panel.
            if (!treeView1.SelectedNode.Text.Contains("Pnl"))
            {
                MessageBox.Show("Pleaase select a panel to create the descriptive label under.", "Operator Error");
                return;
            }
            dCtrlr.Cfg.Type = "Dlbl";
            dCtrlr.Cfg.ReadWrite = 0;
            dCtrlr.Cfg.Usage = 0;
            // The current Cfg size seeds GetCtrlSize, which may replace it by reference. The
            // result is written back so the dialog below starts from it.
            int width = dCtrlr.Cfg.Width;
            int height = dCtrlr.Cfg.Height;
            GetCtrlSize(ref width, ref height);
            dCtrlr.Cfg.Width = width;
            dCtrlr.Cfg.Height = height;

            // The dialog receives dCtrlr itself and edits the shared Cfg. If the user cancels, no
            // control is created, but Type and the size written above stay in Cfg.
            cBaseCtrlInfoDlg dlg = new cBaseCtrlInfoDlg(dCtrlr);

            // CreateCtrl builds the control from the values the dialog left in Cfg.
            // SetOPMode(true) is then called only when a control was actually created.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                CreateCtrl();
                dCtrlr.Control.SetOPMode(true);
            }
        }
        /// <summary>
        /// Same sequence as the descriptive label, with type code "Lbl". ReadWrite and Usage keep
        /// their previous values.
        /// </summary>
        private void NewLblTSMItem_Click(object sender, EventArgs e)
        {
            if (!treeView1.SelectedNode.Text.Contains("Pnl"))
            {
                MessageBox.Show("Pleaase select a panel to create the label under.", "Operator Error");
                return;
            }
            dCtrlr.Cfg.Type = "Lbl";
            int width = dCtrlr.Cfg.Width;
            int height = dCtrlr.Cfg.Height;
            GetCtrlSize(ref width, ref height);
            dCtrlr.Cfg.Width = width;
            dCtrlr.Cfg.Height = height;

            cBaseCtrlInfoDlg dlg = new cBaseCtrlInfoDlg(dCtrlr);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                CreateCtrl();
                dCtrlr.Control.SetOPMode(true);
            }
        }
       
        /// <summary>
        /// Same sequence with type code "Btn". The button is placed under the selected panel.
        /// </summary>
        private void NewBtnTSMItem_Click(object sender, EventArgs e)
        {
            if (!treeView1.SelectedNode.Text.Contains("Pnl"))
            {
                MessageBox.Show("Pleaase select a panel to create the button under.", "Operator Error");
                return;
            }
            dCtrlr.Cfg.Type = "Btn";
            int width = dCtrlr.Cfg.Width;
            int height = dCtrlr.Cfg.Height;
            GetCtrlSize(ref width, ref height);
            dCtrlr.Cfg.Width = width;
            dCtrlr.Cfg.Height = height;

            cBaseCtrlInfoDlg dlg = new cBaseCtrlInfoDlg(dCtrlr);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                CreateCtrl();
                dCtrlr.Control.SetOPMode(true);
            }
        }
        /// <summary>
        /// Same sequence with type code "ChkBx".
        /// </summary>
        private void NewChkBxTSMItem_Click(object sender, EventArgs e)
        {
            if (!treeView1.SelectedNode.Text.Contains("Pnl"))
            {
                MessageBox.Show("Pleaase select a panel to create the checkbox under.", "Operator Error");
                return;
            }
            dCtrlr.Cfg.Type = "ChkBx";
            int width = dCtrlr.Cfg.Width;
            int height = dCtrlr.Cfg.Height;
            GetCtrlSize(ref width, ref height);
            dCtrlr.Cfg.Width = width;
            dCtrlr.Cfg.Height = height;

            cBaseCtrlInfoDlg dlg = new cBaseCtrlInfoDlg(dCtrlr);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                CreateCtrl();
                dCtrlr.Control.SetOPMode(true);
            }
        }
        /// <summary>
        /// Radio buttons are the only controls here that must go under a group. The check looks for
        /// "Grp" in the selected node text, where the other handlers look for "Pnl".
        /// </summary>
        private void NewRBtnTSMItem_Click(object sender, EventArgs e)
        {
            if (!treeView1.SelectedNode.Text.Contains("Grp"))
            {
                MessageBox.Show("Pleaase select a groupbox to create the radio button under.", "Operator Error");
                return;
            }
            dCtrlr.Cfg.Type = "RBtn";
            int width = dCtrlr.Cfg.Width;
            int height = dCtrlr.Cfg.Height;
            GetCtrlSize(ref width, ref height);
            dCtrlr.Cfg.Width = width;
            dCtrlr.Cfg.Height = height;

            cBaseCtrlInfoDlg dlg = new cBaseCtrlInfoDlg(dCtrlr);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                CreateCtrl();
                dCtrlr.Control.SetOPMode(true);
            }
        }
        /// <summary>
        /// Same sequence with type code "CmbBx".
        /// </summary>
        private void NewCmbBxTSMItem_Click(object sender, EventArgs e)
        {
            if (!treeView1.SelectedNode.Text.Contains("Pnl"))
            {
                MessageBox.Show("Pleaase select a panel to create the combobox under.", "Operator Error");
                return;
            }
            dCtrlr.Cfg.Type = "CmbBx";
            int width = dCtrlr.Cfg.Width;
            int height = dCtrlr.Cfg.Height;
            GetCtrlSize(ref width, ref height);
            dCtrlr.Cfg.Width = width;
            dCtrlr.Cfg.Height = height;

            cBaseCtrlInfoDlg dlg = new cBaseCtrlInfoDlg(dCtrlr);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                CreateCtrl();
                dCtrlr.Control.SetOPMode(true);
            }
        }
        /// <summary>
        /// Same sequence with type code "LBx".
        /// </summary>
        private void NewLBxTSMItem_Click(object sender, EventArgs e)
        {
            if (!treeView1.SelectedNode.Text.Contains("Pnl"))
            {
                MessageBox.Show("Pleaase select a panel to create the listbox under.", "Operator Error");
                return;
            }
            dCtrlr.Cfg.Type = "LBx";
            int width = dCtrlr.Cfg.Width;
            int height = dCtrlr.Cfg.Height;
            GetCtrlSize(ref width, ref height);
            dCtrlr.Cfg.Width = width;
            dCtrlr.Cfg.Height = height;

            cBaseCtrlInfoDlg dlg = new cBaseCtrlInfoDlg(dCtrlr);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                CreateCtrl();
                dCtrlr.Control.SetOPMode(true);
            }
        }
        /// <summary>
        /// Same sequence with type code "TBx".
        /// </summary>
        private void NewTBxTSMItem_Click(object sender, EventArgs e)
        {
            if (!treeView1.SelectedNode.Text.Contains("Pnl"))
            {
                MessageBox.Show("Pleaase select a panel to create the textbox under.", "Operator Error");
                return;
            }
            dCtrlr.Cfg.Type = "TBx";
            int width = dCtrlr.Cfg.Width;
            int height = dCtrlr.Cfg.Height;
            GetCtrlSize(ref width, ref height);
            dCtrlr.Cfg.Width = width;
            dCtrlr.Cfg.Height = height;

            cBaseCtrlInfoDlg dlg = new cBaseCtrlInfoDlg(dCtrlr);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                CreateCtrl();
                dCtrlr.Control.SetOPMode(true);
            }
        }
        /// <summary>
        /// Same sequence with type code "CSldr".
        /// </summary>
        private void NewSliderTSMItem_Click(object sender, EventArgs e)
        {
            if (!treeView1.SelectedNode.Text.Contains("Pnl"))
            {
                MessageBox.Show("Pleaase select a panel to create the slider under.", "Operator Error");
                return;
            }
            dCtrlr.Cfg.Type = "CSldr";
            int width = dCtrlr.Cfg.Width;
            int height = dCtrlr.Cfg.Height;
            GetCtrlSize(ref width, ref height);
            dCtrlr.Cfg.Width = width;
            dCtrlr.Cfg.Height = height;

            cBaseCtrlInfoDlg dlg = new cBaseCtrlInfoDlg(dCtrlr);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                CreateCtrl();
                dCtrlr.Control.SetOPMode(true);
            }
        }
        /// <summary>
        /// Same sequence with type code "CSpinr".
        /// </summary>
        private void NewSpinnerTSMItem_Click(object sender, EventArgs e)
        {
            if (!treeView1.SelectedNode.Text.Contains("Pnl"))
            {
                MessageBox.Show("Pleaase select a panel to create the spinner under.", "Operator Error");
                return;
            }
            dCtrlr.Cfg.Type = "CSpinr";
            int width = dCtrlr.Cfg.Width;
            int height = dCtrlr.Cfg.Height;
            GetCtrlSize(ref width, ref height);
            dCtrlr.Cfg.Width = width;
            dCtrlr.Cfg.Height = height;

            cBaseCtrlInfoDlg dlg = new cBaseCtrlInfoDlg(dCtrlr);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                CreateCtrl();
                dCtrlr.Control.SetOPMode(true);
            }
        }

       
        /// <summary>
        /// Makes sure a Pages folder exists under the working directory, then lets the user pick a
        /// .cfp file starting from Cfg.InitialDirectory. A file is loaded only if CheckPageCfg
        /// accepts it.
        /// </summary>
        private void CfgPageOpenTSMItem_Click(object sender, EventArgs e) // opens a page cfg file
        {
            bool found = false;
            DirectoryInfo startDir = new DirectoryInfo(".");
            // Refresh makes the DirectoryInfo re-read the file system before its subdirectories
            // are listed.
            startDir.Refresh();
            FileInfo thisFile;
            OpenFileDialog dlg;
            VisualCfgEdInfo tinfo;

            // The folder is found by an exact, case-sensitive name match on the immediate
            // subdirectories of the working directory.
            foreach (DirectoryInfo dir in startDir.GetDirectories())
            {
                if (dir.Name == "Pages")
                {
                    found = true;
                    break;
                }
            }
            if (!found)
                startDir.CreateSubdirectory(".\\Pages");

            dlg = new OpenFileDialog();

            dlg.InitialDirectory = dCtrlr.Cfg.InitialDirectory;

            dlg.Filter = "Page Cfg files (*.cfp)|*.cfp|All files (*.*)|*.*";
            dlg.FilterIndex = 1;
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The name is stored in Cfg.CfgFilename before the read. The cal file is read only
                // when the cfg read succeeds, because its name comes from Cfg.CalFilename after
                // that read.
                if (dCtrlr.Files.CheckPageCfg(dlg.FileName))
                {
                    dCtrlr.Cfg.CfgFilename = dlg.FileName;
                    if (dCtrlr.Files.ReadPageCfg(dlg.FileName) != 0)
                    {
                        MessageBox.Show("Error In Reading Page Cfg File", "File Error");
                    }
                    else
                    {
                        tinfo = new VisualCfgEdInfo();
                        // OnAnyChange is raised only if a handler is attached. It receives a fresh
                        // VisualCfgEdInfo, which carries no data from this file.
                        if (OnAnyChange != null)
                        {
                            OnAnyChange(this, tinfo);
                        }

                        if (dCtrlr.Files.ReadPageCal(dCtrlr.Cfg.CalFilename) != 0)
                        {
                            MessageBox.Show("Error In Reading Page Cal File", "File Error");
                        }
                    }

                    // SetOPMode(true) runs whenever the file passed CheckPageCfg, even if reading
                    // it failed.
                    dCtrlr.Control.SetOPMode(true);
                }

                // The chosen file's folder becomes the next starting directory, even when
                // CheckPageCfg rejected the file.
                thisFile = new FileInfo(dlg.FileName);
                dCtrlr.Cfg.InitialDirectory = thisFile.DirectoryName;
            }
        }
       
        /// <summary>
        /// Saves the page found from the tree under a name the user chooses. The dialog proposes
        /// the page's current CfgFilename. The cal file is always saved after the cfg file, even if
        /// the cfg save failed.
        /// </summary>
        private void CfgPageCopyAsTSMItem_Click(object sender, EventArgs e) // saves a page cfg file
        {

            int mycurrpageptr = FindPageIndexInTree();
            cPage mypage = dCtrlr.Control.FindPage(treeView1.Nodes[mycurrpageptr].Text);

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.InitialDirectory = ".\\Pages";
            dlg.Filter = "Page cfg files (*.cfp)|*.cfp|All files (*.*)|*.*";
            dlg.FilterIndex = 1;
            dlg.RestoreDirectory = true;
            dlg.FileName = mypage.CfgFilename;

            string calname;

            if (dlg.ShowDialog() == DialogResult.OK)
            {           
                
                if (dCtrlr.Files.SavePageCfg(mypage, dlg.FileName, true) != 0)
                {
                    MessageBox.Show(treeView1.SelectedNode.Text + " failed to save.", "Page Save Error");
                }

                // The cal name replaces the last two characters of the chosen name with "ap". For
                // example, "Main.cfp" keeps "Main.c" and becomes "Main.cap". A name without the
                // .cfp extension is changed the same way, so "x.txt" becomes "x.tap".
                calname = dlg.FileName.Substring(0, (dlg.FileName.Length - 2)) + "ap";
    
                if (dCtrlr.Files.SavePageCal(mypage, calname) != 0)
                {
                    MessageBox.Show(treeView1.SelectedNode.Text + " failed to save.", "Page Save Error");
                }
                  
            }
        }

        private void RemoveFromPagesGrpFile()
        {
        }

        /// <summary>
        /// Lets the user choose a .pgp file, starting at Cfg.PagesGrpPath, and has the Files object
        /// save the pages group there. The chosen name is passed only to SavePagesGrpFile;
        /// Cfg.PagesGrpFilename is not updated.
        /// </summary>
        private void AddToPagesGrpFile()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.InitialDirectory = dCtrlr.Cfg.PagesGrpPath;
            dlg.Filter = "Pages group files (*.pgp)|*.pgp|All files (*.*)|*.*";
            dlg.FilterIndex = 1;
            dlg.RestoreDirectory = true;
            dlg.FileName = dCtrlr.Cfg.PagesGrpFilename;
            DirectoryInfo startDir = new DirectoryInfo(".");

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (dCtrlr.Files.SavePagesGrpFile(dlg.FileName) != 0)
                {
                    MessageBox.Show(dlg.FileName + " failed to save.", "Pages Grp Save Error");
                }
            }
        }

        /// <summary>
        /// Opens a pages group file and loads each page cfg file listed in it. The chosen name is
        /// kept in Cfg.PagesGrpFilename.
        /// </summary>
        private void GrpPagesOpenTSMItem_Click(object sender, EventArgs e) // openes a pages group file
        {
            OpenFileDialog dlg = new OpenFileDialog();
            VisualCfgEdInfo vec;
            dlg.InitialDirectory = ".\\Pages";
            dlg.Filter = "Pages group files (*.pgp)|*.pgp|All files (*.*)|*.*";
            dlg.FilterIndex = 1;
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                dCtrlr.Cfg.PagesGrpFilename = dlg.FileName;
                List<string> filenames = dCtrlr.Files.ReadPagesGrpFile(dlg.FileName);

                    // An empty list covers both a read failure and a file with no entries. The two
                    // cases cannot be told apart here.
                    if (filenames.Count == 0)
                    {
                        MessageBox.Show("Error In Reading Pages Grp File Or File Is Empty", "File Error");
                    }
                    else
                    {
                        // Each file gets the same check, read, notify and cal-read sequence as a
                        // single page open. A failure in one file is reported and the loop
                        // continues with the next file. Files that fail CheckPageCfg are skipped
                        // without a message.
                        foreach (string filename in filenames)
                        {
                            if (dCtrlr.Files.CheckPageCfg(filename))
                            {
                                // read the thing
                                dCtrlr.Cfg.CfgFilename = filename;
                                if (dCtrlr.Files.ReadPageCfg(filename) != 0)
                                {
                                    MessageBox.Show("Error In Reading Page Cfg File", "File Error");
                                }
                                else
                                {
                                    vec = new VisualCfgEdInfo();
                                    if (OnAnyChange != null)
                                        OnAnyChange(this, vec);

                                    if (dCtrlr.Files.ReadPageCal(dCtrlr.Cfg.CalFilename) != 0)
                                    {
                                        MessageBox.Show("Error In Reading Page Cal File", "File Error");
                                    }
                                }
                                
                            }
                        }

                    }
                // Operating mode is set once, after the whole list has been processed, and also
                // when the list was empty.
                dCtrlr.Control.SetOPMode(true);

            }

        }
        /// <summary>
        /// Only records which pages group file to use; nothing is read here. The open dialog by
        /// default requires the chosen file to exist.
        /// </summary>
        private void SetGrpPagesFilename()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = ".\\Pages";
            dlg.Filter = "Pages group files (*.pgp)|*.pgp|All files (*.*)|*.*";
            dlg.FilterIndex = 1;
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                dCtrlr.Cfg.PagesGrpFilename = dlg.FileName;
            }
        }


     
        /// <summary>
        /// The chosen name reaches CreateGrpPage only through Cfg.PagesGrpFilename, because that
        /// call takes no arguments. It must therefore be stored first.
        /// </summary>
        private void CreateGrpPageTSMItem_Click(object sender, EventArgs e)
        {

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.InitialDirectory = dCtrlr.Cfg.PagesGrpPath;
            dlg.Filter = "Pages group files (*.pgp)|*.pgp|All files (*.*)|*.*";
            dlg.FilterIndex = 1;
            dlg.RestoreDirectory = true;
            dlg.FileName = dCtrlr.Cfg.PagesGrpFilename;
            DirectoryInfo startDir = new DirectoryInfo(".");

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                dCtrlr.Cfg.PagesGrpFilename = dlg.FileName;
                dCtrlr.Control.CreateGrpPage();
                
            }
        }

        /// <summary>
        /// ReNameGrpPagesPaths runs even if the user cancels the file choice. In that case it works
        /// on whatever pages group filename Cfg already held.
        /// </summary>
        private void RenameGrpPagesPathsTSMItem_Click(object sender, EventArgs e)
        {
            SetGrpPagesFilename();
            dCtrlr.Files.ReNameGrpPagesPaths();
        }
        /// <summary>
        /// Reads a device info (.dif) file. Nothing else is loaded and operating mode is not
        /// changed.
        /// </summary>
        private void DevInfoOpenTSMItem_Click(object sender, EventArgs e) // opens a dif file
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = ".\\Pages";
            dlg.Filter = "Dif files (*.dif)|*.dif|All files (*.*)|*.*";
            dlg.FilterIndex = 1;
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (dCtrlr.Files.ReadDeviceInfo(dlg.FileName) != 0)
                {
                    MessageBox.Show("Error In Reading Device Info File", "File Error");
                    return;
                }
            }
        }
        /// <summary>
        /// Unlike the full device cfg open, this skips CheckPageCfg and loads no device cfg, cal
        /// data or controls.
        /// </summary>
        private void DevCfgOpenForInfoTSMItem_Click(object sender, EventArgs e) // opens a cfg file
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = ".\\Cfgs";
            dlg.Filter = "Cfg files (*.cfg)|*.cfg|All files (*.*)|*.*";
            dlg.FilterIndex = 1;
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK) // for reading the device info - don't generate files for opening
            {
                if (dCtrlr.Files.ReadDeviceInfo(dlg.FileName) != 0)
                {
                    MessageBox.Show("Error In Reading Device Info File", "File Error");
                    return;
                }
            }
        }
        /// <summary>
        /// If the device info file's base name differs from the device cfg base name, the user may
        /// rename it to the cfg base plus ".dif". Cancel keeps the current name. Either way, the
        /// save dialog proposes Cfg.DeviceInfoFilename.
        /// </summary>
        private void DevInfoCopyAsTSMItem_Click(object sender, EventArgs e) // saves the dif files
        {

            if (dCtrlr.Files.ExtractFilenameBase(dCtrlr.Cfg.DeviceInfoFilename) != dCtrlr.Cfg.DeviceCfgFilenameBase)
            {
                if (MessageBox.Show("Do you want to change the device info name to that of the device cfg name?",
                          "Warning! Device info name does not equal device cfg name.",
                          MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    dCtrlr.Cfg.DeviceInfoFilename = dCtrlr.Cfg.DeviceCfgFilenameBase + ".dif";
                }
            }

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.InitialDirectory = ".\\Pages";
            dlg.Filter = "Dif files (*.dif)|*.dif|All files (*.*)|*.*";
            dlg.FilterIndex = 1;
            dlg.RestoreDirectory = true;
            dlg.FileName = dCtrlr.Cfg.DeviceInfoFilename;

            if (dlg.ShowDialog() == DialogResult.OK)
            {

                if (dCtrlr.Files.SaveDeviceInfo(dlg.FileName) != 0)
                {
                    MessageBox.Show("Error In Saving Device Info File", "File Error");
                    return;
                }
            }

        }
       
        /// <summary>
        /// Stores the chosen folder, shows it in the status label and writes the INI file. The INI
        /// file is written into Cfg.InitialDirectory, which a page open changes to the folder of
        /// the last page opened. The INI location therefore follows that folder.
        /// </summary>
        private void SetPageCfgPathTSMItem_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbdlg = new FolderBrowserDialog();
            fbdlg.Description = "Select the path for page cfg files that will be generated by a device cfg open.";
            if (fbdlg.ShowDialog() == DialogResult.OK)
            {
                dCtrlr.Cfg.PageCfgPath = fbdlg.SelectedPath;
                PageCfgPathStatusLbl.Text = fbdlg.SelectedPath;
                dCtrlr.Files.SaveINIFile(dCtrlr.Cfg.InitialDirectory + "\\" + dCtrlr.Cfg.VisualCfgEdINIFilename);
            }
        }
        /// <summary>
        /// Loads a full device cfg. The device info part is read first, then the device cfg, then
        /// the device cal file, and then the owner's register indexes and controls. Errors are
        /// reported but do not stop the later steps.
        /// </summary>
        private void DevCfgOpenTSMItem_Click(object sender, EventArgs e) // opens a cfg file
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = ".\\Cfgs";
            dlg.Filter = "Cfg files (*.cfg)|*.cfg|All files (*.*)|*.*";
            dlg.FilterIndex = 1;
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (dCtrlr.Files.CheckPageCfg(dlg.FileName)) // for reading the device cfg - do generate files for opening
                {
                    if (dCtrlr.Files.ReadDeviceInfo(dlg.FileName) != 0)
                    {
                        MessageBox.Show("Error In Reading Device Info Portion Of Cfg File", "File Error");
                    }
                    else
                    {
                        // The device info name is the cfg name with its last four characters
                        // swapped for ".dif", so "Dev.cfg" becomes "Dev.dif". It is set only when
                        // the info read succeeded.
                        dCtrlr.Cfg.DeviceInfoFilename = dlg.FileName.Substring(0, dlg.FileName.Length - 4) + ".dif";
                    }

                    // The flag stays on only while the cfg, cal and controls are loaded and
                    // operating mode is set. It is cleared right after SetOPMode.
                    dCtrlr.Cfg.PageAddedFromCfg = true; // page is being added from Cfg - turn off selection process

                    dCtrlr.Cfg.DeviceCfgFilenameBase = dCtrlr.Files.ExtractFilenameBase(dlg.FileName);

                    dCtrlr.Cfg.DeviceCfgFilename = dlg.FileName;
                    if (dCtrlr.Files.ReadDevCfg(dlg.FileName) != 0)
                    {
                        MessageBox.Show("Error In Reading Device Cfg Portion Of Cfg File", "File Error");
                    }

                    // The cal file named in Cfg.DeviceCalFilename is read after ReadDevCfg, so the
                    // device cfg read is expected to have set that name.
                    if (dCtrlr.Files.ReadDeviceCal(dCtrlr.Cfg.DeviceCalFilename) != 0)
                    {
                        MessageBox.Show("Error In Reading Device Cal File", "File Error");
                    }

                    dCtrlr.Owner.Control.LoadRegIndexes("VisualCfgEd");
                    dCtrlr.Owner.Control.LoadCtrls("VisualCfgEd", true, 0);

                    dCtrlr.Control.SetOPMode(true);
                    
                    dCtrlr.Cfg.PageAddedFromCfg = false;

                    UpdateMWCaption(true);

                    // With a page cfg path configured, the pages group file is named after the
                    // device cfg base inside that path, so base "Dev" with path "Out" gives
                    // "Out\Dev.pgp". The group page is then created there. Without a path, no
                    // group page is created.
                    if (dCtrlr.Cfg.PageCfgPath != null && dCtrlr.Cfg.PageCfgPath != "")
                    {
                        // prepend the PageCfgPath to the pgp filename
                        dCtrlr.Cfg.PagesGrpFilename = dCtrlr.Cfg.PageCfgPath + "\\" +
                                 dCtrlr.Cfg.DeviceCfgFilenameBase + ".pgp";
                        
                        dCtrlr.Control.CreateGrpPage();
                    }
                }
            }
        }
        /// <summary>
        /// Hands the page cfg and cal path conversion to the controller. No dialog or confirmation
        /// is shown.
        /// </summary>
        private void ConvertDevCfgPathToSelPathTSMItem_Click(object sender, EventArgs e)
        {
            dCtrlr.Control.ReNamePageCfgAndCalPaths();
        }
        

        /// <summary>
        /// Writes all pages out as one device cfg file chosen by the user, then creates the
        /// matching device cal file.
        /// </summary>
        private void ConvertPagesToDevCfgTSMItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.InitialDirectory = ".\\Cfgs";
            dlg.Filter = "Cfg files (*.cfg)|*.cfg|All files (*.*)|*.*";
            dlg.FilterIndex = 1;
            dlg.RestoreDirectory = true;
            dlg.FileName = dCtrlr.Cfg.DeviceCfgFilename;

            bool ok = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                dCtrlr.Cfg.DeviceCfgFilename = dlg.FileName;

                // An empty cal name is derived from the cfg name by replacing its last two
                // characters with "ap", so "Dev.cfg" becomes "Dev.cap".
                if(dCtrlr.Cfg.DeviceCalFilename == "") // gets around cal filename not ever having been set
                {
                    dCtrlr.Cfg.DeviceCalFilename = dCtrlr.Cfg.DeviceCfgFilename.Substring(0,
                                                             dCtrlr.Cfg.DeviceCfgFilename.Length - 2) + "ap";
                }

                // When the cfg and cal names do not match, Cancel stops the conversion and OK goes
                // ahead with the names as they are.
                if (!CfgAndCalFilenamesEqual())
                {
                    if (MessageBox.Show("Do you want to continue in converting or cancel and change the cal filename?",
                          "Warning, Cfg and Cal Filenames are different!",
                          MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        ok = false;
                    }
                }
                
                if (ok)
                {
                    // The cal file is created even if the cfg conversion reported an error. Each
                    // step shows its own message.
                    if (dCtrlr.Files.ConvertPagesToDevCfg() != 0)
                    {
                        MessageBox.Show("Error In Saving Complex Device Cfg File", "File Error");

                    }
                    if (dCtrlr.Files.CreateDevCalFile() != 0)
                    {
                        MessageBox.Show("Error In Saving Complex Device Cal File", "File Error");
                    }
                }
            }
        }

        /// <summary>
        /// Shows the device info dialog modally on the shared controller. Its result is not
        /// checked.
        /// </summary>
        private void DevInfoTSMItem_Click(object sender, EventArgs e)
        {
            cDeviceInfoDlg dlg = new cDeviceInfoDlg(dCtrlr);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Deletion of the selected item and its children happens only after the user confirms with
        /// OK.
        /// </summary>
        private void DeleteTSMItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to continue in deleting this item and all of its' children?",
                          "Warning!",
                          MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                DeleteItemWithChildren();
            }
        }

        #endregion Form Events 
    }
}
