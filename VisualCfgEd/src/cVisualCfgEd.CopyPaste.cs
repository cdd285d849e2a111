/*
 * Implements the editor form's right-click copy, paste and colour actions and its key handling.
 * CTXMItem_Click maps a context-menu item index to copying, pasting, picking up a colour, applying
 * it, or page-group file updates. PasteItems rebuilds copied panels, groups and controls by
 * loading each item's settings into the shared dCtrlr.Cfg record and then calling a Create method,
 * so every Cfg field a Create call needs must be set before each SetTreeSelectionNode/Create pair.
 * AdjName gives pasted items new names built from the modifier entered in a dialog and the
 * selected tab page's number. Key events record key state in dCtrlr.Cfg and drive Esc and Delete
 * handling.
 */
#undef is_enabled
#undef prerelease

using System;
using System.Windows.Forms;
using SPISupport;




namespace VisualCfgEd
{
	/// <summary>
	/// This full version is the visual, or graphical version of VisualCfgEd.
	/// It allows the user to visually select which registers to display, and
	/// what type of control to display a particular register's data in.
	/// </summary>
	public partial class cVisualCfgEd : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rebuilds whatever the last copy recorded. The branch is chosen by dCopyPanels, dCopyGrps
		/// or dCopyCtrls, and each branch clears its flag, so pasting again does nothing until
		/// items are copied again. Every item is built the same way: fields are written into
		/// dCtrlr.Cfg, then SetTreeSelectionNode and a Create call consume them.
		/// </summary>
		private void PasteItems()
		{
            // The dialog is given dCtrlr and shown modally before anything is built. Every AdjName
            // call below reads dCtrlr.Cfg.ModifierText after the dialog has closed.
            AdjNameDlg dlg = new AdjNameDlg(dCtrlr);
            dlg.ShowDialog();

            // Stays true for the whole paste and is set back to false after the last branch.
            dCtrlr.Cfg.CtrlFromFile = true;

            if (dCopyPanels)
            {
                // Cleared before the loop, so the flag is already off even if building an item
                // fails partway.
                dCopyPanels = false;
                for(int indx=0; indx < dCopyList.Count; indx++)
                {
                    dCtrlr.Cfg.Ctrlname = AdjName(dCopyList[indx].Name, dCtrlr.Cfg.ModifierText);
                    // A pasted panel always belongs to the currently selected tab page, whatever
                    // page it was copied from.
                    dCtrlr.Cfg.Owner = tabControl1.TabPages[tabControl1.SelectedIndex].Name;
                    dCtrlr.Cfg.PageOwner = dCtrlr.Cfg.Owner;
                    dCtrlr.Cfg.Left = dCopyList[indx].Left;
                    dCtrlr.Cfg.Top = dCopyList[indx].Top;
                    dCtrlr.Cfg.Width = dCopyList[indx].Width;
                    dCtrlr.Cfg.Height = dCopyList[indx].Height;
                    dCtrlr.Cfg.BkColorR = dCopyList[indx].BackColor.R;
                    dCtrlr.Cfg.BkColorG = dCopyList[indx].BackColor.G;
                    dCtrlr.Cfg.BkColorB = dCopyList[indx].BackColor.B;

                    // Unlike groups and controls, panels get no relative offset. With two copied
                    // panels and a last mouse point of (200,100), both are placed at (200,100).
                    if(!dPasteToOrigin)
                    {
                        dCtrlr.Cfg.Left = dLastMouseEvent.X;
                        dCtrlr.Cfg.Top = dLastMouseEvent.Y;
                    }

                    SetTreeSelectionNode();
                    CreatePanel();

                    // Walks the copied WinForms panel's child controls. A group box is recreated
                    // with its own children; any other child is recreated as a control directly on
                    // the new panel.
                    for(int i=0; i < dCopyList[indx].Controls.Count; i++)
                    {
                        // This is an exact type match, so a class derived from GroupBox goes to
                        // the control branch.
                        if(dCopyList[indx].Controls[i].GetType() == typeof(System.Windows.Forms.GroupBox))
                        {
                            dCtrlr.Cfg.Ctrlname = AdjName(dCopyList[indx].Controls[i].Name, dCtrlr.Cfg.ModifierText);
                            // Gives the same name as the panel created above, because the input
                            // name, modifier and selected tab are unchanged.
                            dCtrlr.Cfg.Owner = AdjName(dCopyList[indx].Name, dCtrlr.Cfg.ModifierText);
                            dCtrlr.Cfg.PnlOwner = dCtrlr.Cfg.Owner;
                            dCtrlr.Cfg.Left = dCopyList[indx].Controls[i].Left;
                            dCtrlr.Cfg.Top = dCopyList[indx].Controls[i].Top;
                            dCtrlr.Cfg.Width = dCopyList[indx].Controls[i].Width;
                            dCtrlr.Cfg.Height = dCopyList[indx].Controls[i].Height;
                            dCtrlr.Cfg.BkColorR = dCopyList[indx].Controls[i].BackColor.R;
                            dCtrlr.Cfg.BkColorG = dCopyList[indx].Controls[i].BackColor.G;
                            dCtrlr.Cfg.BkColorB = dCopyList[indx].Controls[i].BackColor.B;
                            dCtrlr.Cfg.Text = dCopyList[indx].Controls[i].Text;

                            SetTreeSelectionNode();
                            CreateGroup();

                            for(int j=0; j < dCopyList[indx].Controls[i].Controls.Count; j++)
                            {
                                // The model object is looked up by the WinForms control's name.
                                // Its settings, not the on-screen control's, feed the copy.
                                cCtrl ctrl = dCtrlr.Owner.Control.FindCtrl("VisualCfgEd",
                                    dCopyList[indx].Controls[i].Controls[j].Name);

                                // Called before the null check. A missing model therefore shows
                                // SetCfgCtrlParams' message box first, and then the child is
                                // skipped.
                                SetCfgCtrlParams(ctrl);
                                if (ctrl == null)
                                    continue;

                                // Ctrlname now holds the model's name, loaded by SetCfgCtrlParams,
                                // and is renamed here.
                                dCtrlr.Cfg.Ctrlname = AdjName(dCtrlr.Cfg.Ctrlname, dCtrlr.Cfg.ModifierText);
                                dCtrlr.Cfg.GrpOwner = AdjName(dCopyList[indx].Controls[i].Name, dCtrlr.Cfg.ModifierText);

                                // Only GrpOwner is left set, so the new control is attached to the
                                // new group rather than to a page or panel.
                                dCtrlr.Cfg.PageOwner = "";
                                dCtrlr.Cfg.PnlOwner = "";

                                SetTreeSelectionNode();
                                CreateCtrl();
                            }
                        } 
                        else
                        {
                            cCtrl ctrl = dCtrlr.Owner.Control.FindCtrl("VisualCfgEd", 
                                dCopyList[indx].Controls[i].Name);

                            SetCfgCtrlParams(ctrl);
                            if (ctrl == null)
                                continue;

                            dCtrlr.Cfg.Ctrlname = AdjName(dCtrlr.Cfg.Ctrlname, dCtrlr.Cfg.ModifierText);
                            // The model's own PnlOwner is renamed. It lands on the new panel's
                            // name only when that stored owner matches the copied panel's name.
                            dCtrlr.Cfg.PnlOwner = AdjName(dCtrlr.Cfg.PnlOwner, dCtrlr.Cfg.ModifierText);

                            dCtrlr.Cfg.PageOwner = "";
                            dCtrlr.Cfg.GrpOwner = "";

                            SetTreeSelectionNode();
                            CreateCtrl();

                            // Extended items are cloned so the pasted control does not share them
                            // with the source control.
                            if (ctrl.CtrlExtList.Count > 0)
                            {
                                for (int j = 0; j < ctrl.CtrlExtList.Count; j++)
                                {
                                    // Each placeholder added is replaced at index j, so the clones
                                    // keep the source order while the new control's list starts
                                    // empty.
                                    dCtrlr.Cfg.CurrCtrl.CtrlExtList.Add(new cCtrlExtItem());
                                    dCtrlr.Cfg.CurrCtrl.CtrlExtList[j] = (cCtrlExtItem)ctrl.CtrlExtList[j].Clone();
                                }
                            }
                        }
                    }
                }
            }

            if (dCopyGrps)
            {
                // Reference point taken from the first copied group, so later groups keep their
                // spacing relative to it.
                int subx = 0;
                int suby = 0;

                dCopyGrps = false;
                for(int indx=0; indx<dGrpCopyList.Count; indx++)
                {
                    // Entries that are not exactly GroupBox are skipped. If entry 0 is skipped,
                    // subx and suby stay 0.
                    if (dGrpCopyList[indx].GetType() == typeof(System.Windows.Forms.GroupBox))
                    {
                        dCtrlr.Cfg.Ctrlname = AdjName(dGrpCopyList[indx].Name, dCtrlr.Cfg.ModifierText);
                        // Pasted groups go onto the current panel, not onto their original owner.
                        dCtrlr.Cfg.Owner = dCtrlr.Cfg.CurrPnl.Name;
                        dCtrlr.Cfg.PnlOwner = dCtrlr.Cfg.Owner;
                        dCtrlr.Cfg.Left = dGrpCopyList[indx].Left;
                        dCtrlr.Cfg.Top = dGrpCopyList[indx].Top;
                        dCtrlr.Cfg.Width = dGrpCopyList[indx].Width;
                        dCtrlr.Cfg.Height = dGrpCopyList[indx].Height;
                        dCtrlr.Cfg.BkColorR = dGrpCopyList[indx].BackColor.R;
                        dCtrlr.Cfg.BkColorG = dGrpCopyList[indx].BackColor.G;
                        dCtrlr.Cfg.BkColorB = dGrpCopyList[indx].BackColor.B;
                        dCtrlr.Cfg.Text = dGrpCopyList[indx].Text;

                        if (indx == 0)
                        {
                            subx = dGrpCopyList[indx].Left;
                            suby = dGrpCopyList[indx].Top;
                        }

                        // This placement is replaced straight away by the offset placement below.
                        if(!dPasteToOrigin)
                        {
                            dCtrlr.Cfg.Left = dLastMouseEvent.X;
                            dCtrlr.Cfg.Top = dLastMouseEvent.Y;
                        }
                        // Shifts each group by the mouse point minus the first group's position.
                        // Example: groups at (20,30) and (120,30) with the mouse at (200,100) land
                        // at (200,100) and (300,100).
                        if (!dPasteToOrigin)
                        {
                            dCtrlr.Cfg.Left = (dLastMouseEvent.X - subx) + dGrpCopyList[indx].Left;
                            dCtrlr.Cfg.Top = (dLastMouseEvent.Y - suby) + dGrpCopyList[indx].Top;
                        }

                        SetTreeSelectionNode();
                        CreateGroup();

                        // Now, create the controls for the group panel
                        for(int i=0; i<dGrpCopyList[indx].Controls.Count; i++)
                        {
                            // Same per-control rebuild as for groups inside panels, but extended
                            // items are also cloned here.
                            cCtrl ctrl = dCtrlr.Owner.Control.FindCtrl("VisualCfgEd", 
                                dGrpCopyList[indx].Controls[i].Name);

                            SetCfgCtrlParams(ctrl);
                            if (ctrl == null)
                                continue;
                            dCtrlr.Cfg.Ctrlname = AdjName(dCtrlr.Cfg.Ctrlname, dCtrlr.Cfg.ModifierText);
                            // Uses the renamed group name, which matches the group just created.
                            dCtrlr.Cfg.GrpOwner = AdjName(dGrpCopyList[indx].Name, dCtrlr.Cfg.ModifierText);

                            dCtrlr.Cfg.PageOwner = "";
                            dCtrlr.Cfg.PnlOwner = "";

                            SetTreeSelectionNode();
                            CreateCtrl();

                            if (ctrl.CtrlExtList.Count > 0)
                            {
                                for (int j = 0; j < ctrl.CtrlExtList.Count; j++)
                                {
                                    dCtrlr.Cfg.CurrCtrl.CtrlExtList.Add(new cCtrlExtItem());
                                    dCtrlr.Cfg.CurrCtrl.CtrlExtList[j] = (cCtrlExtItem)ctrl.CtrlExtList[j].Clone();
                                }
                            }
                        }
                    }
                }
            }

            // Copies loose controls. They use dCopyList, the same list the panel branch reads.
            if (dCopyCtrls)
            {
                int subx = 0;
                int suby = 0;

                dCopyCtrls = false;
                for (int indx = 0; indx < dCopyList.Count; indx++)
                {
                    cCtrl ctrl = dCtrlr.Owner.Control.FindCtrl("VisualCfgEd",
                        dCopyList[indx].Name);

                    SetCfgCtrlParams(ctrl);
                    if (ctrl == null)
                        continue;
                    dCtrlr.Cfg.Ctrlname = AdjName(dCtrlr.Cfg.Ctrlname, dCtrlr.Cfg.ModifierText);

                    // Pasted controls go onto the current panel, and their page and group owners
                    // are cleared.
                    dCtrlr.Cfg.PnlOwner = dCtrlr.Cfg.CurrPnl.Name;
                    dCtrlr.Cfg.PageOwner = "";
                    dCtrlr.Cfg.GrpOwner = "";

                    // The offset origin comes from item 0's on-screen position. If item 0 had no
                    // model and was skipped, subx and suby stay 0, so later items land at the
                    // mouse point plus their own coordinates.
                    if (indx == 0)
                    {
                        subx = ctrl.Thectrl.Left;
                        suby = ctrl.Thectrl.Top;
                    }

                    // When pasting to origin, Left and Top keep the source position loaded by
                    // SetCfgCtrlParams.
                    if (!dPasteToOrigin)
                    {
                        dCtrlr.Cfg.Left = (dLastMouseEvent.X - subx) + ctrl.Thectrl.Left;
                        dCtrlr.Cfg.Top = (dLastMouseEvent.Y - suby) + ctrl.Thectrl.Top;
                    }

                    SetTreeSelectionNode();
                    CreateCtrl();

                    // Copy the extended control params (if any)
                    if (ctrl.CtrlExtList.Count > 0)
                    {
                        for (int j = 0; j < ctrl.CtrlExtList.Count; j++)
                        {
                            dCtrlr.Cfg.CurrCtrl.CtrlExtList.Add(new cCtrlExtItem());
                            dCtrlr.Cfg.CurrCtrl.CtrlExtList[j] = (cCtrlExtItem)ctrl.CtrlExtList[j].Clone();
                        }
                    }
                }
            }


            // Turned off again once every branch has run.
            dCtrlr.Cfg.CtrlFromFile = false;
		}

