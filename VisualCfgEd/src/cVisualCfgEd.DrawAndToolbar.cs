using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using SPISupport;
using System.Security.Permissions;
using System.Runtime.ConstrainedExecution;
using Microsoft.Win32;


namespace VisualCfgEd
{
    public partial class cVisualCfgEd : Form
    {
        //***********   Group Mouse Event Control ***********************************************************************
        public void GrpCtrlOnMouseMove(object sender, MouseEventArgs e)     //when using the mouse or not
        {
            if (dMouseLBDn == false)   return;
        }

        /// <summary>
        /// Release handler for controls held in group boxes; it works like CtrlOnMouseUp but on
        /// dGrpCtrlList and dSelectedGrpCtrl.
        /// </summary>
        public void GrpCtrlOnMouseUp(object sender, MouseEventArgs e)      //select or done
        {
            if (dCtrlr.Cfg.EditMode == false)
                return;

            // During a drag this returns before clearing dMouseLBDn, so the held-button flag and
            // the drag mode stay set for whatever ends the drag.
            if (dInputMode == 2)        //drag
                return;

            if (e.Button == MouseButtons.Left)
            {
                dMouseLBDn = false;
                dInputMode = 1;
                // The marks are drawn straight onto the parents' surfaces after the release, on
                // top of whatever the invalidation from the press has repainted.
                DrawSelectionRectangles(dGrpCtrlList);
                // The tree is synced only for a single selection; while Cfg.KeyDown is set the
                // tree keeps its current node.
                if (dCtrlr.Cfg.KeyDown == false  &&  dSelectedGrpCtrl != null)        //no multiple selects
                    SetTreeSelectionNode(((Control)sender).Name);
            }
        }
        //***********   Controll Mouse Event Control ***********************************************************************
        public void CtrlOnMouseDown(object sender, MouseEventArgs e)       //select
        {
            // Press handler for controls on a page; it decides between starting a selection and
            // starting a drag of the controls already selected.
            int x = 0;
            int y = 0;

            // A second press while the button is still counted as held is ignored, so a drag in
            // progress is not restarted.
            if (dMouseLBDn == true)
                return;

            if (dCtrlr.Cfg.EditMode == false)
                return;

            // Every press begins in select mode and is switched to drag mode below only for a left
            // press on a control that is already selected.
            dInputMode = (int)cConst.INPUT_MODE_SELECT;
            dMouseDnLoc = 3;

            if (e.Button == MouseButtons.Left)
            {
                // A first click on a control selects it; pressing again on a control that is
                // already in the selection list starts dragging the whole selection.
                if (dControlList.Contains((Control)sender) == true)
                {
                    dInputMode = (int)cConst.INPUT_MODE_DRAG;
                }

                dMouseLBDn = true;

                switch (dInputMode)
                {
                    case (int)cConst.INPUT_MODE_SELECT:
                        // Only a parent whose exact type is Panel is invalidated here, to clear
                        // the old marks inside it; subclasses of Panel do not match this test.
                        if (((Control)sender).Parent.GetType() == typeof(Panel))
                        {
                            ((Control)sender).Parent.Invalidate();
                        }
                        dPanelHasFocus = false;
                        // With Cfg.KeyDown false the clicked control becomes the single selection;
                        // with it set there is no single selected control, which also stops the
                        // tree sync at release.
                        if (dCtrlr.Cfg.KeyDown == false)
                        {
                            dSelectedCtrl = (Control)sender;                       //no multiple selects
                        }
                        else
                        {
                            dSelectedCtrl = null;
                        }
                        // Selecting a control drops any panel, group box or group box child
                        // selection, so only one kind of item is selected at a time.
                        dSelectedPnl = null;
                        dSelectedGrp = null;
                        dSelectedGrpCtrl = null;

                        dPanelList.Clear();
                        dGrpList.Clear();
                        dGrpCtrlList.Clear();
                        if (dCtrlr.Cfg.KeyDown == false)                    //shift key also selects multiple items
                            dControlList.Clear();

                        // The control is added when no key is down, or when the key down is
                        // KEYCODE_CONTROL; with any other key down the list is kept but the
                        // clicked control is not added.
                        if ((dCtrlr.Cfg.KeyDown == true && dCtrlr.Cfg.KeyCode == (int)KeyCodes.KEYCODE_CONTROL) || dCtrlr.Cfg.KeyDown == false)    //allows shift
                            dControlList.Add((Control)sender);
                        // Invalidating the page and its children repaints away the marks of the
                        // previous selection.
                        ReDrawAllCtrls();

                        if (dMouseTSEn == true)
                            this.Text = "CtrlOnMouseDown:Select";
                        break;
                    case (int)cConst.INPUT_MODE_DRAG:               //initialize just one canvas update               
                        // Snapping rounds the mouse point down to the grid by integer division;
                        // with spacing 10, e.X 27 becomes 20 and e.Y 9 becomes 0.
                        if (dGridSpacingEn == true)
                        {
                            x = (e.X / dGridSpacing) * dGridSpacing;
                            y = (e.Y / dGridSpacing) * dGridSpacing;
                        }
                        else
                        {
                            x = e.X;
                            y = e.Y;
                        }

                        // dPanelEndPt holds the (snapped) mouse position in the parent's
                        // coordinates, the point the first outline is drawn from.
                        dPanelEndPt.X = ((Control)sender).Left + x;
                        dPanelEndPt.Y = ((Control)sender).Top + y;
                        dPanelToSelPtXOSList.Clear();
                        dPanelToSelPtYOSList.Clear();
                        // Each entry is the mouse point measured from that control's own top left
                        // corner; with the sender at Left 100, another control at Left 60 and x
                        // 10, that control's X offset is 10 + 100 - 60 = 50, so the group keeps
                        // its layout while moving.
                        for (int i = 0; i < dControlList.Count; i++)        //hides then looks for location of offset in case of multiple select
                        {
                            dControlList[i].Visible = false;
                            dControlList[i].Enabled = false;
                            if (dControlList[i] == (Control)sender)
                            {
                                dPanelToSelPtXOSList.Add(x);
                                dPanelToSelPtYOSList.Add(y);
                            }
                            else 
                            {
                                dPanelToSelPtXOSList.Add(x + ((Control)sender).Left - dControlList[i].Left);
                                dPanelToSelPtYOSList.Add(y + ((Control)sender).Top - dControlList[i].Top);
                            }
                        }
                        // Disabling ends the mouse capture on Windows, so the panel's handlers
                        // take the rest of the drag; Mono keeps it with the hidden control.
                        ((Control)sender).Capture = false;

                        // The hidden controls' areas are filled at once with the parent's back
                        // colour, 5 pixels wider on each side (a 40 by 20 control is filled as 50
                        // by 30), so the outlines are drawn on plain background rather than on the
                        // control's old pixels.
                        Graphics g = ((Control)sender).Parent.CreateGraphics();
                        int safety_margin = 5;
                        SolidBrush s = new SolidBrush(((Control)sender).Parent.BackColor);
                        for (int i = 0; i < dControlList.Count; i++)                    //Fill in background for all selected controls
                            g.FillRectangle(s, dControlList[i].Left - safety_margin, dControlList[i].Top - safety_margin, dControlList[i].Width + safety_margin + safety_margin, dControlList[i].Height + safety_margin + safety_margin);

                        // rect_exists is false, so nothing is erased and one outline is drawn at
                        // each control's current Left and Top; these are the outlines a later call
                        // must erase.
                        for (int i = 0; i < dControlList.Count; i++)                    //draw outlines for all selected controls
                            DrawCtrlDragRect(dControlList[i], g, false, dPanelEndPt, new Point(dControlList[i].Left, dControlList[i].Top));

                        if (dMouseTSEn == true)
                            this.Text = "CtrlOnMouseDown:Drag";
                        break;
                }
            }
        }

