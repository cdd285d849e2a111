/*
 * Handles mouse and paint events on the editor's design surface, where panels hold groups and
 * controls and groups hold controls of their own. A left press sets the mode in dInputMode: 1
 * selects with a rubber-band rectangle, 2 moves the selection, and 4 and 5 drag a right or bottom
 * handle to change width or height. The press records per-item offsets and hides the items being
 * moved or resized, the group's move handler redraws only outlines, and the release applies the
 * new bounds, shows the items again, refreshes the property grid and sets the mode back to 0.
 * Selection lives in shared lists (dGrpList, dControlList, dGrpCtrlList, dPanelList) and
 * dSelected* fields that each handler clears or fills, and the paint handlers draw markers from
 * those lists. A move begun on a group or on a group's control is finished by the container's
 * handlers, so its offsets are kept in the container's coordinates.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime;
using System.Reflection.Emit;
using System.Xml.XPath;
using SPISupport;
using System.Media;

namespace VisualCfgEd
{
	public partial class cVisualCfgEd : System.Windows.Forms.Form
	{ 
		/// <summary>
		/// Finishes a left-button gesture on a panel according to dInputMode: mode 1 selects what
		/// the rubber band touches, mode 2 places moved controls or groups, and modes 4 and 5 set
		/// their width or height. The event is stored in dLastMouseEvent before any test, so other
		/// buttons are recorded too.
		/// </summary>
		public void PanelOnMouseUp(object sender, MouseEventArgs e) 
		{
			int t1,t2;

			dLastMouseEvent = e;

			if (e.Button == MouseButtons.Left)
			{
				Graphics g = ((Panel)sender).CreateGraphics();

				// Clearing the flag here lets the paint handlers draw selection markers again.
				dMouseLBDn = false;

				dPanelHasFocus = true;

				switch (dInputMode) 
				{
					case 1 : 				
						// The corners are ordered so that the start point is top-left and the end
						// point bottom-right. Example: start (50,40) released at (20,60) gives
						// start (20,40) and end (50,60), a 30 by 20 rectangle.
						if (e.X < dPanelStartPt.X)
						{
							t1 = dPanelStartPt.X;
							dPanelStartPt.X = e.X;
							dPanelEndPt.X = t1;
						}
						else
						{
							dPanelEndPt.X = e.X;
						}

						if (e.Y < dPanelStartPt.Y)
						{
							t2 = dPanelStartPt.Y;
							dPanelStartPt.Y = e.Y;
							dPanelEndPt.Y = t2;
						}
						else
						{
							dPanelEndPt.Y = e.Y;
						}

						// Passing the end point as both end arguments finishes the rubber band at
						// its final corner.
						DrawDragRect(g, (Control)sender, true, dPanelStartPt, dPanelEndPt, dPanelEndPt);
                        // The rectangle is built from the ordered corner points.
                        Rectangle rect = new Rectangle(dPanelStartPt.X, dPanelStartPt.Y, dPanelEndPt.X - dPanelStartPt.X, dPanelEndPt.Y - dPanelStartPt.Y);

                        // The panel's model is looked up by the WinForms panel's Name, and its
                        // groups and controls are tested against the drag rectangle in panel
                        // coordinates.
                        cPanel PntrPanel = dCtrlr.Control.FindPnl(((Panel)sender).Name);

						//assemble list of groups that intersect with the drag rect
						dGrpList.Clear();
						// dGrpCtrlList is emptied and is not refilled here, so a panel-level
						// selection never includes controls that sit inside groups.
						dGrpCtrlList.Clear();
                        for (int i = 0; i < PntrPanel.Groups.Count; i++)
						{
                            Rectangle rect1 = new Rectangle(PntrPanel.Groups[i].Thegroup.Left, PntrPanel.Groups[i].Thegroup.Top, PntrPanel.Groups[i].Thegroup.Width, PntrPanel.Groups[i].Thegroup.Height);
							
							if (rect.IntersectsWith(rect1))
							{
                                dGrpList.Add(PntrPanel.Groups[i].Thegroup);
							}
						}

						//assemble list of controls that intersect with the drag rect
						dControlList.Clear();
                        for (int i = 0; i < PntrPanel.Ctrls.Count; i++)
                        {
                            Rectangle rect1 = new Rectangle(PntrPanel.Ctrls[i].Thectrl.Left, PntrPanel.Ctrls[i].Thectrl.Top, PntrPanel.Ctrls[i].Thectrl.Width, PntrPanel.Ctrls[i].Thectrl.Height);

                            if (rect.IntersectsWith(rect1))
                            {
                                dControlList.Add(PntrPanel.Ctrls[i].Thectrl);
                            }
                        }
						
						// The panel list is drawn before it may be emptied below.
						DrawSelectionRectangles(dGrpList);
						DrawSelectionRectangles(dGrpCtrlList);
                        DrawSelectionRectangles(dControlList);
                        DrawSelectionRectangles(dPanelList);

						// Anything selected inside the panel takes the selection away from the
						// panel itself.
						if (dSelectedCtrl != null || dSelectedGrp != null || dGrpList.Count > 0 || dGrpCtrlList.Count > 0 || dControlList.Count > 0)
						{
                            dSelectedPnl = null;
                            dPanelList.Clear();

                            dPanelHasFocus = false;
						}

						//redraw all controls in the form, to get rid of drag rect artifacts
						tabControl1.TabPages[tabControl1.SelectedIndex].Invalidate();

						// Each Panel on the current tab page is repainted except the selected
						// ones, which keep their marker.
						for (int i=0; i < tabControl1.TabPages[tabControl1.SelectedIndex].Controls.Count; i++)
						{
							if (tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].GetType() == typeof(Panel))
							{
								if (dPanelList.Contains(tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i]) == false)
								{
									tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Invalidate();
								}
							}
						}

                        // dSelectedPnl is still set only when the block above found nothing inside
                        // the panel; with no key held the tree follows the panel, and the panel
                        // becomes the sole entry in dPanelList if that list is empty.
                        if (dCtrlr.Cfg.KeyDown == false && dSelectedPnl != null)
						    {
                                SetTreeSelectionNode(dCtrlr.Control.FindPnl(dSelectedPnl.Name).Name);
	
                                if (dPanelList.Count == 0)
                                {
                                    dPanelList.Add(dSelectedPnl);
                                }
                            }

                            // With dMouseTSEn on, the form caption shows the focus state for
                            // tracing.
                            if (dMouseTSEn == true)
                            {
                                this.Text = "PanelOnMouseUp:Select dPanelHasFocus = " + dPanelHasFocus.ToString();
                            }
						break;
					
					case 2 : 				
		
						// Mouse-up of a move started by GrpOnMouseDown: the panel now receives the
						// events, so e is in panel coordinates.
						t1 = e.X;
						t2 = e.Y;

						if (dGridSpacingEn == true)
						{
							// Grid snapping uses integer division, which rounds down for positive
							// values. Example: spacing 8 and X 21 give 16; a negative X is rounded
							// toward zero.
							t1 = (e.X / dGridSpacing) * dGridSpacing;
							t2 = (e.Y / dGridSpacing) * dGridSpacing;
						}
						
						// Controls take precedence over groups, and the offset lists must be
						// filled, otherwise nothing moves. Each offset is the distance from the
						// item's top-left corner to the pressed point.
						if (dControlList.Count>0 && dPanelToSelPtXOSList.Count>0 && dPanelToSelPtYOSList.Count>0)
						{
							for (int i=0; i<dControlList.Count; i++)
							{
								DrawCtrlDragRect(dControlList[i], g, true, new Point(dPanelEndPt.X - dPanelToSelPtXOSList[i], dPanelEndPt.Y - dPanelToSelPtYOSList[i]), new Point(dPanelEndPt.X - dPanelToSelPtXOSList[i],dPanelEndPt.Y - dPanelToSelPtYOSList[i]));
								// New position is release point minus offset. Example: a group at
								// Left 100 pressed 10 px in has offset 10 and another group at
								// Left 50 has offset 60; released at panel X 200, they go to 190
								// and 140, both moved by 90.
								dControlList[i].Left = t1 - dPanelToSelPtXOSList[i];
								dControlList[i].Top = t2 - dPanelToSelPtYOSList[i];
								// The items hidden and disabled at mouse-down are shown and
								// enabled again.
								dControlList[i].Enabled = true;
								dControlList[i].Visible = true;
							}
							DrawSelectionRectangles(dControlList);
						}
						else if (dGrpList.Count>0 && dPanelToSelPtXOSList.Count>0 && dPanelToSelPtYOSList.Count>0)
						{
							for (int i=0; i<dGrpList.Count; i++)
							{
								DrawCtrlDragRect(dGrpList[i], g, true, new Point(dPanelEndPt.X - dPanelToSelPtXOSList[i], dPanelEndPt.Y - dPanelToSelPtYOSList[i]), new Point(dPanelEndPt.X - dPanelToSelPtXOSList[i],dPanelEndPt.Y - dPanelToSelPtYOSList[i]));
								dGrpList[i].Left = t1 - dPanelToSelPtXOSList[i];
								dGrpList[i].Top = t2 - dPanelToSelPtYOSList[i];
								dGrpList[i].Enabled = true;
								dGrpList[i].Visible = true;
							}
							DrawSelectionRectangles(dGrpList);
						}
						propertyGrid1.Refresh();
						// Mode 0 leaves the panel with no gesture in progress until the next
						// press.
						dInputMode = 0;
						((Panel)sender).Invalidate();

                        if (dMouseTSEn == true)
                        {
                            this.Text = "PanelOnMouseUp:Drag dPanelHasFocus = " + dPanelHasFocus.ToString();
                        }
						break;

					// Width resize: the new width is the release X minus the distance from the
					// press point to the right border, minus Left.
					case 4 : 	
						t1 = e.X;
						t2 = e.Y;

						if (dGridSpacingEn == true)
						{
							t1 = (e.X / dGridSpacing) * dGridSpacing;
							t2 = (e.Y / dGridSpacing) * dGridSpacing;
						}
						
						if (dControlList.Count>0)
						{
							for (int i=0; i<dControlList.Count; i++)
							{
								DrawCtrlResizeRect(dControlList[i], g, true, dPanelEndPt, dPanelEndPt);
								// Example: Left 10, width 40, pressed at X 52 gives a border
								// offset of 2; released at 72, the width becomes 72 - 2 - 10 = 60.
								dControlList[i].Width = t1 - dSelPtToBorderXOSList[i] - dControlList[i].Left;
								dControlList[i].Visible = true;
								dControlList[i].Enabled = true;
							}
							DrawSelectionRectangles(dControlList);
						}
						else if (dGrpList.Count>0)
						{
							for (int i=0; i<dGrpList.Count; i++)
							{
								DrawCtrlResizeRect(dGrpList[i], g, true, dPanelEndPt, dPanelEndPt);
								dGrpList[i].Width = t1 - dSelPtToBorderXOSList[i] - dGrpList[i].Left;
								dGrpList[i].Visible = true;
								dGrpList[i].Enabled = true;
							}
							DrawSelectionRectangles(dGrpList);
						}
						propertyGrid1.Refresh();
						dInputMode = 0;
						((Panel)sender).Invalidate();
						break;

					// Height resize, the same calculation as width but on Y, Top and the
					// bottom-border offsets.
					case 5 : 
						t1 = e.X;
						t2 = e.Y;

						if (dGridSpacingEn == true)
						{
							t1 = (e.X / dGridSpacing) * dGridSpacing;
							t2 = (e.Y / dGridSpacing) * dGridSpacing;
						}
						
						if (dControlList.Count>0)
						{
							for (int i=0; i<dControlList.Count; i++)
							{
								DrawCtrlResizeRect(dControlList[i], g, true, dPanelEndPt, dPanelEndPt);
								dControlList[i].Height = t2 - dSelPtToBorderYOSList[i] - dControlList[i].Top;
								dControlList[i].Visible = true;
								dControlList[i].Enabled = true;
							}
							DrawSelectionRectangles(dControlList);
						}
						else if (dGrpList.Count>0)
						{
							for (int i=0; i<dGrpList.Count; i++)
							{
								DrawCtrlResizeRect(dGrpList[i], g, true, dPanelEndPt, dPanelEndPt);
								dGrpList[i].Height = t2 - dSelPtToBorderYOSList[i] - dGrpList[i].Top;
								dGrpList[i].Visible = true;
								dGrpList[i].Enabled = true;
							}
							DrawSelectionRectangles(dGrpList);
						}
						propertyGrid1.Refresh();
						dInputMode = 0;
						((Panel)sender).Invalidate();
						break;
				}
			}
		}


		/// <summary>
		/// Draws selection markers on a panel after it paints, only in edit mode and while no left
		/// button is held, so markers do not fight with drag outlines.
		/// </summary>
		public void PanelOnPaint(object sender, PaintEventArgs e)
		{
			// This calls the form's own OnPaint with the panel's event arguments.
			base.OnPaint(e);
			if ((dMouseLBDn==false)&&(dCtrlr.Cfg.EditMode==true))
			{
				if (dPanelList.Contains((Control)sender) == true) 
				{
					Graphics g = ((Panel)sender).CreateGraphics();
					DrawPanelSelectionMarker(g, (Control)sender);
				} 

				// Controls are marked in preference to groups; both lists are not drawn at once.
				if (dControlList.Count > 0)
				{
					DrawSelectionRectangles(dControlList);
				}
				else if (dGrpList.Count > 0)
				{
					DrawSelectionRectangles(dGrpList);
				}
			}
		}

		/// <summary>
		/// Starts a gesture on a group. Mode 1 is the default; pressing a handle of a selected
		/// control inside the group chooses resize, and pressing the 16 by 16 top-left corner of
		/// the group chooses a move, overriding any handle.
		/// </summary>
		public void GrpOnMouseDown(object sender, MouseEventArgs e) 
		{
			int t1,t2;

			// These are set before the button test, so a right or middle press also sets mode 1.
			dInputMode = 1;
            dMouseDnLoc = 2;

			if (e.Button == MouseButtons.Left)
			{
				dMouseLBDn = true;

				if (dGrpCtrlList.Count>0)
				{
					for (int i=0; i<dGrpCtrlList.Count; i++)
					{
						// Bottom handle: a square of side 2 * dSelRectGap centred on the bottom
						// edge. Example: Left 10, width 40, Top 20, height 30, gap 3 give
						// (27,50,6,6).
						Rectangle selRect = new Rectangle(dGrpCtrlList[i].Left + dGrpCtrlList[i].Width / 2 - dSelRectGap, dGrpCtrlList[i].Top + dGrpCtrlList[i].Height, dSelRectGap + dSelRectGap, dSelRectGap + dSelRectGap);
						// The loop does not stop on a match, so a later control or the
						// right-handle test can overwrite the mode.
						if (selRect.Contains(new Point(e.X, e.Y)))
						{
							dInputMode = 5;
						}
		
						// Right handle: a square of side 2 * dSelRectGap centred on the right
						// edge.
						selRect = new Rectangle(dGrpCtrlList[i].Left + dGrpCtrlList[i].Width, dGrpCtrlList[i].Top + dGrpCtrlList[i].Height / 2 - dSelRectGap, dSelRectGap + dSelRectGap, dSelRectGap + dSelRectGap);
						if (selRect.Contains(new Point(e.X, e.Y)))
						{
							dInputMode = 4;
						}
					}
				}
				
				// Group-local coordinates, so the area is the group's own top-left corner.
				Rectangle rect = new Rectangle(0,0,16,16);

				if(rect.Contains(new Point(e.X, e.Y)))
				{
					dInputMode = 2;
				}
				
				dMouseLBDn = true;

				switch (dInputMode) 
				{
				
					case 1 :
	
						// Repainting the parent panel removes its old markers before the new
						// selection is drawn.
						if (((Control)sender).Parent.GetType() == typeof(Panel))
						{ 
							((Control)sender).Parent.Invalidate();
						}

						// Start and end points are group-local and begin at the press point;
						// GrpOnMouseMove updates the end.
						dGrpStartPt.X = e.X;
						dGrpStartPt.Y = e.Y;
						dGrpEndPt.X= e.X;
						dGrpEndPt.Y= e.Y;
	
						dPanelHasFocus = false;

                        // With any key held no single group is recorded as selected.
                        if (dCtrlr.Cfg.KeyDown == false)
                        {
                            dSelectedGrp = (Control)sender;
                        }
                        else
                        {
                            dSelectedGrp = null;
                        }

                        dSelectedPnl = null;
						dSelectedGrpCtrl = null;
						dSelectedCtrl = null;

						dControlList.Clear();
						dPanelList.Clear();
						dGrpCtrlList.Clear();

                        // Holding a key keeps the existing group selection; only Ctrl adds this
                        // group to it, while another key leaves the list as it was.
                        if (dCtrlr.Cfg.KeyDown == false)
                        {
						    dGrpList.Clear();
                        }

                        if (((dCtrlr.Cfg.KeyDown == true) && (dCtrlr.Cfg.KeyCode == (int)KeyCodes.KEYCODE_CONTROL)) || (dCtrlr.Cfg.KeyDown == false))
						{
							dGrpList.Add((Control)sender);
						}

						DrawSelectionRectangles(dGrpList);
						ReDrawAllCtrls();

						Graphics g = ((GroupBox)sender).CreateGraphics();
						DrawDragRect(g, (Control)sender, false, dGrpStartPt, dGrpEndPt, new Point(e.X, e.Y));
							
						break;
	
					case 2 : 				
						//find the difference between this click position and the top/left corner of the control
						//so that this can be included in the calculation of the final position at mouseup
						//the effect of this is that a normal record button-down/move/up drag works as expected
					
						t1 = e.X;
						// Snapping here rounds the offset within the group, not the panel
						// position. Example: spacing 10 and X 17 give an offset of 10.
						t2 = e.Y;

						if (dGridSpacingEn == true)
						{
							t1 = (e.X / dGridSpacing) * dGridSpacing;
							t2 = (e.Y / dGridSpacing) * dGridSpacing;
						}
						
						// dPanelEndPt is the press point in panel coordinates, matching the
						// coordinates PanelOnMouseUp receives.
						dPanelEndPt.X = ((Control)sender).Left + t1;
						dPanelEndPt.Y = ((Control)sender).Top + t2;

						dPanelToSelPtXOSList.Clear();
						dPanelToSelPtYOSList.Clear();
	
						for (int i=0; i<dGrpList.Count; i++)
						{
                            // Each selected group is hidden and disabled until PanelOnMouseUp
                            // restores it.
                            dGrpList[i].Visible = false;
                            dGrpList[i].Enabled = false;

                            // The pressed group's offset is the press point itself; each other
                            // group's offset is the panel press point minus its Left and Top, so
                            // all keep their relative spacing.
                            if (dGrpList[i] == (Control)sender) //if "mouseDown" happens on this Grp
							{
								dPanelToSelPtXOSList.Add(t1);
								dPanelToSelPtYOSList.Add(t2);
							}
							else
							{
								dPanelToSelPtXOSList.Add(t1 + ((Control)sender).Left - dGrpList[i].Left);
								dPanelToSelPtYOSList.Add(t2 + ((Control)sender).Top - dGrpList[i].Top);
							}
						}
						// Disabling ends the mouse capture on Windows, so the panel's handlers take the
						// rest of the drag; Mono keeps it with the hidden group.
						((Control)sender).Capture = false;

						//erase each group by writing only background-coloued rectangle to them
						//these groups are erased in a different manner, because otherwise, the groups are
						//redrawn while that's happening, which results in a flicker
						g = ((GroupBox)sender).Parent.CreateGraphics();
						
						// Each fill covers 5 px beyond every side of the group, so anything drawn
						// just outside its bounds is erased too.
						int inflationCount = 5;
						SolidBrush brush = new SolidBrush(((GroupBox)sender).Parent.BackColor);
						
						for (int i=0; i<dGrpList.Count; i++)
						{
							g.FillRectangle(brush, dGrpList[i].Left-inflationCount, dGrpList[i].Top-inflationCount, dGrpList[i].Width+inflationCount+inflationCount, dGrpList[i].Height+inflationCount+inflationCount);
						}

						//draw the drag rectangle
						for (int i=0; i<dGrpList.Count; i++)
						{
							// The outline is drawn with false here, while later calls in the same
							// drag pass true.
							DrawCtrlDragRect(dGrpList[i], g, false, dPanelEndPt, new Point(dGrpList[i].Left, dGrpList[i].Top));
						}
						break;
					
					// Width resize of the selected controls inside this group, in group
					// coordinates; without a selection nothing happens.
					case 4 : 				
						t1 = e.X;
						t2 = e.Y;

						if (dGridSpacingEn == true)
						{
							t1 = (e.X / dGridSpacing) * dGridSpacing;
							t2 = (e.Y / dGridSpacing) * dGridSpacing;
						}
				
						if (dGrpCtrlList.Count>0)
						{
							// dGrpEndPt holds the last snapped pointer position and is what
							// GrpOnMouseMove starts from.
							dGrpEndPt.X = t1;
							dGrpEndPt.Y = t2;			
	
							dSelPtToBorderXOSList.Clear();
							dSelPtToBorderYOSList.Clear();

							for (int i=0; i<dGrpCtrlList.Count; i++) 
							{
								dGrpCtrlList[i].Visible = false;
								dGrpCtrlList[i].Enabled = false;

								// The offset is the distance from the press to the right border
								// (X) and to the bottom border (Y), which GrpOnMouseUp subtracts
								// to get the new size.
								dSelPtToBorderXOSList.Add(t1 - dGrpCtrlList[i].Left - dGrpCtrlList[i].Width);
								dSelPtToBorderYOSList.Add(t2 - dGrpCtrlList[i].Top - dGrpCtrlList[i].Height);
							}

							//erase each control by writing only background-coloued rectangle to them
							g = ((GroupBox)sender).CreateGraphics();
							
							// The fill uses the group's background, because the controls sit
							// inside the group.
							inflationCount = 5;
							brush = new SolidBrush(((GroupBox)sender).BackColor);
								
							for (int i=0; i<dGrpCtrlList.Count; i++)
							{
								g.FillRectangle(brush, dGrpCtrlList[i].Left-inflationCount, dGrpCtrlList[i].Top-inflationCount, dGrpCtrlList[i].Width+inflationCount+inflationCount, dGrpCtrlList[i].Height+inflationCount+inflationCount);
							}

							//draw the resize rectangle
							for (int i=0; i<dGrpCtrlList.Count; i++)
							{
								// The outline starts at the control's top-right corner, where the
								// width handle is.
								DrawCtrlResizeRect(dGrpCtrlList[i], g, false, dGrpEndPt, new Point(dGrpCtrlList[i].Left + dGrpCtrlList[i].Width, dGrpCtrlList[i].Top));
							}
						}
						break;
					
					// Height resize, the same as mode 4 except that the outline starts at the
					// bottom-left corner.
					case 5 :
						t1 = e.X;
						t2 = e.Y;

						if (dGridSpacingEn == true)
						{
							t1 = (e.X / dGridSpacing) * dGridSpacing;
							t2 = (e.Y / dGridSpacing) * dGridSpacing;
						}
				
						if (dGrpCtrlList.Count>0)
						{
							dGrpEndPt.X = t1;
							dGrpEndPt.Y = t2;			
	
							dSelPtToBorderXOSList.Clear();
							dSelPtToBorderYOSList.Clear();

							for (int i=0; i<dGrpCtrlList.Count; i++) 
							{
								dGrpCtrlList[i].Visible = false;
								dGrpCtrlList[i].Enabled = false;

								dSelPtToBorderXOSList.Add(t1 - dGrpCtrlList[i].Left - dGrpCtrlList[i].Width);
								dSelPtToBorderYOSList.Add(t2 - dGrpCtrlList[i].Top - dGrpCtrlList[i].Height);
							}

							//erase each control by writing only background-coloued rectangle to them
							g = ((GroupBox)sender).CreateGraphics();
							
							inflationCount = 5;
							brush = new SolidBrush(((GroupBox)sender).BackColor);
							
							for (int i=0; i<dGrpCtrlList.Count; i++)
							{
								g.FillRectangle(brush, dGrpCtrlList[i].Left-inflationCount, dGrpCtrlList[i].Top-inflationCount, dGrpCtrlList[i].Width+inflationCount+inflationCount, dGrpCtrlList[i].Height+inflationCount+inflationCount);
							}

							//draw the resize rectangle
							for (int i=0; i<dGrpCtrlList.Count; i++)
							{
								DrawCtrlResizeRect(dGrpCtrlList[i], g, false, dGrpEndPt, new Point(dGrpCtrlList[i].Left, dGrpCtrlList[i].Top + dGrpCtrlList[i].Height));
							}
						}
						break;
				}
			}
		}

		/// <summary>
		/// With the left button down, redraws the outline for the current mode from the previous
		/// pointer position to the new one and stores the new one in dGrpEndPt; with it up, sets
		/// the cursor over resize handles.
		/// </summary>
		public void GrpOnMouseMove(object sender, MouseEventArgs e) 
		{
			int t1,t2;

			if (dMouseLBDn)
			{
				Graphics g = ((Control)sender).CreateGraphics();

				t1 = e.X;
				t2 = e.Y;

				if (dGridSpacingEn == true)
				{
					t1 = (e.X / dGridSpacing) * dGridSpacing;
					t2 = (e.Y / dGridSpacing) * dGridSpacing;
				}

				switch (dInputMode) 
				{
					case 1 : 
						// The previous end is passed with the new point so the old rubber band can
						// be replaced by the new one.
						DrawDragRect(g, (Control)sender, true, dGrpStartPt, dGrpEndPt, new Point(t1, t2));
						dGrpEndPt.X= t1;
						dGrpEndPt.Y= t2;
						break;

					case 2 : 
						if (dGrpCtrlList.Count>0)
						{
							for (int i=0; i<dGrpCtrlList.Count; i++)
							{
								// Old and new outline positions are the previous and current
								// pointer positions minus each control's offset, as recorded by
								// GrpCtrlOnMouseDown.
								DrawCtrlDragRect(dGrpCtrlList[i], g, true, new Point(dGrpEndPt.X-dGrpToSelPtXOSList[i], dGrpEndPt.Y-dGrpToSelPtYOSList[i]), new Point(t1-dGrpToSelPtXOSList[i], t2-dGrpToSelPtYOSList[i]));
							}
						}
						dGrpEndPt.X= t1;
						dGrpEndPt.Y= t2;
						break;

					case 4 : 	
						if (dGrpCtrlList.Count>0)
						{
							for (int i=0; i<dGrpCtrlList.Count; i++)
							{
								// The offsets turn pointer positions into border positions, so the
								// outline follows the border rather than the pointer.
								DrawCtrlResizeRect(dGrpCtrlList[i], g, true, new Point(dGrpEndPt.X - dSelPtToBorderXOSList[i], dGrpEndPt.Y - dSelPtToBorderYOSList[i]), new Point(t1 - dSelPtToBorderXOSList[i], t2 - dSelPtToBorderYOSList[i]));
							}
						}
						dGrpEndPt.X= t1;
						dGrpEndPt.Y= t2;
						break;

					case 5 : 
						if (dGrpCtrlList.Count>0)
						{
							for (int i=0; i<dGrpCtrlList.Count; i++)
							{
								DrawCtrlResizeRect(dGrpCtrlList[i], g, true, new Point(dGrpEndPt.X - dSelPtToBorderXOSList[i], dGrpEndPt.Y - dSelPtToBorderYOSList[i]), new Point(t1 - dSelPtToBorderXOSList[i], t2 - dSelPtToBorderYOSList[i]));
							}
						}
						dGrpEndPt.X= t1;
						dGrpEndPt.Y= t2;
						break;
				}
			}
			else
			{
				// Hover feedback: a cross over either handle, the default cursor elsewhere. Each
				// control overwrites the cursor, so the last control in the list decides it.
				if (dGrpCtrlList.Count>0)
				{
					for (int i=0; i<dGrpCtrlList.Count; i++)
					{
						Rectangle rect = new Rectangle(dGrpCtrlList[i].Left + dGrpCtrlList[i].Width / 2 - dSelRectGap, dGrpCtrlList[i].Top + dGrpCtrlList[i].Height , dSelRectGap + dSelRectGap, dSelRectGap + dSelRectGap);
						if (rect.Contains(new Point(e.X, e.Y)))
						{
							Cursor.Current = Cursors.Cross;
						}
						else
						{
							rect = new Rectangle(dGrpCtrlList[i].Left + dGrpCtrlList[i].Width, dGrpCtrlList[i].Top + dGrpCtrlList[i].Height / 2 - dSelRectGap, dSelRectGap + dSelRectGap, dSelRectGap + dSelRectGap);
							if (rect.Contains(new Point(e.X, e.Y)))
							{
								Cursor.Current = Cursors.Cross;
							}
							else
							{
								Cursor.Current = Cursors.Default;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Finishes a left-button gesture inside a group: mode 1 selects the group's controls that
		/// the rubber band touches, mode 2 places moved controls, and modes 4 and 5 set width or
		/// height. Every left release then refreshes the grid, resets the mode and repaints the
		/// group.
		/// </summary>
		public void GrpOnMouseUp(object sender, MouseEventArgs e) 
		{
			int t1,t2;

            if (e.Button == MouseButtons.Left)
			{
				Graphics g = ((Control)sender).CreateGraphics();

				dMouseLBDn = false;

				switch (dInputMode) 
				{
					case 1 : 				
						// Corner ordering as in PanelOnMouseUp, so the rectangle's width and
						// height are not negative.
						if (e.X < dGrpStartPt.X)
						{
							t1 = dGrpStartPt.X;
							dGrpStartPt.X = e.X;
							dGrpEndPt.X = t1;
						}
						else
						{
							dGrpEndPt.X = e.X;
						}

						if (e.Y < dGrpStartPt.Y)
						{
							t2 = dGrpStartPt.Y;
							dGrpStartPt.Y = e.Y;
							dGrpEndPt.Y = t2;
						}
						else
						{
							dGrpEndPt.Y = e.Y;
						}

						DrawCtrlDragRect(dSelectedGrp, g, true, dGrpEndPt, dGrpEndPt);

                        Rectangle rect = new Rectangle(dGrpStartPt.X, dGrpStartPt.Y, dGrpEndPt.X - dGrpStartPt.X, dGrpEndPt.Y - dGrpStartPt.Y);

                        // The group model is found by the GroupBox's Name, and its controls are
                        // tested in group coordinates.
                        cGroup PntrGroup = dCtrlr.Control.FindGrp(((GroupBox)sender).Name);

						//assemble list of controls that intersect with the drag rect
						dGrpCtrlList.Clear();
                        for (int i = 0; i < PntrGroup.Ctrls.Count; i++)
                        {
                            Rectangle rect1 = new Rectangle(PntrGroup.Ctrls[i].Thectrl.Left, PntrGroup.Ctrls[i].Thectrl.Top, PntrGroup.Ctrls[i].Thectrl.Width, PntrGroup.Ctrls[i].Thectrl.Height);

                            if (rect.IntersectsWith(rect1))
                            {
                                dGrpCtrlList.Add(PntrGroup.Ctrls[i].Thectrl);	
                            }
                        }

                        DrawSelectionRectangles(dGrpCtrlList);
						DrawSelectionRectangles(dGrpList);

                        // The tree follows the group only for a plain click that set dSelectedGrp.
                        if (dCtrlr.Cfg.KeyDown == false && dSelectedGrp != null)
						    {
                                SetTreeSelectionNode(((Control)sender).Name);
						    }
						break;
					
					case 2 : 				
		
						t1 = e.X;
						t2 = e.Y;

						if (dGridSpacingEn == true)
						{
							t1 = (e.X / dGridSpacing) * dGridSpacing;
							t2 = (e.Y / dGridSpacing) * dGridSpacing;
						}
				
						if (dGrpCtrlList.Count>0)
						{
							for (int i=0; i<dGrpCtrlList.Count; i++)
							{
								DrawCtrlDragRect(dGrpCtrlList[i], g, true, new Point(dGrpEndPt.X - dGrpToSelPtXOSList[i], dGrpEndPt.Y - dGrpToSelPtYOSList[i]), new Point(dGrpEndPt.X - dGrpToSelPtXOSList[i], dGrpEndPt.Y - dGrpToSelPtYOSList[i]));
								// Example: a control at Left 30 pressed 5 px in gives dGrpEndPt.X
								// 35 and offset 5; released at X 80, its Left becomes 75.
								dGrpCtrlList[i].Left = t1 - dGrpToSelPtXOSList[i];
								dGrpCtrlList[i].Top = t2 - dGrpToSelPtYOSList[i];
								dGrpCtrlList[i].Enabled = true;
								dGrpCtrlList[i].Visible = true;
							}
							DrawSelectionRectangles(dGrpCtrlList);
						}
						break;

					case 4 : 	
						t1 = e.X;
						t2 = e.Y;

						if (dGridSpacingEn == true)
						{
							t1 = (e.X / dGridSpacing) * dGridSpacing;
							t2 = (e.Y / dGridSpacing) * dGridSpacing;
						}
						
						if (dGrpCtrlList.Count>0)
						{
							for (int i=0; i<dGrpCtrlList.Count; i++)
							{
								DrawCtrlResizeRect(dGrpCtrlList[i], g, true, dGrpEndPt, dGrpEndPt);
								// Same width calculation as PanelOnMouseUp mode 4, using offsets
								// from GrpOnMouseDown.
								dGrpCtrlList[i].Width = t1 - dSelPtToBorderXOSList[i] - dGrpCtrlList[i].Left;
								dGrpCtrlList[i].Visible = true;
								dGrpCtrlList[i].Enabled = true;
							}
							DrawSelectionRectangles(dGrpCtrlList);
						}
						break;

					case 5 : 
						t1 = e.X;
						t2 = e.Y;

						if (dGridSpacingEn == true)
						{
							t1 = (e.X / dGridSpacing) * dGridSpacing;
							t2 = (e.Y / dGridSpacing) * dGridSpacing;
						}
						
						if (dGrpCtrlList.Count>0)
						{
							for (int i=0; i<dGrpCtrlList.Count; i++)
							{
								DrawCtrlResizeRect(dGrpCtrlList[i], g, true, dGrpEndPt, dGrpEndPt);
								// Same height calculation, using the bottom-border offsets.
								dGrpCtrlList[i].Height = t2 - dSelPtToBorderYOSList[i] - dGrpCtrlList[i].Top;
								dGrpCtrlList[i].Visible = true;
								dGrpCtrlList[i].Enabled = true;
							}
							DrawSelectionRectangles(dGrpCtrlList);
						}
						break;
				}
				propertyGrid1.Refresh();
				dInputMode = 0;
				((Control)sender).Invalidate();
			}
		}

		/// <summary>
		/// Marks the selected controls inside a group, or else the selected groups, when editing
		/// and no left button is held.
		/// </summary>
		public void GrpOnPaint(object sender, PaintEventArgs e)
		{
			base.OnPaint(e);

			if ((dMouseLBDn==false)&&(dCtrlr.Cfg.EditMode==true))
			{
				if (dGrpCtrlList.Count>0)
				{
					DrawSelectionRectangles(dGrpCtrlList);
				}
				else if (dGrpList.Count>0)
				{
					DrawSelectionRectangles(dGrpList);
				}
			}
		}

		/// <summary>
		/// Starts a gesture on a control inside a group: pressing an already selected control
		/// starts a move (mode 2), any other press selects it (mode 1). Presses while the left
		/// button is already down, or outside edit mode, are ignored.
		/// </summary>
		public void GrpCtrlOnMouseDown(object sender, MouseEventArgs e) 
		{
			int t1,t2;

			if (dMouseLBDn) return;

            if (!dCtrlr.Cfg.EditMode)
            {
                return;
            }

            dInputMode = 1;
            // These are set before the button test, so a right or middle press in edit mode also
            // sets mode 1.
            dMouseDnLoc = 4;

            if (e.Button == MouseButtons.Left)
			{
                if (dGrpCtrlList.Contains((Control)sender))
				{
                    dInputMode = 2;
				}

				dMouseLBDn = true;

				switch (dInputMode) 
				{
					case 1 :
										
						if (((Control)sender).Parent.GetType() == typeof(GroupBox))
						{ 
							((Control)sender).Parent.Invalidate();
						}
						dPanelHasFocus = false;

                        // With any key held no single control is recorded as selected.
                        if (dCtrlr.Cfg.KeyDown == false)
                        {
						    dSelectedGrpCtrl = (Control)sender;
                        }
                        else
                        {
                            dSelectedGrpCtrl = null;
                        }

                        dSelectedCtrl = null;
						dSelectedPnl = null;
						dSelectedGrp = null;

						dGrpList.Clear();
						dPanelList.Clear();
						dControlList.Clear();

                        // As with groups, a held key keeps the current control selection and only
                        // Ctrl adds this control to it.
                        if (dCtrlr.Cfg.KeyDown == false)
                        {
						    dGrpCtrlList.Clear();
                        }


                        if ((dCtrlr.Cfg.KeyDown == true) && (dCtrlr.Cfg.KeyCode == (int)KeyCodes.KEYCODE_CONTROL) || (dCtrlr.Cfg.KeyDown == false))
						{
							dGrpCtrlList.Add((Control)sender);
						}
						
						
						ReDrawAllCtrls();
						
						break;

					case 2 : 				
						//find the difference between this click position and the top/left corner of the control
						//so that this can be included in the calculation of the final position at mouseup
						//the effect of this is that a normal record button-down/move/up drag works as expected
					
						t1 = e.X;
						t2 = e.Y;

						if (dGridSpacingEn == true)
						{
							t1 = (e.X / dGridSpacing) * dGridSpacing;
							t2 = (e.Y / dGridSpacing) * dGridSpacing;
						}
						
						// dGrpEndPt is the press point in group coordinates, since GrpOnMouseMove
						// and GrpOnMouseUp finish this move with group coordinates.
						dGrpEndPt.X = ((Control)sender).Left + t1;
						dGrpEndPt.Y = ((Control)sender).Top + t2;

						dGrpToSelPtXOSList.Clear();
						dGrpToSelPtYOSList.Clear();		

						for (int i=0; i<dGrpCtrlList.Count; i++)
						{
							dGrpCtrlList[i].Visible = false;
							dGrpCtrlList[i].Enabled = false;

                            // The pressed control's offset is the press point itself; each other
                            // control's offset is the group press point minus its Left and Top.
                            if (dGrpCtrlList[i] == (Control)sender) //if "mouseDown" happens on this GrpCtrl
							{
								dGrpToSelPtXOSList.Add(t1);
								dGrpToSelPtYOSList.Add(t2);
							}
							else
							{
								dGrpToSelPtXOSList.Add(t1 + ((Control)sender).Left - dGrpCtrlList[i].Left);
								dGrpToSelPtYOSList.Add(t2 + ((Control)sender).Top - dGrpCtrlList[i].Top);
							}
						}
						// Disabling ends the mouse capture on Windows, so the group's handlers take the
						// rest of the drag; Mono keeps it with the hidden control.
						((Control)sender).Capture = false;

						//erase each control by writing only background-coloued rectangle to them
						//these controls are erased in a different manner, because otherwise, the controls are
						//redrawn while that's happening, which results in a flicker
						Graphics g = ((Control)sender).Parent.CreateGraphics();
							
						// The fill covers 5 px beyond each side, using the group's background
						// colour.
						int inflationCount = 5;
						SolidBrush brush = new SolidBrush(((Control)sender).Parent.BackColor);
						
						for (int i=0; i<dGrpCtrlList.Count; i++)
						{
							g.FillRectangle(brush, dGrpCtrlList[i].Left-inflationCount, dGrpCtrlList[i].Top-inflationCount, dGrpCtrlList[i].Width+inflationCount+inflationCount, dGrpCtrlList[i].Height+inflationCount+inflationCount);
						}

						//draw the drag rectangle
						for (int i=0; i<dGrpCtrlList.Count; i++)
						{
							// Drawn with false on this first outline; GrpOnMouseMove and
							// GrpOnMouseUp then pass true for the same controls.
							DrawCtrlDragRect(dGrpCtrlList[i], g, false, dGrpEndPt, new Point(dGrpCtrlList[i].Left, dGrpCtrlList[i].Top));
						}
						break;
					
				}
			}
		}
	}
}