		/// <summary>
		/// Copies the background colour of the first selection found, checking panel, then control,
		/// then group, then group control. With nothing selected, dCopiedColor keeps its previous
		/// value.
		/// </summary>
		private void GetColor()
		{
            if (dSelectedPnl != null)
            {
                dCopiedColor = dSelectedPnl.BackColor;
                return;
            }
            if (dSelectedCtrl != null)
            {
                dCopiedColor = dSelectedCtrl.BackColor;
                return;
            }
            if (dSelectedGrp != null)
            {
                dCopiedColor = dSelectedGrp.BackColor;
                return;
            }
            if (dSelectedGrpCtrl != null)
            {
                dCopiedColor = dSelectedGrpCtrl.BackColor;
                return;
            }
		}

		/// <summary>
		/// Applies dCopiedColor to the one selection, using the same priority as GetColor. It
		/// updates both the WinForms control and the matching model's stored RGB bytes so the two
		/// agree.
		/// </summary>
		private void SetColor()
		{
			cPanel this_panel;
			cCtrl this_ctrl;
			cGroup this_group;

			// a controll on a panel/tab page was selected
			if(dSelectedPnl != null)
			{
				dSelectedPnl.BackColor = dCopiedColor;
				// Panels and groups are found through dCtrlr.Control, while controls are found
				// through dCtrlr.Owner.Control.FindCtrl with the "VisualCfgEd" key.
				this_panel = dCtrlr.Control.FindPnl(dSelectedPnl.Name);
				if(this_panel != null)
				{
					this_panel.BkgColorR = dCopiedColor.R;
					this_panel.BkgColorG = dCopiedColor.G;
					this_panel.BkgColorB = dCopiedColor.B;
				}
			}
			else if(dSelectedCtrl != null)
			{
				dSelectedCtrl.BackColor = dCopiedColor;
				// set the control's color
				this_ctrl = dCtrlr.Owner.Control.FindCtrl("VisualCfgEd", dSelectedCtrl.Name);
				if(this_ctrl != null)
				{
					this_ctrl.BkgColorR = dCopiedColor.R;
					this_ctrl.BkgColorG = dCopiedColor.G;
					this_ctrl.BkgColorB = dCopiedColor.B;
				}
			}
			else if(dSelectedGrp != null)
			{
				dSelectedGrp.BackColor = dCopiedColor;
				this_group = dCtrlr.Control.FindGrp(dSelectedGrp.Name);
				// set the group's color
				if(this_group != null)
				{
					this_group.BkgColorR = dCopiedColor.R;
					this_group.BkgColorG = dCopiedColor.G;
					this_group.BkgColorB = dCopiedColor.B;
				}
			}
			else if (dSelectedGrpCtrl != null)
			{
				dSelectedGrpCtrl.BackColor = dCopiedColor;
				// set the controls color
				this_ctrl = dCtrlr.Owner.Control.FindCtrl("VisualCfgEd", dSelectedGrpCtrl.Name);
				if(this_ctrl != null)
				{
					this_ctrl.BkgColorR = dCopiedColor.R;
					this_ctrl.BkgColorG = dCopiedColor.G;
					this_ctrl.BkgColorB = dCopiedColor.B;
				}
			}
		}