        public void CtrlOnMouseMove(object sender, MouseEventArgs e)       //when using the mouse or not
        {
            if (dMouseLBDn == false)   return;      //else dragging or resizing even outside the control
        }

        /// <summary>
        /// Left release on a page control in edit mode: clears the held flag, sets dInputMode to 1,
        /// draws the selection marks for dControlList and syncs the tree.
        /// </summary>
        public void CtrlOnMouseUp(object sender, MouseEventArgs e)      //select or done
        {
            if (dCtrlr.Cfg.EditMode == false) return;

            // As in GrpCtrlOnMouseUp, a drag leaves dMouseLBDn and the drag mode as they are here.
            if (dInputMode == 2)        //drag
                return;

            if (e.Button == MouseButtons.Left)
            {
                dMouseLBDn = false;
                dInputMode = 1;
                // Marks are drawn for every control in the list, so a multiple selection shows all
                // its members.
                DrawSelectionRectangles(dControlList);
                // Tree sync uses the sender's Name, so it follows the clicked control even when
                // others are selected.
                if (dCtrlr.Cfg.KeyDown == false && dSelectedCtrl != null)        //no multiple selects
                    SetTreeSelectionNode(((Control)sender).Name);
            }
        }
        //********** ReDraws **********************************************
        private void ReDrawAllCtrls()                       //redraws only the current page's controls
        {
            // Invalidate without arguments does not cascade to children, so the loops below
            // invalidate the page's children, their children and theirs by hand; controls nested
            // deeper than that are not reached.
            tabControl1.TabPages[tabControl1.SelectedIndex].Invalidate();
            for (int i = 0; i < tabControl1.TabPages[tabControl1.SelectedIndex].Controls.Count; i++)
            {
                tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Invalidate();
                if (tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Controls != null)
                {
                    for (int j = 0; j < tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Controls.Count; j++)
                    {
                        tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Controls[j].Invalidate();
                        if (tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Controls[j].Controls != null)
                        {
                            for (int k = 0; k < tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Controls[j].Controls.Count; k++)
                            {
                                tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Controls[j].Controls[k].Invalidate();
                            }
                        }
                    }
                }
            }
        }

        //*********** Rectangle Drawing  ***************************************************************************************************************
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        private void DrawDragRect(Graphics g, Control surface, bool rect_exists, Point startpt, Point oldendpt, Point currendpt)
        {
            // Draws in XOR raster mode through the native device context, so drawing the same
            // outline twice erases it and restores the pixels under it; with rect_exists true the
            // old outline is drawn first to erase it, then the new one at currendpt. Where gdi32
            // is missing (Mono on Linux) the outlines are reversible frames on the surface.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                // Off Windows NT the old frame is erased first when one exists, and a new frame is
                // drawn only while the button is held, so a call with dMouseLBDn false just
                // removes the last frame.
                if (rect_exists == true)
                    DrawReversibleOutline(surface, startpt, oldendpt);
                if (dMouseLBDn == true)
                    DrawReversibleOutline(surface, startpt, currendpt);
                return;
            }
            // The device context is taken from the Graphics object and must be given back with
            // ReleaseHdc before g is used again.
            IntPtr hDC = g.GetHdc();
            GetROP2(hDC);
            SetROP2(hDC, DM_XOR);

            // The old outline runs through all four corners between startpt and oldendpt; drawing
            // it in XOR mode a second time removes it.
            if (rect_exists == true)
            {
                MoveToEx(hDC, startpt.X, startpt.Y, IntPtr.Zero);
                LineTo(hDC, oldendpt.X, startpt.Y);
                LineTo(hDC, oldendpt.X, oldendpt.Y);
                LineTo(hDC, startpt.X, oldendpt.Y);
                LineTo(hDC, startpt.X, startpt.Y);
            }
            else
            {
                // With no earlier outline nothing is erased, and the flag is set so the new
                // outline is still drawn below.
                rect_exists = true;
            }
            // The new outline is drawn only while the button is held, so a final call after the
            // release only erases and leaves the surface clean.
            if (rect_exists == true && dMouseLBDn == true)
            {
                MoveToEx(hDC, startpt.X, startpt.Y, IntPtr.Zero);
                LineTo(hDC, currendpt.X, startpt.Y);
                LineTo(hDC, currendpt.X, currendpt.Y);
                LineTo(hDC, startpt.X, currendpt.Y);
                LineTo(hDC, startpt.X, startpt.Y);
            }
            // The raster mode is set to 4 before the handle is released.
            SetROP2(hDC, 4);
            g.ReleaseHdc(hDC);
        }

        /// <summary>
        /// Draws the moving outline of one control, the size of ctrl, with its top left corner at
        /// currpt, after erasing the one at oldpt when rect_exists is true; the control's own
        /// location is not used.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        private void DrawCtrlDragRect(Control ctrl, Graphics g, bool rect_exists, Point oldpt, Point currpt)            //use native GDI otherwise the Jitter problem
        {
            if (ctrl == null) return;
            // XOR outlines move without repainting the parent on each step; every outline drawn
            // here has to be drawn once more at the same point to erase it. Without gdi32 they are
            // reversible frames on the parent.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                // The non-Windows frames span from the point to the point plus the control's size,
                // matching the XOR outline drawn on Windows.
                if (rect_exists == true)
                    DrawReversibleOutline(ctrl.Parent, oldpt, oldpt + ctrl.Size);
                if (dMouseLBDn == true)
                    DrawReversibleOutline(ctrl.Parent, currpt, currpt + ctrl.Size);
                return;
            }
            // GetHdc locks the Graphics object; no other drawing through g is possible until
            // ReleaseHdc at the end.
            IntPtr hDC = g.GetHdc();                    //get the handle to the device context                   
                                                           //set the current drawing modes to binary raster operation
            GetROP2(hDC);
            SetROP2(hDC, DM_XOR);