		/// <summary>
		/// Applies dCopiedColor to a multi-selection. Only the first non-empty list is used, in the
		/// order panels, groups, group controls, loose controls. For a panel, its groups, their
		/// children and its direct controls are coloured too.
		/// </summary>
		private void SetAllColor()
		{
			cPanel this_panel;
			cCtrl this_ctrl;
			cGroup this_group;
			// a controll on a panel/tab page was selected
			if(dPanelList.Count > 0)
			{
				for(int indx1=0; indx1 < dPanelList.Count; indx1++)
				{
					dPanelList[indx1].BackColor = dCopiedColor;
					this_panel = dCtrlr.Control.FindPnl(dPanelList[indx1].Name);
					if(this_panel != null)
					{
						this_panel.BkgColorR = dCopiedColor.R;
						this_panel.BkgColorG = dCopiedColor.G;
						this_panel.BkgColorB = dCopiedColor.B;
					}
					// Now handle each panel
					for(int indx2=0; indx2 < dPanelList[indx1].Controls.Count; indx2++)
					{
						if(dPanelList[indx1].Controls[indx2].GetType() == typeof(System.Windows.Forms.GroupBox))
						{
                            dPanelList[indx1].Controls[indx2].BackColor = dCopiedColor;
                            this_group = dCtrlr.Control.FindGrp(dPanelList[indx1].Controls[indx2].Name);
                            // set the group's color
                            if (this_group != null)
                            {
                                this_group.BkgColorR = dCopiedColor.R;
                                this_group.BkgColorG = dCopiedColor.G;
                                this_group.BkgColorB = dCopiedColor.B;
                            }

                            // Every control inside a group is recoloured, whatever its type.
                            for (int indx3 = 0; indx3 < dPanelList[indx1].Controls[indx2].Controls.Count; indx3++)
                            {
                                dPanelList[indx1].Controls[indx2].Controls[indx3].BackColor = dCopiedColor;
                                this_ctrl = dCtrlr.Owner.Control.FindCtrl("VisualCfgEd", dPanelList[indx1].Controls[indx2].Controls[indx3].Name);
                                if (this_ctrl != null)
                                {
                                    this_ctrl.BkgColorR = dCopiedColor.R;
                                    this_ctrl.BkgColorG = dCopiedColor.G;
                                    this_ctrl.BkgColorB = dCopiedColor.B;
                                }
                            }
						}
						else
						{
                            this_ctrl = dCtrlr.Owner.Control.FindCtrl("VisualCfgEd", dPanelList[indx1].Controls[indx2].Name);
                            // Direct panel controls whose model type is "LBx", "TBx" or "CmbBx"
                            // keep their colour. A control with no model is still recoloured on
                            // screen.
                            if (this_ctrl == null || (this_ctrl.Type != "LBx" && this_ctrl.Type != "TBx" && this_ctrl.Type != "CmbBx"))
                            {
                                dPanelList[indx1].Controls[indx2].BackColor = dCopiedColor;
                                // set the control's color
                                if (this_ctrl != null)
                                {
                                    this_ctrl.BkgColorR = dCopiedColor.R;
                                    this_ctrl.BkgColorG = dCopiedColor.G;
                                    this_ctrl.BkgColorB = dCopiedColor.B;
                                }
                            }
						}
					}
				}
            }
            else if (dGrpList.Count > 0)
            {
                // Colours each selected group and all of its child controls.
                for (int indx1 = 0; indx1 < dGrpList.Count; indx1++)
                {
                    dGrpList[indx1].BackColor = dCopiedColor;
                    this_group = dCtrlr.Control.FindGrp(dGrpList[indx1].Name);
                    // set the group's color
                    if (this_group != null)
                    {
                        this_group.BkgColorR = dCopiedColor.R;
                        this_group.BkgColorG = dCopiedColor.G;
                        this_group.BkgColorB = dCopiedColor.B;
                    }
                    // Now handle each group panel
                    for (int indx2 = 0; indx2 < dGrpList[indx1].Controls.Count; indx2++)
                    {
                        dGrpList[indx1].Controls[indx2].BackColor = dCopiedColor;
                        this_ctrl = dCtrlr.Owner.Control.FindCtrl("VisualCfgEd", dGrpList[indx1].Controls[indx2].Name);
                        if (this_ctrl != null)
                        {
                            this_ctrl.BkgColorR = dCopiedColor.R;
                            this_ctrl.BkgColorG = dCopiedColor.G;
                            this_ctrl.BkgColorB = dCopiedColor.B;
                        }
                    }
                }
            }
            else if (dGrpCtrlList.Count > 0)
            {
                // Colours only the selected group controls themselves.
                for (int indx1 = 0; indx1 < dGrpCtrlList.Count; indx1++)
                {
                    dGrpCtrlList[indx1].BackColor = dCopiedColor;
                    this_ctrl = dCtrlr.Owner.Control.FindCtrl("VisualCfgEd", dGrpCtrlList[indx1].Name);
                    if (this_ctrl != null)
                    {
                        this_ctrl.BkgColorR = dCopiedColor.R;
                        this_ctrl.BkgColorG = dCopiedColor.G;
                        this_ctrl.BkgColorB = dCopiedColor.B;
                    }
                }
            }
			else if (dControlList.Count > 0)
			{
				for(int indx1=0; indx1 < dControlList.Count; indx1++)
				{
                    this_ctrl = dCtrlr.Owner.Control.FindCtrl("VisualCfgEd", dControlList[indx1].Name);
                    // Same type exclusion as for panel children.
                    if (this_ctrl == null || (this_ctrl.Type != "LBx" && this_ctrl.Type != "TBx" && this_ctrl.Type != "CmbBx"))
                    {
                        dControlList[indx1].BackColor = dCopiedColor;
                        // set the control's color
                        if (this_ctrl != null)
                        {
                            this_ctrl.BkgColorR = dCopiedColor.R;
                            this_ctrl.BkgColorG = dCopiedColor.G;
                            this_ctrl.BkgColorB = dCopiedColor.B;
                        }
                    }
				}
			}
		}

        /// <summary>
        /// Context-menu handler that acts on the clicked item's index. It does nothing unless
        /// panels, controls or groups are selected; group controls alone do not count.
        /// </summary>
        private void CTXMItem_Click(object sender, System.EventArgs e)
        {
            if (dPanelList.Count == 0 && dControlList.Count == 0 && dGrpList.Count == 0)
            {
                return;
            }

            int subx = 0;

            // A sender that is not a MenuItem leaves the index at 0 and so runs CopyItems.
            if (sender.GetType() == typeof(MenuItem))
            {
                subx = ((MenuItem)sender).Index;
            }

            // Indices 2 and 6, and any above 8, run nothing.
            if (subx == 0)
            {
                CopyItems();
            }

            if (subx == 1)
            {
                PasteItems();
            }

			if (subx == 3)
			{
				GetColor();
			}

			if (subx == 4)
			{
				SetColor();
			}

			if (subx == 5)
			{
				SetAllColor();
			}

            if (subx == 7)
            {
                AddToPagesGrpFile();
            }

            if (subx == 8)
            {
                RemoveFromPagesGrpFile();
            }

        }

        /// <summary>
        /// Renames a copied item. The modifier is inserted before the first listed type tag found
        /// in the name, everything after the tag is dropped, and the characters after "Page" in the
        /// selected tab's name are appended. Example: "MainPnl12" with modifier "X" on tab
        /// "tabPage3" gives "MainXPnl3". If no tag matches, the result is an empty string.
        /// </summary>
        private string AdjName(string name, string modifier)
        {
            // Tags are tried in this order and the first match wins. "RBtn" is therefore found
            // before "Btn" in a name containing "RBtn".
            string[] ctrl_types = new string[] { "Pnl", "Grp", "Lbl", "Dlbl", "RBtn", "Btn", "ChkBx", "CmbBx", "TBx", "LBx", "CSldr", "CSpinr" };

            string outname = "";
            string indx = "";
            string subx = "";
            int cpos = 0;
            int jpos;

            for (int ctxjndx = 0; ctxjndx < ctrl_types.Length; ctxjndx++)
            {
                if (name.Contains(ctrl_types[ctxjndx]))
                {
                    cpos = name.IndexOf(ctrl_types[ctxjndx]);
                    outname = name.Insert(cpos, modifier);
                    // Recomputes where the tag now sits and moves past it, so cpos marks the end
                    // of the tag in the modified name.
                    cpos = outname.IndexOf(ctrl_types[ctxjndx]);
                    cpos += ctrl_types[ctxjndx].Length;

                    // jpos ends up just after "Page". If the tab name has no "Page", indx and subx
                    // stay empty and the name ends at the tag.
                    jpos = tabControl1.TabPages[tabControl1.SelectedIndex].Name.IndexOf("Page");
                    
                    if(jpos != -1)
                    {
                        jpos += 4;

                        // Takes two digits when at least two characters follow "Page", otherwise
                        // one. At least one character must follow "Page".
                        if(tabControl1.TabPages[tabControl1.SelectedIndex].Name.Length > jpos + 1)
                        {
                            indx = tabControl1.TabPages[tabControl1.SelectedIndex].Name.Substring(jpos, 2);
                        }
                        else
                        {
                            indx = tabControl1.TabPages[tabControl1.SelectedIndex].Name.Substring(jpos, 1);
                        }

                        // Takes up to two more characters after indx. For "tabPage1205", indx is
                        // "12" and subx ends as "05".
                        if (tabControl1.TabPages[tabControl1.SelectedIndex].Name.Length > jpos + 2)
                        {
                            subx = tabControl1.TabPages[tabControl1.SelectedIndex].Name.Substring(jpos + indx.Length, 1);
                        }

                        if (tabControl1.TabPages[tabControl1.SelectedIndex].Name.Length > jpos + 3)
                        {
                            subx = tabControl1.TabPages[tabControl1.SelectedIndex].Name.Substring(jpos + indx.Length, 2);
                        }
                    }

                    // Any original suffix after the tag is replaced by the page digits.
                    outname = outname.Substring(0, cpos) + indx + subx;
                    break;
                }
            }
            return outname;
        }