            // Erasing goes over the same four sides that drew the old outline, so oldpt has to be
            // exactly the point of the previous call's currpt.
            if (rect_exists == true)
            {
                MoveToEx(hDC, oldpt.X, oldpt.Y, IntPtr.Zero);            //horizontal line twice to erase
                LineTo(hDC, oldpt.X + ctrl.Width, oldpt.Y);
                LineTo(hDC, oldpt.X + ctrl.Width, oldpt.Y + ctrl.Height);
                LineTo(hDC, oldpt.X, oldpt.Y + ctrl.Height);
                LineTo(hDC, oldpt.X, oldpt.Y);
            }
            else
            {
                // The first call for a control only draws; the outline it draws is the one the
                // next call erases.
                rect_exists = true;
            }
            // Drawing stops when the button is no longer held, so the last call of a drag erases
            // the final outline without leaving a new one.
            if (rect_exists == true && dMouseLBDn == true)
            {
                MoveToEx(hDC, currpt.X, currpt.Y, IntPtr.Zero);
                LineTo(hDC, currpt.X + ctrl.Width, currpt.Y);
                LineTo(hDC, currpt.X + ctrl.Width, currpt.Y + ctrl.Height);
                LineTo(hDC, currpt.X, currpt.Y + ctrl.Height);
                LineTo(hDC, currpt.X, currpt.Y);
            }
            // The raster mode is set to 4 and the handle released, which ends the lock on g.
            SetROP2(hDC, 4);
            g.ReleaseHdc(hDC);
        }

        /// <summary>
        /// Draws the resize outline of ctrl from its current Left and Top, with the moving edge
        /// taken from oldpt for the erase and currpt for the new outline; any dInputMode other than
        /// 4 or 5 draws no outline.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        private void DrawCtrlResizeRect(Control ctrl, Graphics g, bool rect_exists, Point oldpt, Point currpt)          //mouse down pt not the dgv right now
        {
            if (ctrl == null) return;
            // Only the right or bottom edge moves: mode 4 moves the right edge to the mouse X and
            // mode 5 moves the bottom edge to the mouse Y. The top left corner stays fixed at the
            // control's Left and Top. Without gdi32 the outlines are reversible frames on the
            // parent.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                // Example with ctrl at Left 10, Top 20, Width 50, Height 30 in mode 4 and currpt.X
                // 90: the frame runs from (10, 20) to (90, 50), keeping the control's height.
                if (dInputMode == 4 || dInputMode == 5)
                {
                    if (rect_exists == true)
                        DrawReversibleOutline(ctrl.Parent, ctrl.Location, dInputMode == 4 ? new Point(oldpt.X, ctrl.Bottom) : new Point(ctrl.Right, oldpt.Y));
                    if (dMouseLBDn == true)
                        DrawReversibleOutline(ctrl.Parent, ctrl.Location, dInputMode == 4 ? new Point(currpt.X, ctrl.Bottom) : new Point(ctrl.Right, currpt.Y));
                }
                return;
            }
            IntPtr hDC = g.GetHdc();                    //get the handle to the device context                                        
                                                           //set the current drawing modes to binary raster operation
            GetROP2(hDC);
            SetROP2(hDC, DM_XOR);

            // The erase uses the same mode as the draw, so dInputMode must not change between the
            // call that drew an outline and the one that erases it.
            if (rect_exists == true)
            {
                if (dInputMode == 4)
                {
                    MoveToEx(hDC, ctrl.Left, ctrl.Top, IntPtr.Zero);
                    LineTo(hDC, oldpt.X, ctrl.Top);
                    LineTo(hDC, oldpt.X, ctrl.Top + ctrl.Height);
                    LineTo(hDC, ctrl.Left, ctrl.Top + ctrl.Height);
                    LineTo(hDC, ctrl.Left, ctrl.Top);
                }
                if (dInputMode == 5)
                {
                    MoveToEx(hDC, ctrl.Left, ctrl.Top, IntPtr.Zero);
                    LineTo(hDC, ctrl.Left + ctrl.Width, ctrl.Top);
                    LineTo(hDC, ctrl.Left + ctrl.Width, oldpt.Y);
                    LineTo(hDC, ctrl.Left, oldpt.Y);
                    LineTo(hDC, ctrl.Left, ctrl.Top);
                }
            }
            else
            {
                rect_exists = true;
            }
            // In mode 5 the right edge stays at Left + Width and only the bottom follows currpt.Y;
            // in mode 4 only the right edge follows currpt.X.
            if (rect_exists == true && dMouseLBDn == true)
            {
                MoveToEx(hDC, ctrl.Left, ctrl.Top, IntPtr.Zero);
                if (dInputMode == 4)
                {
                    LineTo(hDC, currpt.X, ctrl.Top);
                    LineTo(hDC, currpt.X, ctrl.Top + ctrl.Height);
                    LineTo(hDC, ctrl.Left, ctrl.Top + ctrl.Height);
                    LineTo(hDC, ctrl.Left, ctrl.Top);
                }
                if (dInputMode == 5)
                {
                    LineTo(hDC, ctrl.Left + ctrl.Width, ctrl.Top);
                    LineTo(hDC, ctrl.Left + ctrl.Width, currpt.Y);
                    LineTo(hDC, ctrl.Left, currpt.Y);
                    LineTo(hDC, ctrl.Left, ctrl.Top);
                }
            }
            SetROP2(hDC, 4);
            g.ReleaseHdc(hDC);
        }

        /// <summary>
        /// Draws marks straight onto each parent's surface instead of invalidating, so they last
        /// only until that area is next repainted; nothing is drawn outside edit mode.
        /// </summary>
        private void DrawSelectionRectangles(List<Control> ctrl_list)       //for a list of controls
        {
            if (dCtrlr.Cfg.EditMode == false)
                return;
            foreach (Control ctrl in ctrl_list)
            {
                // A control without a parent has no surface to draw on and is skipped.
                if (ctrl.Parent != null)
                {
                    Graphics g;
                    g = ctrl.Parent.CreateGraphics();
                    if (g != null)
                    {
                        DrawSelectionRectangle(g, ctrl);
                        // Only the exact Panel and GroupBox types also get the marker inside their
                        // own client area; derived types get only the outer marks.
                        if (ctrl.GetType() == typeof(System.Windows.Forms.Panel) || ctrl.GetType() == typeof(System.Windows.Forms.GroupBox))
                        {
                            g = ctrl.CreateGraphics();
                            DrawPanelSelectionMarker(g, ctrl);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws the selection mark around one control: side lines set dSelRectGap pixels outside
        /// the control with a break in each, plus small square handles; dSelRectGap must not be 0,
        /// since the break position divides by it.
        /// </summary>
        private void DrawSelectionRectangle(Graphics g, Control ctrl)
        {
            if (ctrl == null) return;

            // With dSelRectGap 3 and a control 90 wide at Left 0, the top line runs from 0 to 90 /
            // 3 - 3 = 27, breaks, and resumes from 30 + 3 = 33 to 90; the gap is at Width /
            // dSelRectGap, not at the middle.
            Pen p = new Pen(Color.Black);

            //top lines
            g.DrawLine(p, new Point(ctrl.Left, ctrl.Top - dSelRectGap), new Point(ctrl.Left + ctrl.Width / dSelRectGap - dSelRectGap, ctrl.Top - dSelRectGap));
            g.DrawLine(p, new Point(ctrl.Left + ctrl.Width / dSelRectGap + dSelRectGap, ctrl.Top - dSelRectGap), new Point(ctrl.Left + ctrl.Width, ctrl.Top - dSelRectGap));
            //right lines
            g.DrawLine(p, new Point(ctrl.Left + ctrl.Width + dSelRectGap, ctrl.Top + dSelRectGap), new Point(ctrl.Left + ctrl.Width + dSelRectGap, ctrl.Top + ctrl.Height / dSelRectGap - dSelRectGap));
            g.DrawLine(p, new Point(ctrl.Left + ctrl.Width + dSelRectGap, ctrl.Top + ctrl.Height / dSelRectGap + dSelRectGap), new Point(ctrl.Left + ctrl.Width + dSelRectGap, ctrl.Top + ctrl.Height));
            //bottom lines                                                                           
            g.DrawLine(p, new Point(ctrl.Left + ctrl.Width / dSelRectGap + dSelRectGap, ctrl.Top + ctrl.Height + dSelRectGap), new Point(ctrl.Left + ctrl.Width, ctrl.Top + ctrl.Height + dSelRectGap));
            g.DrawLine(p, new Point(ctrl.Left, ctrl.Top + ctrl.Height + dSelRectGap), new Point(ctrl.Left + ctrl.Width / dSelRectGap - dSelRectGap, ctrl.Top + ctrl.Height + dSelRectGap));
            //left lines
            g.DrawLine(p, new Point(ctrl.Left - dSelRectGap, ctrl.Top + ctrl.Height), new Point(ctrl.Left - dSelRectGap, ctrl.Top + ctrl.Height / dSelRectGap + dSelRectGap));
            g.DrawLine(p, new Point(ctrl.Left - dSelRectGap, ctrl.Top + ctrl.Height / dSelRectGap - dSelRectGap), new Point(ctrl.Left - dSelRectGap, ctrl.Top));

            //top boxes
            g.DrawRectangle(p, ctrl.Left - dSelRectGap - dSelRectGap, ctrl.Top - dSelRectGap - dSelRectGap, dSelRectGap + dSelRectGap, dSelRectGap + dSelRectGap);
            // Each handle is a square 2 * dSelRectGap on a side; the middle handles are centred on
            // Width / 2 or Height / 2, while the corner handles sit outside the control's corners.
            g.DrawRectangle(p, ctrl.Left + ctrl.Width / 2 - dSelRectGap, ctrl.Top - dSelRectGap - dSelRectGap, dSelRectGap + dSelRectGap, dSelRectGap + dSelRectGap);
            g.DrawRectangle(p, ctrl.Left + ctrl.Width, ctrl.Top - dSelRectGap - dSelRectGap, dSelRectGap + dSelRectGap, dSelRectGap + dSelRectGap);
            //right boxes
            g.DrawRectangle(p, ctrl.Left + ctrl.Width, ctrl.Top + ctrl.Height / 2 - dSelRectGap, dSelRectGap + dSelRectGap, dSelRectGap + dSelRectGap);
            //bottom boxes
            g.DrawRectangle(p, ctrl.Left + ctrl.Width, ctrl.Top + ctrl.Height, dSelRectGap + dSelRectGap, dSelRectGap + dSelRectGap);
            g.DrawRectangle(p, ctrl.Left + ctrl.Width / 2 - dSelRectGap, ctrl.Top + ctrl.Height, dSelRectGap + dSelRectGap, dSelRectGap + dSelRectGap);
            g.DrawRectangle(p, ctrl.Left - dSelRectGap - dSelRectGap, ctrl.Top + ctrl.Height, dSelRectGap + dSelRectGap, dSelRectGap + dSelRectGap);
            //left boxes
            g.DrawRectangle(p, ctrl.Left - dSelRectGap - dSelRectGap, ctrl.Top + ctrl.Height / 2 - dSelRectGap, dSelRectGap + dSelRectGap, dSelRectGap + dSelRectGap);
            // The pen is disposed here, but the Graphics objects made in DrawSelectionRectangles
            // are not.
            p.Dispose();
        }
        //****** Marker for Panels and GrpBoxes ********************************************************************************************
        private void DrawPanelSelectionMarker(Graphics g, Control ctrl)         //Marks Panels and GrpBoxes
        {
            // Draws a 16 by 16 badge, white with a black border, in the top left of the control's
            // own client area, so it can cover whatever child sits at that corner.
            if (ctrl == null) return;
            int sel_box_wid = 8;                    //adjust so it doesn't interfere with other controls
            int sel_box_ht = 8;
            Pen p = new Pen(Color.Black);
            SolidBrush f = new SolidBrush(Color.White);
            //field with a white field with black outline
            g.FillRectangle(f, 0, 0, sel_box_wid + sel_box_wid, sel_box_ht + sel_box_ht);
            g.DrawRectangle(p, 0, 0, sel_box_wid + sel_box_wid, sel_box_ht + sel_box_ht);
            //outer "by" as in 8 "by" 8 box
            g.DrawLine(p, 0, sel_box_ht, 1, sel_box_ht);
            // With the line above it, each group of three lines forms a small arrowhead: left at
            // (0..3, 8), up at (8, 0..3), right at (13..16, 8) and down at (8, 13..15), so the
            // badge shows four arrows around a centre.
            g.DrawLine(p, 2, sel_box_ht + 1, 2, sel_box_ht - 1);
            g.DrawLine(p, 3, sel_box_ht + 2, 3, sel_box_ht - 2);
            g.DrawLine(p, sel_box_ht, 1, sel_box_ht, 0);
            g.DrawLine(p, sel_box_ht - 1, 2, sel_box_ht + 1, 2);
            g.DrawLine(p, sel_box_ht - 2, 3, sel_box_ht + 2, 3);
            g.DrawLine(p, sel_box_ht + sel_box_ht - 1, sel_box_wid, sel_box_ht + sel_box_ht - 1 + 1, sel_box_wid);
            g.DrawLine(p, sel_box_ht + sel_box_ht - 2, sel_box_wid + 1, sel_box_ht + sel_box_ht - 2, sel_box_ht - 1);
            g.DrawLine(p, sel_box_ht + sel_box_ht - 3, sel_box_wid + 2, sel_box_ht + sel_box_ht - 3, sel_box_wid - 2);
            g.DrawLine(p, sel_box_wid, sel_box_ht + sel_box_ht - 1 - 1, sel_box_wid, sel_box_ht + sel_box_ht - 1);
            g.DrawLine(p, sel_box_wid - 1, sel_box_ht + sel_box_ht - 2, sel_box_wid + 1, sel_box_ht + sel_box_ht - 2);
            g.DrawLine(p, sel_box_wid - 2, sel_box_ht + sel_box_ht - 3, sel_box_wid + 2, sel_box_ht + sel_box_ht - 3);
            //inner for a marked look
            g.DrawLine(p, 3, sel_box_wid, sel_box_ht + sel_box_ht - 3, sel_box_wid);
            // With the horizontal line above, this makes a cross from 3 to 13 on both axes,
            // joining the four arrowheads.
            g.DrawLine(p, sel_box_wid, 3, sel_box_wid, sel_box_ht + sel_box_ht - 3);
            // Both the pen and the brush are made per call and disposed here.
            p.Dispose();
            f.Dispose();
        }
        //********************* Menu Event Handling Functions **********************************************************************************************************************************
        private void GridSpacingTSCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The choice is read from the item text; an item containing neither phrase leaves
            // dGridSpacingEn unchanged.
            if (GridSpacingTSCmbBx.SelectedItem.ToString().Contains("Grid On"))
                dGridSpacingEn = true;

            if (GridSpacingTSCmbBx.SelectedItem.ToString().Contains("Grid Off"))
                dGridSpacingEn = false;
        }

        private void PasteToTSCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Contains is case-sensitive, so the item text must match these phrases exactly,
            // including case.
            if (PasteToTSCmbBx.SelectedItem.ToString().Contains("Paste to origin"))
                dPasteToOrigin = true;

            if (PasteToTSCmbBx.SelectedItem.ToString().Contains("Paste to mouse"))
                dPasteToOrigin = false;
        }
        
        private void UseSelPathTSCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "Don't use selected path" does not match this test because its "use" is lower case,
            // so only one of the two tests can match.
            if (UseSelPathTSCmbBx.SelectedItem.ToString().Contains("Use selected path"))
                dCtrlr.Cfg.UseSuppliedPath = true;

            if (UseSelPathTSCmbBx.SelectedItem.ToString().Contains("Don't use selected path"))
                dCtrlr.Cfg.UseSuppliedPath = false;
        }
        
        private void ChanPageSyntaxTSCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items are told apart by text; a choice containing neither phrase leaves
            // ChanPageSyntax as it was.
            if (ChanPageSyntaxTSCmbBx.SelectedItem.ToString().Contains("Use old 4 digit"))
                dCtrlr.Cfg.ChanPageSyntax = 1;

            if (ChanPageSyntaxTSCmbBx.SelectedItem.ToString().Contains("Use new 4 digit"))
                dCtrlr.Cfg.ChanPageSyntax = 2;
        }

        private void GridSpacingTSTBx_Leave(object sender, EventArgs e)     //use this when focus leaves
        {
            // Text that is not a number, or 0, leaves the spacing as it was, since snapping
            // divides by it.
            int spacing;
            if (int.TryParse(GridSpacingTSTBx.Text, out spacing) && spacing != 0)
                dGridSpacing = spacing;
        }

        private void SearchTSBtn_Click(object sender, EventArgs e)                  // search box to search property grid
        {
            // The search dialog is shown modeless with Show, so the main window stays usable while
            // it is open.
            cSearchDlg dlg = new cSearchDlg(dCtrlr);
            dlg.Show();
        }

        private void RunEditTSBtn_Click(object sender, EventArgs e)
        {
            Stream s=null;
            Assembly a;
            
            // The button's Checked state at the time of the click picks the mode: checked means
            // running, and the button image and tooltip then offer the other mode.
            a = Assembly.GetExecutingAssembly();
            if (((ToolStripButton)sender).Checked == true)
            {
                // The resource stream is left open, which Image.FromStream needs for as long as
                // the image is used.
                s = a.GetManifestResourceStream("VisualCfgEd.EditPgm.bmp");
                ((ToolStripButton)sender).Image = Image.FromStream(s);
                ((ToolStripButton)sender).ToolTipText = "Switch To Edit Mode";
                RunEditStateLbl.Text = "Currently Running";
                // Run mode is entered with SetOPMode(false) and edit mode below with
                // SetOPMode(true).
                dCtrlr.Control.SetOPMode(false);
            }
            else
            {
                s = a.GetManifestResourceStream("VisualCfgEd.RunPgm.bmp");
                ((ToolStripButton)sender).Image = Image.FromStream(s);
                ((ToolStripButton)sender).ToolTipText = "Switch To Run Mode";
                RunEditStateLbl.Text = "Currently Editing";
                dCtrlr.Control.SetOPMode(true);
            }
        }

        private void PageAddTSBtn_Click(object sender, EventArgs e) //allows most control types
        {
            // Cfg.Type is set before the dialog opens, so the dialog and CreatePage see the item
            // as a page; CreatePage runs only when the dialog ends with OK.
            dCtrlr.Cfg.Type = "Page";
            cPageTypeDlg dlg = new cPageTypeDlg(dCtrlr);                            //a choice to add GrpBox is here
            if (dlg.ShowDialog() == DialogResult.OK)
                CreatePage();
        }

        private void PageRemoveTSBtn_Click(object sender, EventArgs e)
        {
            // The page is removed only after the user confirms; Cancel leaves everything in place.
            if (MessageBox.Show("Do you want to continue in deleting this item and all of its' children?", "Warning!", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                int page_rec;
                int slash_index;
                cChannel ch;
                string x;

                // With no tab selected SelectedIndex is -1 and nothing is removed.
                if (tabControl1.SelectedIndex < 0)
                    return;
                x = tabControl1.TabPages[tabControl1.SelectedIndex].Name;
                // Only top level tree nodes are searched, matching the tab's Name against node
                // Name, so the node removed at the end is the one for this page.
                for (int i = 0; i < treeView1.Nodes.Count; i++)         //make sure the correct item is selected in the tree
                {
                    if (x == treeView1.Nodes[i].Name)
                    {
                        treeView1.SelectedNode = treeView1.Nodes[i];
                        break;
                    }
                }

                ch = dCtrlr.Control.GetPageOwnerChannel();   //owner is index number 0 th of owned pages
                // Anything from the first backslash on is dropped before the lookup; a tab named
                // "Eng\Sub" is looked up as "Eng".
                slash_index = x.IndexOf("\\");
                if (slash_index != -1)
                    x = x.Substring(0, slash_index);
                page_rec = ch.ConvertPageName2Index(x).page;
                // A page index of -1 means the channel has no such page, and then the tab, the
                // channel page and the tree node all stay.
                if (page_rec != -1)
                {
                    // The tab, the channel's page entry and the tree node are removed together so
                    // the three views stay in step.
                    tabControl1.TabPages.Remove(tabControl1.TabPages[tabControl1.SelectedIndex]);
                    ch.Pages.Remove(ch.Pages[page_rec]);
                    treeView1.Nodes.Remove(treeView1.SelectedNode);
                }
            }
        }

        private void MovePageTSBtn_Click(object sender, EventArgs e)
        {

        }

        private void ClearAllTSBtn_Click(object sender, EventArgs e)
        {
           if (MessageBox.Show("Do you want to continue in deleting all items?", "Warning!", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Every configuration collection is emptied along with the tabs, the tree and the
                // property grid, so nothing stays selected.
                dCtrlr.Cfg.Global.Clear();
                dCtrlr.Cfg.ADCBase.Clear();
                dCtrlr.Cfg.ADC.Clear();
                dCtrlr.Cfg.AUX.Clear();
                dCtrlr.Cfg.Eng.Clear();
                dCtrlr.Cfg.EngADC.Clear();
                dCtrlr.Cfg.EngAUX.Clear();
                tabControl1.TabPages.Clear();
                treeView1.Nodes.Clear();
                propertyGrid1.SelectedObject = null;
                PropOwnerNameLbl.Text = "";
                // Passing false leaves only the program name in the caption.
                UpdateMWCaption(false);
            }
        }

        private void SavePageCfgFileTSBtn_Click(object sender, EventArgs e)         //used when wanting to save the page config files
        {
            int tree_index;
            cPage page;

            //Save config
            tree_index = FindPageIndexInTree();
            // The page is found by the text of the tree node at tree_index, and the same index is
            // passed on for the file names and messages.
            page = dCtrlr.Control.FindPage(treeView1.Nodes[tree_index].Text);
            SavePageCfgFile(page, tree_index);
        }

        private void SavePageCfgFile(cPage page, int tree_index)
        {
            // Files are named only when the page has no name yet and a base name exists; with base
            // "Dev_" and node "Eng" the files become "Dev_Eng.cfp" and "Dev_Eng.cap".
            if (page.CfgFilename == "" && dCtrlr.Cfg.DeviceCfgFilenameBase != "")
            {
                page.CfgFilename = dCtrlr.Cfg.DeviceCfgFilenameBase + treeView1.Nodes[tree_index].Text + ".cfp";
                page.CalFilename = dCtrlr.Cfg.DeviceCfgFilenameBase + treeView1.Nodes[tree_index].Text + ".cap";
            }

            // A nonzero return counts as failure; the settings and calibration saves are tried
            // independently and each failure shows its own message.
            if (dCtrlr.Files.SavePageCfg(page, page.CfgFilename,false) != 0)                           
                 MessageBox.Show(treeView1.Nodes[tree_index].Text + " failed to save.", "Page Save Error");

            if (dCtrlr.Files.SavePageCal(page, page.CalFilename) != 0)
                MessageBox.Show(treeView1.Nodes[tree_index].Text + " failed to save.", "Page Save Error");
        }

        private void SaveAllPagesCfgFileTSBtn_Click(object sender, EventArgs e)     //used when wanting to save the page config files
        {
            cPage page = null;
            int tree_index = 0;
            // tree_index counts the root nodes in order, so it stays equal to the position of tn
            // that SavePageCfgFile uses for names and messages.
            foreach(TreeNode tn in treeView1.Nodes)
            {
                page = dCtrlr.Control.FindPage(tn.Text);
                SavePageCfgFile(page, tree_index);
                tree_index++;
            }
        }
        //***************************** Form Events
        private void cVisualCfgEd_Resize(object sender, EventArgs e)        //due to changes in addpage order can't be in initcontrols
        {
            // Example: a form 1000 by 700 with a tree 200 wide gives a tab control 792 by 619 and
            // pages 784 by 593.
            tabControl1.Width = this.Width - treeView1.Width - 8;
            tabControl1.Height = this.Height - 81;
            for (int i = 0; i < tabControl1.TabCount; i++)
                tabControl1.TabPages[i].Size = new Size(tabControl1.Width - 8, tabControl1.Height - 28 + 2);
        }

        //******Help Menu Contents *********************************
        private void HelpTopicsTSMItem_Click(object sender, EventArgs e)
        {
            // The help dialog is modal; the main window waits until it closes.
            HelpTopicsDlog dlog = new HelpTopicsDlog(dCtrlr);
            dlog.ShowDialog();
        }

        private void RevHistoryTSMItem_Click(object sender, EventArgs e)
        {
        }
        //********************** Utility/Support Functions **********************************************************************************
        public void UpdateMWCaption(bool device_cfg_loaded)
        {
           // The caption is PgmName, a space, " : " and the file name; with PgmName "Ed" and file
           // "cfg\dev.cfg" it reads "Ed  : dev.cfg".
           string gap= " ";
           string slash = "";
           string colon = " : ";
           if (device_cfg_loaded == true)
            {
                // Only the part after the last backslash is shown; a name with no backslash is
                // shown whole.
                int pos = dCtrlr.Cfg.DeviceCfgFilename.LastIndexOf(@"\");
                if (pos != -1)
                    slash = dCtrlr.Cfg.DeviceCfgFilename.Substring(pos + 1, dCtrlr.Cfg.DeviceCfgFilename.Length - pos - 1);
                else
                    slash = dCtrlr.Cfg.DeviceCfgFilename;
              }
            this.Text = dCtrlr.Cfg.PgmName + gap + colon + slash;
            // DoEvents handles the pending window messages so the new caption shows before the
            // method returns.
            Application.DoEvents();
        }                 

        private void CreatePopupMenusSub(ContextMenu ctm, TabPage tabpage)
        {
            // Builds the page context menu with nine entries indexed 0 to 8 in the order added;
            // the two "-" entries are separators and get no click handler.
            MenuItem mitem = new MenuItem();

            mitem.Index = 0;
            mitem.Text = "Copy Selected Controls";
            // Every working entry uses the same CTXMItem_Click handler.
            mitem.Click += new EventHandler(CTXMItem_Click);
            ctm.MenuItems.Add(mitem);

            mitem = new MenuItem();
            mitem.Index = 1;
            mitem.Text = "Paste Selected Controls";
            mitem.Click += new EventHandler(CTXMItem_Click);
            ctm.MenuItems.Add(mitem);

            mitem = new MenuItem();
            mitem.Index = 2;
            mitem.Text = "-";
            ctm.MenuItems.Add(mitem);

            mitem = new MenuItem();
            mitem.Index = 3;
            mitem.Text = "Get Selected Control Color";
            mitem.Click += new EventHandler(CTXMItem_Click);
            ctm.MenuItems.Add(mitem);

            mitem = new MenuItem();
            mitem.Index = 4;
            mitem.Text = "Set Selected Control Color";
            mitem.Click += new EventHandler(CTXMItem_Click);
            ctm.MenuItems.Add(mitem);

            mitem = new MenuItem();
            mitem.Index = 5;
            mitem.Text = "Set All Selected Controls Color";
            mitem.Click += new EventHandler(CTXMItem_Click);
            ctm.MenuItems.Add(mitem);

            mitem = new MenuItem();
            mitem.Index = 6;
            mitem.Text = "-";
            ctm.MenuItems.Add(mitem);

            mitem = new MenuItem();
            mitem.Index = 7;
            mitem.Text = "Add this page to a page group file";
            mitem.Click += new EventHandler(CTXMItem_Click);
            ctm.MenuItems.Add(mitem);

            mitem = new MenuItem();
            mitem.Index = 8;
            mitem.Text = "Remove this page from a page group file";
            mitem.Click += new EventHandler(CTXMItem_Click);
            ctm.MenuItems.Add(mitem);

            // The menu is assigned to the page only once all the entries are in it.
            tabpage.ContextMenu = ctm;
        }
        //******* From Entry and Copy/Paste of form elements **************************************************************
        private void CopyItems()
        {
            // Both copy lists are emptied first, so a copy always replaces the previous one.
            dCopyList.Clear();
            dGrpCopyList.Clear();

            if (dPanelList.Count > 0)
            {
                for (int i = 0; i < dPanelList.Count; i++)
                {
                    // Panels go into dCopyList ahead of the controls, which are added after them
                    // to the same list; group boxes go to dGrpCopyList.
                    dCopyList.Add(dPanelList[i]);
                }
                dCopyPanels = true;
            }
            if (dGrpList.Count > 0)
            {
                for (int i = 0; i < dGrpList.Count; i++)
                {
                    dGrpCopyList.Add(dGrpList[i]);
                }
                // The copy flags are only set to true here, never back to false, so a copy without
                // group boxes leaves dCopyGrps as it was before.
                dCopyGrps = true;
            }
            if (dControlList.Count > 0)
            {
                for (int i = 0; i < dControlList.Count; i++)
                {
                    dCopyList.Add(dControlList[i]);
                }
                // The lists hold the same Control objects as the selection, so the copy lists
                // point at the live controls.
                dCopyCtrls = true;
            }
        }
    }
}