        /// <summary>
        /// Loads a control model's settings into dCtrlr.Cfg for a later CreateCtrl. A null model
        /// shows a message box and leaves Cfg unchanged, so callers test for null after calling it.
        /// </summary>
        private void SetCfgCtrlParams(cCtrl this_ctrl)
        {
            if (this_ctrl == null)
            {
                MessageBox.Show("The ctrl sent to SetCfgCtrlParams() was null");
                return;
            }
            dCtrlr.Cfg.Ctrlname = this_ctrl.Name;
            dCtrlr.Cfg.PageOwner = this_ctrl.PageOwner;
            dCtrlr.Cfg.PnlOwner = this_ctrl.PnlOwner;
            dCtrlr.Cfg.GrpOwner = this_ctrl.GrpOwner;
            dCtrlr.Cfg.ChSel = this_ctrl.ChSel;
            dCtrlr.Cfg.Type = this_ctrl.Type;
            // Position and size come from the live WinForms control, while colour comes from the
            // model's stored bytes.
            dCtrlr.Cfg.Left = this_ctrl.Thectrl.Left;
            dCtrlr.Cfg.Top = this_ctrl.Thectrl.Top;
            dCtrlr.Cfg.Width = this_ctrl.Thectrl.Width;
            dCtrlr.Cfg.Height = this_ctrl.Thectrl.Height;
            dCtrlr.Cfg.BkColorR = this_ctrl.BkgColorR;
            dCtrlr.Cfg.BkColorG = this_ctrl.BkgColorG;
            dCtrlr.Cfg.BkColorB = this_ctrl.BkgColorB;
            dCtrlr.Cfg.Text = this_ctrl.Text;

            // Cleared and refilled item by item so Cfg ends with its own list holding exactly this
            // control's names.
            dCtrlr.Cfg.FxNames.Clear();
            for (int i = 0; i < this_ctrl.FxNames.Count; i++)
            {
                dCtrlr.Cfg.FxNames.Add(this_ctrl.FxNames[i]);
            }

            dCtrlr.Cfg.Usage = this_ctrl.Usage;
            dCtrlr.Cfg.ReadWrite = this_ctrl.ReadWrite;
            dCtrlr.Cfg.RegAddr = this_ctrl.Regaddr;
            dCtrlr.Cfg.RegQty = this_ctrl.Regcnt;
            dCtrlr.Cfg.RegValue = this_ctrl.Value;
            dCtrlr.Cfg.RegDesc = this_ctrl.RegDesc;
            dCtrlr.Cfg.LSBBit = this_ctrl.LSB;
            dCtrlr.Cfg.MSBBit = this_ctrl.MSB;
            dCtrlr.Cfg.Weight = this_ctrl.Weight;
            dCtrlr.Cfg.Latchable = this_ctrl.Latchable;

            // extended attributes
            dCtrlr.Cfg.Bold = this_ctrl.Bold;
            dCtrlr.Cfg.Multiline = this_ctrl.Multiline;
            dCtrlr.Cfg.Scrollbars = this_ctrl.Scrollbars;
            dCtrlr.Cfg.ComboStyle = this_ctrl.ComboStyle;
        }

        /// <summary>
        /// Handles a non-modifier key after tabControl1_KeyDown has recorded it. Esc drops every
        /// selection and copy list, and Delete removes the selection after confirmation.
        /// </summary>
        private void ProcessKeyStrokes()
        {
            // Esc
            if(dCtrlr.Cfg.KeyCode == (int)KeyCodes.KEYCODE_ESC)
            {
                // dPanelHasFocus is reset only when panels were selected. The other lists are
                // cleared unconditionally.
                if(dPanelList.Count > 0)
                {
                    dPanelList.Clear();
                    dPanelHasFocus = false;
                }
                dGrpList.Clear();
                dGrpCtrlList.Clear();
                dControlList.Clear();
                // Emptying the copy lists means a later paste iterates over nothing.
                dCopyList.Clear();
                dGrpCopyList.Clear();

                ReDrawAllCtrls();
            }
            // Delete
            if (dCtrlr.Cfg.KeyCode == (int)KeyCodes.KEYCODE_DEL)
            {
                // Nothing is deleted unless the user answers OK.
                if (MessageBox.Show("Do you want to continue in deleting these items and all of their children?", "Warning!",
                   MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Key state is reset before deleting, so no Control or Alt modifier stays
                    // recorded.
                    dCtrlr.Cfg.KeyDown = false;
                    dCtrlr.Cfg.KeyCodeModifiers.Clear();
                    DeleteMultipleItems();
                }
            }
        }

        /// <summary>
        /// Records the pressed key and modifiers in dCtrlr.Cfg, where other handlers can read them.
        /// </summary>
        private void tabControl1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            dCtrlr.Cfg.KeyDown = true;
            dCtrlr.Cfg.KeyCode = (int)e.KeyCode;

            // Matches only when Control is the sole modifier. Ctrl+Shift gives a combined string
            // and adds nothing.
            if (e.Modifiers.ToString() == "Control")
            {
                if (!dCtrlr.Cfg.KeyCodeModifiers.Contains("Control"))
                {
                    dCtrlr.Cfg.KeyCodeModifiers.Add("Control");
                }
            }
            if (e.Modifiers.ToString() == "Alt")
            {
                if (!dCtrlr.Cfg.KeyCodeModifiers.Contains("Alt"))
                {
                    dCtrlr.Cfg.KeyCodeModifiers.Add("Alt");
                }
            }

           // Pressing Shift, Control or Alt on its own only records state and triggers no action.
           if(dCtrlr.Cfg.KeyCode != (int)KeyCodes.KEYCODE_SHIFT && dCtrlr.Cfg.KeyCode != (int)KeyCodes.KEYCODE_CONTROL && dCtrlr.Cfg.KeyCode != (int)KeyCodes.KEYCODE_ALT)
                ProcessKeyStrokes();
        }

        /// <summary>
        /// Releasing any key clears the whole modifier list, not just the released key.
        /// </summary>
        private void tabControl1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            dCtrlr.Cfg.KeyDown = false;
            dCtrlr.Cfg.KeyCodeModifiers.Clear();
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are disposed only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion
	}
}
