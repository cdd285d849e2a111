/*
 * Handles mouse input for the editor's design surface: selecting, moving and resizing panels on a
 * tab page, and resizing the items inside a panel. A press on a panel chooses a mode in dInputMode
 * from where it lands: 1 for rubber-band select, 2 for move, 4 for width and 5 for height. The
 * press records start points and per-item offsets, then hides the items being changed. Moves draw
 * outline feedback from those offsets, and a release on the page applies the new positions or
 * sizes, shows the items again and sets the mode to 0. dMouseLBDn tells the move and paint
 * handlers whether a left-button gesture is under way, and each offset list is read by the same
 * index as the item list it was filled from.
 */
namespace VisualCfgEd
{
	public partial class cVisualCfgEd : System.Windows.Forms.Form
	{
		#region Event Handlers
		/// <summary>
		/// Ends a left-button gesture on the tab page according to dInputMode. The Graphics made
		/// from sender serves the outline drawing in every case, and for other buttons only the
		/// event is recorded.
		/// </summary>
		public void PageOnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int X = 0;
			int Y = 0;
			// Stored before the button test, so the last event is kept for any button.
			this.dLastMouseEvent = e;
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				System.Drawing.Graphics g = ((System.Windows.Forms.Control)sender).CreateGraphics();
				// Clearing this lets TabPageOnPaint redraw selection outlines and returns
				// PanelOnMouseMove to hover handling.
				this.dMouseLBDn = false;
				switch (this.dInputMode)
				{
					// Rubber-band select: swaps coordinates so dPageStartPt is the top-left corner
					// and dPageEndPt the bottom-right. Example: press at (100,50) and release at
					// (40,80) give start (40,50), end (100,80) and a 60x30 rectangle.
					case 1:
						if (e.X < this.dPageStartPt.X)
						{
							X = this.dPageStartPt.X;
							this.dPageStartPt.X = e.X;
							this.dPageEndPt.X = X;
						}
						else
						{
							this.dPageEndPt.X = e.X;
						}
						if (e.Y < this.dPageStartPt.Y)
						{
							Y = this.dPageStartPt.Y;
							this.dPageStartPt.Y = e.Y;
							this.dPageEndPt.Y = Y;
						}
						else
						{
							this.dPageEndPt.Y = e.Y;
						}
						// Passes true, the same flag the move handlers use for an outline already
						// on screen, with the last drawn end point in dOldPageEndPt.
						this.DrawDragRect(g, ((System.Windows.Forms.Control)(sender)), true, this.dPageStartPt, this.dPageEndPt, this.dOldPageEndPt);
						System.Drawing.Rectangle rectangle1 = new System.Drawing.Rectangle(this.dPageStartPt.X, this.dPageStartPt.Y, (this.dPageEndPt.X - this.dPageStartPt.X), (this.dPageEndPt.Y - this.dPageStartPt.Y));
						// The page model is looked up by the Name of the selected tab, so tab and
						// page names must match.
						SPISupport.cPage Page = this.dCtrlr.Control.FindPage(((System.Windows.Forms.TabPage)(this.tabControl1.TabPages[this.tabControl1.SelectedIndex])).Name);
						// The selection is rebuilt from scratch; any panel whose bounds overlap
						// the band, even partly, is taken, in the order of Page.Panels.
						this.dPanelList.Clear();
						for (int i = 0; (i < Page.Panels.Count); i++)
						{
							System.Drawing.Rectangle rectangle2 = new System.Drawing.Rectangle(Page.Panels[i].Thepanel.Left, Page.Panels[i].Thepanel.Top, Page.Panels[i].Thepanel.Width, Page.Panels[i].Thepanel.Height);
							if (rectangle1.IntersectsWith(rectangle2)) {
								this.dPanelList.Add(((System.Windows.Forms.Control)(Page.Panels[i].Thepanel)));
							}
						}
						this.DrawSelectionRectangles(this.dPanelList);
						// The first intersecting panel drives the tree selection and dSelectedPnl;
						// with none, both are left as they were.
						if ((this.dPanelList.Count > 0)) {
							this.SetTreeSelectionNode((this.dPanelList[0].Name));
							this.dSelectedPnl = this.dPanelList[0];
						}
						((System.Windows.Forms.Control)(this.tabControl1.TabPages[this.tabControl1.SelectedIndex])).Invalidate();
						// Repaints the tab page and every unselected panel so outlines from an
						// earlier selection are cleared.
						for (int i = 0; (i < ((System.Windows.Forms.Control)(this.tabControl1.TabPages[this.tabControl1.SelectedIndex])).Controls.Count); i++) {
							if (((((System.Windows.Forms.Control)(this.tabControl1.TabPages[this.tabControl1.SelectedIndex])).Controls[i].GetType() == typeof(System.Windows.Forms.Panel)) && !this.dPanelList.Contains(((System.Windows.Forms.Control)(this.tabControl1.TabPages[this.tabControl1.SelectedIndex])).Controls[i]))) {
								((System.Windows.Forms.Control)(this.tabControl1.TabPages[this.tabControl1.SelectedIndex])).Controls[i].Invalidate();
							}
						}
						// Focus follows the result: true only when at least one panel was caught.
						if ((this.dPanelList.Count > 0)) {
							this.dPanelHasFocus = true;
						}
						else {
							this.dPanelHasFocus = false;
						}
						// Diagnostic title text, shown only while dMouseTSEn is set.
						if ((this.dMouseTSEn == true)) {
							this.Text = ("PageOnMouseUp:Select dPanelHasFocus = " + this.dPanelHasFocus.ToString());
						}
						break;
					case 2:
						// Move: snaps the release point to the grid by integer division. Example:
						// spacing 10 turns 37 into 30.
						X = e.X;
						Y = e.Y;
						if ((this.dGridSpacingEn == true)) {
							X = ((e.X / this.dGridSpacing) * this.dGridSpacing);
							Y = ((e.Y / this.dGridSpacing) * this.dGridSpacing);
						}
						if ((this.dPanelList.Count > 0)) {
							for (int i = 0; (i < this.dPanelList.Count); i++) {
								// Draws the last outline once more at dPageEndPt minus the panel's
								// offset, the point where the previous outline was drawn.
								this.DrawCtrlDragRect(this.dPanelList[i], g, true, new System.Drawing.Point((this.dPageEndPt.X - this.dPageToSelPtXOSList[i]), (this.dPageEndPt.Y - this.dPageToSelPtYOSList[i])), new System.Drawing.Point((this.dPageEndPt.X - this.dPageToSelPtXOSList[i]), (this.dPageEndPt.Y - this.dPageToSelPtYOSList[i])));
								// Offsets come from PanelOnMouseDown. Example: a panel at Left 100
								// grabbed 8 px in has offset 8, and a release at page X 250 puts
								// it at 242. Another panel at Left 300 got offset 8+100-300=-192
								// and lands at 442, so both keep their spacing.
								this.dPanelList[i].Left = (X - this.dPageToSelPtXOSList[i]);
								this.dPanelList[i].Top = (Y - this.dPageToSelPtYOSList[i]);
								this.dPanelList[i].Enabled = true;
								this.dPanelList[i].Visible = true;
							}
							this.DrawSelectionRectangles(this.dPanelList);
						}
						this.propertyGrid1.Refresh();
						// Mode 0 matches no case in the handlers here, so later moves draw nothing
						// until the next press.
						this.dInputMode = 0;
						((System.Windows.Forms.TabPage)(sender)).Invalidate();
						if ((this.dMouseTSEn == true)) {
							this.Text = ("PageOnMouseUp:Drag dPanelHasFocus = " + this.dPanelHasFocus.ToString());
						}
						break;
					case 4:
						// Width resize: the stored offset is the pointer's distance past the right
						// edge at the press, so the new width keeps that distance.
						X = e.X;
						Y = e.Y;
						if ((this.dGridSpacingEn == true)) {
							X = ((e.X / this.dGridSpacing) * this.dGridSpacing);
							Y = ((e.Y / this.dGridSpacing) * this.dGridSpacing);
						}
						if ((this.dPanelList.Count > 0)) {
							for (int i = 0; (i < this.dPanelList.Count); i++) {
								this.DrawCtrlResizeRect(this.dPanelList[i], g, true, this.dPageEndPt, this.dPageEndPt);
								// Example: offset 2, Left 50 and a snapped release at X 200 give
								// Width 200-2-50=148.
								this.dPanelList[i].Width = (X - this.dSelPtToBorderXOSList[i] - this.dPanelList[i].Left);
								this.dPanelList[i].Visible = true;
								this.dPanelList[i].Enabled = true;
							}
							this.DrawSelectionRectangles(this.dPanelList);
						}
						this.propertyGrid1.Refresh();
						this.dInputMode = 0;
						((System.Windows.Forms.TabPage)(sender)).Invalidate();
						break;
					case 5:
						// Height resize mirrors the width case; its outline call passes
						// dPanelEndPt rather than dPageEndPt.
						X = e.X;
						Y = e.Y;
						if ((this.dGridSpacingEn == true)) {
							X = ((e.X / this.dGridSpacing) * this.dGridSpacing);
							Y = ((e.Y / this.dGridSpacing) * this.dGridSpacing);
						}
						if ((this.dPanelList.Count > 0)) {
							for (int i = 0; (i < this.dPanelList.Count); i++) {
								this.DrawCtrlResizeRect(this.dPanelList[i], g, true, this.dPanelEndPt, this.dPanelEndPt);
								// Example: offset 1, Top 30 and a release at Y 120 give Height 89.
								this.dPanelList[i].Height = (Y - this.dSelPtToBorderYOSList[i] - this.dPanelList[i].Top);
								this.dPanelList[i].Visible = true;
								this.dPanelList[i].Enabled = true;
							}
							this.DrawSelectionRectangles(this.dPanelList);
						}
						this.propertyGrid1.Refresh();
						this.dInputMode = 0;
						((System.Windows.Forms.TabPage)(sender)).Invalidate();
						break;
				}
			}
		}
				
		/// <summary>
		/// Runs the form's own OnPaint with the page's paint arguments, then draws the selection
		/// outlines.
		/// </summary>
		public void TabPageOnPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);
			// Outlines are repainted only when no left-button gesture is in progress.
			if ((this.dMouseLBDn == false)) {
				this.DrawSelectionRectangles(this.dPanelList);
			}
		}
		#endregion
		
		/// <summary>
		/// Starts a gesture on a panel: decides the mode from the press point in panel coordinates,
		/// then prepares state for the move and release handlers.
		/// </summary>
		public void PanelOnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int X = 0;
			int Y = 0;
			// Mode 1 and dMouseDnLoc are set for every button; the hit tests below can only
			// override the mode for a left press.
			this.dInputMode = 1;
			this.dMouseDnLoc = 1;
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				this.dMouseLBDn = true;
				int i;
				System.Drawing.Rectangle rectangle1;
				// Each selected control has two square handles 2*dSelRectGap wide: one centred
				// under its bottom edge (mode 5) and one centred on its right edge (mode 4).
				// Example: Left 20, Top 10, Width 40, Height 30, gap 3 give a bottom handle at
				// (37,40,6,6) and a right handle at (60,22,6,6).
				if ((this.dControlList.Count > 0)) {
					for (i = 0; (i < this.dControlList.Count); i++) {
						rectangle1 = new System.Drawing.Rectangle((this.dControlList[i].Left + (this.dControlList[i].Width / 2) - this.dSelRectGap), (this.dControlList[i].Top + this.dControlList[i].Height), (this.dSelRectGap + this.dSelRectGap), (this.dSelRectGap + this.dSelRectGap));
						if (rectangle1.Contains(new System.Drawing.Point(e.X, e.Y))) {
							this.dInputMode = 5;
						}
						rectangle1 = new System.Drawing.Rectangle((this.dControlList[i].Left + this.dControlList[i].Width), (this.dControlList[i].Top + (this.dControlList[i].Height / 2) - this.dSelRectGap), (this.dSelRectGap + this.dSelRectGap), (this.dSelRectGap + this.dSelRectGap));
						if (rectangle1.Contains(new System.Drawing.Point(e.X, e.Y))) {
							this.dInputMode = 4;
						}
					}
				}
				// Groups are tested after controls, so when handles overlap a group's match
				// decides the mode.
				if ((this.dGrpList.Count > 0)) {
					for (i = 0; (i < this.dGrpList.Count); i++) {
						rectangle1 = new System.Drawing.Rectangle((this.dGrpList[i].Left + (this.dGrpList[i].Width / 2) - this.dSelRectGap), (this.dGrpList[i].Top + this.dGrpList[i].Height), (this.dSelRectGap + this.dSelRectGap), (this.dSelRectGap + this.dSelRectGap));
						if (rectangle1.Contains(new System.Drawing.Point(e.X, e.Y))) {
							this.dInputMode = 5;
						}
						rectangle1 = new System.Drawing.Rectangle((this.dGrpList[i].Left + this.dGrpList[i].Width), (this.dGrpList[i].Top + (this.dGrpList[i].Height / 2) - this.dSelRectGap), (this.dSelRectGap + this.dSelRectGap), (this.dSelRectGap + this.dSelRectGap));
						if (rectangle1.Contains(new System.Drawing.Point(e.X, e.Y))) {
							this.dInputMode = 4;
						}
					}
				}
				// A press in the 16x16 square at the panel's top-left corner means move, and it
				// overrides any handle match above.
				rectangle1 = new System.Drawing.Rectangle(0, 0, 16, 16);
				if (rectangle1.Contains(new System.Drawing.Point(e.X, e.Y))) {
					this.dInputMode = 2;
				}
				switch (this.dInputMode)
				{
					case 1:
						// Select: start and end both begin at the press point, and every group,
						// control and group-control selection is dropped.
						this.dPanelStartPt.X = e.X;
						this.dPanelStartPt.Y = e.Y;
						this.dPanelEndPt.X = e.X;
						this.dPanelEndPt.Y = e.Y;
						this.dSelectedPnl = ((System.Windows.Forms.Control)(sender));
						this.dSelectedGrp = null;
						this.dSelectedCtrl = null;
						this.dSelectedGrpCtrl = null;
						this.dGrpList.Clear();
						this.dGrpCtrlList.Clear();
						this.dControlList.Clear();
						// With no key held, the selection restarts with this panel. With Control
						// held, the panel is added to the existing list, and with any other key
						// held the list is left unchanged.
						if ((this.dCtrlr.Cfg.KeyDown == false)) {
							this.dPanelList.Clear();
						}
						if ((((this.dCtrlr.Cfg.KeyDown == true) && (this.dCtrlr.Cfg.KeyCode == (int)KeyCodes.KEYCODE_CONTROL)) || (this.dCtrlr.Cfg.KeyDown == false))) {
							this.dPanelList.Add(((System.Windows.Forms.Control)(sender)));
						}
						// The tree follows the panel only on a plain click.
						if (((this.dSelectedPnl != null) && (this.dCtrlr.Cfg.KeyDown == false))) {
							this.SetTreeSelectionNode(this.dCtrlr.Control.FindPnl(this.dSelectedPnl.Name).Name);
						}
						this.ReDrawAllCtrls();
						System.Drawing.Graphics g = ((System.Windows.Forms.Panel)(sender)).CreateGraphics();
						// Passes false to begin a rubber-band outline of zero size at the press
						// point.
						this.DrawDragRect(g, ((System.Windows.Forms.Control)(sender)), false, this.dPanelStartPt, this.dPanelEndPt, new System.Drawing.Point(e.X, e.Y));
						break;
					case 2:
						// Begins a move of every selected panel; the grab point is snapped in
						// panel coordinates.
						X = e.X;
						Y = e.Y;
						if ((this.dGridSpacingEn == true)) {
							X = ((e.X / this.dGridSpacing) * this.dGridSpacing);
							Y = ((e.Y / this.dGridSpacing) * this.dGridSpacing);
						}
						// Converts the grab point to page coordinates, which the release handler
						// on the page works in.
						this.dPageEndPt.X = (((System.Windows.Forms.Control)(sender)).Left + X);
						this.dPageEndPt.Y = (((System.Windows.Forms.Control)(sender)).Top + Y);
						this.dPageToSelPtXOSList.Clear();
						this.dPageToSelPtYOSList.Clear();
						// For the grabbed panel the offset is the grab point itself, and for the
						// others it adds the difference between the two panels' Left or Top, so a
						// single release point places all of them.
						for (i = 0; (i < this.dPanelList.Count); i++) {
							this.dPanelList[i].Visible = false;
							this.dPanelList[i].Enabled = false;
							if ((this.dPanelList[i] == ((System.Windows.Forms.Control)(sender)))) {
								this.dPageToSelPtXOSList.Add(X);
								this.dPageToSelPtYOSList.Add(Y);
							}
							else {
								this.dPageToSelPtXOSList.Add((X + ((System.Windows.Forms.Control)(sender)).Left - this.dPanelList[i].Left));
								this.dPageToSelPtYOSList.Add((Y + ((System.Windows.Forms.Control)(sender)).Top - this.dPanelList[i].Top));
							}
						}
						// Disabling ends the mouse capture on Windows, so the page's handlers take the
						// rest of the drag; Mono keeps it with the hidden panel.
						((System.Windows.Forms.Control)(sender)).Capture = false;
						// The panels are hidden, so erasing and outlines are drawn on the parent
						// page instead.
						g = ((System.Windows.Forms.Panel)(sender)).Parent.CreateGraphics();
						// Each panel's area is filled with the page colour, 5 px larger on every
						// side.
						int Adjustment = 5;
						System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(this.tabControl1.TabPages[this.tabControl1.SelectedIndex].BackColor);
						for (i = 0; (i < this.dPanelList.Count); i++) {
							g.FillRectangle(b, (this.dPanelList[i].Left - Adjustment), (this.dPanelList[i].Top - Adjustment), (this.dPanelList[i].Width + Adjustment + Adjustment), (this.dPanelList[i].Height + Adjustment + Adjustment));
						}
						for (i = 0; (i < this.dPanelList.Count); i++) {
							// Passes false to start each move outline at the panel's current
							// top-left corner.
							this.DrawCtrlDragRect(this.dPanelList[i], g, false, this.dPageEndPt, new System.Drawing.Point(this.dPanelList[i].Left, this.dPanelList[i].Top));
						}
						break;
					case 4:
						// Width resize of the selected controls and groups inside this panel, in
						// panel coordinates.
						X = e.X;
						Y = e.Y;
						if ((this.dGridSpacingEn == true)) {
							X = ((e.X / this.dGridSpacing) * this.dGridSpacing);
							Y = ((e.Y / this.dGridSpacing) * this.dGridSpacing);
						}
						if ((this.dControlList.Count > 0)) {
							this.dPanelEndPt.X = X;
							this.dPanelEndPt.Y = Y;
							this.dSelPtToBorderXOSList.Clear();
							this.dSelPtToBorderYOSList.Clear();
							for (i = 0; (i < this.dControlList.Count); i++) {
								this.dControlList[i].Visible = false;
								this.dControlList[i].Enabled = false;
								// Offset = pointer minus right edge. Example: Left 20, Width 40
								// and a press at X 62 store 2, and bottom edges are stored the
								// same way.
								this.dSelPtToBorderXOSList.Add((X - this.dControlList[i].Left - this.dControlList[i].Width));
								this.dSelPtToBorderYOSList.Add((Y - this.dControlList[i].Top - this.dControlList[i].Height));
							}
							g = ((System.Windows.Forms.Panel)(sender)).CreateGraphics();
							Adjustment = 5;
							b = new System.Drawing.SolidBrush(((System.Windows.Forms.Panel)(sender)).BackColor);
							for (i = 0; (i < this.dControlList.Count); i++) {
								g.FillRectangle(b, (this.dControlList[i].Left - Adjustment), (this.dControlList[i].Top - Adjustment), (this.dControlList[i].Width + Adjustment + Adjustment), (this.dControlList[i].Height + Adjustment + Adjustment));
							}
							for (i = 0; (i < this.dControlList.Count); i++) {
								// The outline is anchored at the top-right corner, the edge being
								// moved.
								this.DrawCtrlResizeRect(this.dControlList[i], g, false, this.dPanelEndPt, new System.Drawing.Point((this.dControlList[i].Left + this.dControlList[i].Width), this.dControlList[i].Top));
							}
						}
						// When groups are also selected, the offset lists are cleared and refilled
						// for them, so the moves and release read group offsets.
						if ((this.dGrpList.Count > 0)) {
							this.dPanelEndPt.X = X;
							this.dPanelEndPt.Y = Y;
							this.dSelPtToBorderXOSList.Clear();
							this.dSelPtToBorderYOSList.Clear();
							for (i = 0; (i < this.dGrpList.Count); i++) {
								this.dGrpList[i].Visible = false;
								this.dGrpList[i].Enabled = false;
								this.dSelPtToBorderXOSList.Add((X - this.dGrpList[i].Left - this.dGrpList[i].Width));
								this.dSelPtToBorderYOSList.Add((Y - this.dGrpList[i].Top - this.dGrpList[i].Height));
							}
							g = ((System.Windows.Forms.Panel)(sender)).CreateGraphics();
							Adjustment = 5;
							b = new System.Drawing.SolidBrush(((System.Windows.Forms.Panel)(sender)).BackColor);
							for (i = 0; (i < this.dGrpList.Count); i++) {
								g.FillRectangle(b, (this.dGrpList[i].Left - Adjustment), (this.dGrpList[i].Top - Adjustment), (this.dGrpList[i].Width + Adjustment + Adjustment), (this.dGrpList[i].Height + Adjustment + Adjustment));
							}
							for (i = 0; (i < this.dGrpList.Count); i++) {
								this.DrawCtrlResizeRect(this.dGrpList[i], g, false, this.dPanelEndPt, new System.Drawing.Point((this.dGrpList[i].Left + this.dGrpList[i].Width), this.dGrpList[i].Top));
							}
						}
						break;
					case 5:
						// Height resize follows the width case with the same offsets, but anchors
						// the outline at the bottom-left corner.
						X = e.X;
						Y = e.Y;
						if ((this.dGridSpacingEn == true)) {
							X = ((e.X / this.dGridSpacing) * this.dGridSpacing);
							Y = ((e.Y / this.dGridSpacing) * this.dGridSpacing);
						}
						if ((this.dControlList.Count > 0)) {
							this.dPanelEndPt.X = X;
							this.dPanelEndPt.Y = Y;
							this.dSelPtToBorderXOSList.Clear();
							this.dSelPtToBorderYOSList.Clear();
							for (i = 0; (i < this.dControlList.Count); i++) {
								this.dControlList[i].Visible = false;
								this.dControlList[i].Enabled = false;
								this.dSelPtToBorderXOSList.Add((X - this.dControlList[i].Left - this.dControlList[i].Width));
								this.dSelPtToBorderYOSList.Add((Y - this.dControlList[i].Top - this.dControlList[i].Height));
							}
							g = ((System.Windows.Forms.Panel)(sender)).CreateGraphics();
							Adjustment = 5;
							b = new System.Drawing.SolidBrush(((System.Windows.Forms.Panel)(sender)).BackColor);
							for (i = 0; (i < this.dControlList.Count); i++) {
								g.FillRectangle(b, (this.dControlList[i].Left - Adjustment), (this.dControlList[i].Top - Adjustment), (this.dControlList[i].Width + Adjustment + Adjustment), (this.dControlList[i].Height + Adjustment + Adjustment));
							}
							for (i = 0; (i < this.dControlList.Count); i++) {
								this.DrawCtrlResizeRect(this.dControlList[i], g, false, this.dPanelEndPt, new System.Drawing.Point(this.dControlList[i].Left, (this.dControlList[i].Top + this.dControlList[i].Height)));
							}
						}
						// As with width, group offsets replace control offsets when both lists are
						// filled.
						if ((this.dGrpList.Count > 0)) {
							this.dPanelEndPt.X = X;
							this.dPanelEndPt.Y = Y;
							this.dSelPtToBorderXOSList.Clear();
							this.dSelPtToBorderYOSList.Clear();
							for (i = 0; (i < this.dGrpList.Count); i++) {
								this.dGrpList[i].Visible = false;
								this.dGrpList[i].Enabled = false;
								this.dSelPtToBorderXOSList.Add((X - this.dGrpList[i].Left - this.dGrpList[i].Width));
								this.dSelPtToBorderYOSList.Add((Y - this.dGrpList[i].Top - this.dGrpList[i].Height));
							}
							g = ((System.Windows.Forms.Panel)(sender)).CreateGraphics();
							Adjustment = 5;
							b = new System.Drawing.SolidBrush(((System.Windows.Forms.Panel)(sender)).BackColor);
							for (i = 0; (i < this.dGrpList.Count); i++) {
								g.FillRectangle(b, (this.dGrpList[i].Left - Adjustment), (this.dGrpList[i].Top - Adjustment), (this.dGrpList[i].Width + Adjustment + Adjustment), (this.dGrpList[i].Height + Adjustment + Adjustment));
							}
							for (i = 0; (i < this.dGrpList.Count); i++) {
								this.DrawCtrlResizeRect(this.dGrpList[i], g, false, this.dPanelEndPt, new System.Drawing.Point(this.dGrpList[i].Left, (this.dGrpList[i].Top + this.dGrpList[i].Height)));
							}
						}
						break;
				}
			}
		}
				
		/// <summary>
		/// Gives hover feedback with no button down, and outline feedback while a left-button
		/// gesture runs.
		/// </summary>
		public void PanelOnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int X = 0;
			int Y = 0;
			if ((this.dMouseTSEn == true)) {
				this.Text = ("PanelOnMouseMove dPanelHasFocus = " + this.dPanelHasFocus.ToString());
			}
			// Hover: the cursor becomes a cross over a resize handle of a selected control or
			// group.
			if ((this.dMouseLBDn == false)) {
				int i;
				System.Drawing.Rectangle rectangle1;
				// Every item tested writes Cursor.Current, so the result is whatever the last item
				// tested set, with groups tested after controls.
				if ((this.dControlList.Count > 0)) {
					for (i = 0; (i < this.dControlList.Count); i++) {
						rectangle1 = new System.Drawing.Rectangle((this.dControlList[i].Left + (this.dControlList[i].Width / 2) - this.dSelRectGap), (this.dControlList[i].Top + this.dControlList[i].Height), (this.dSelRectGap + this.dSelRectGap), (this.dSelRectGap + this.dSelRectGap));
						if (rectangle1.Contains(new System.Drawing.Point(e.X, e.Y))) {
							System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Cross;
						}
						else {
							rectangle1 = new System.Drawing.Rectangle((this.dControlList[i].Left + this.dControlList[i].Width), (this.dControlList[i].Top + (this.dControlList[i].Height / 2) - this.dSelRectGap), (this.dSelRectGap + this.dSelRectGap), (this.dSelRectGap + this.dSelRectGap));
							if (rectangle1.Contains(new System.Drawing.Point(e.X, e.Y))) {
								System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Cross;
							}
							else {
								System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
							}
						}
					}
				}
				if ((this.dGrpList.Count > 0)) {
					for (i = 0; (i < this.dGrpList.Count); i++) {
						rectangle1 = new System.Drawing.Rectangle((this.dGrpList[i].Left + (this.dGrpList[i].Width / 2) - this.dSelRectGap), (this.dGrpList[i].Top + this.dGrpList[i].Height), (this.dSelRectGap + this.dSelRectGap), (this.dSelRectGap + this.dSelRectGap));
						if (rectangle1.Contains(new System.Drawing.Point(e.X, e.Y))) {
							System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Cross;
						}
						else {
							rectangle1 = new System.Drawing.Rectangle((this.dGrpList[i].Left + this.dGrpList[i].Width), (this.dGrpList[i].Top + (this.dGrpList[i].Height / 2) - this.dSelRectGap), (this.dSelRectGap + this.dSelRectGap), (this.dSelRectGap + this.dSelRectGap));
							if (rectangle1.Contains(new System.Drawing.Point(e.X, e.Y))) {
								System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Cross;
							}
							else {
								System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
							}
						}
					}
				}
			}
			else {
				// Drag feedback: the pointer is snapped the same way as on press and release.
				System.Drawing.Graphics g = ((System.Windows.Forms.Control)(sender)).CreateGraphics();
				X = e.X;
				Y = e.Y;
				if ((this.dGridSpacingEn == true)) {
					X = ((e.X / this.dGridSpacing) * this.dGridSpacing);
					Y = ((e.Y / this.dGridSpacing) * this.dGridSpacing);
				}
				switch (this.dInputMode)
				{
					case 1:
						// Redraws the band from the start point, passing the previous end and the
						// new point, then remembers the new point.
						this.DrawDragRect(g, ((System.Windows.Forms.Control)(sender)), true, this.dPanelStartPt, this.dPanelEndPt, new System.Drawing.Point(X, Y));
						this.dPanelEndPt.X = X;
						this.dPanelEndPt.Y = Y;
						if ((this.dMouseTSEn == true)) {
							this.Text = ("PanelOnMouseMove:Select dPanelHasFocus = " + this.dPanelHasFocus.ToString());
						}
						break;
					case 2:
						// Moves outlines for controls, or for groups when no control is selected,
						// from the previous to the new position. Drawing is skipped while either
						// offset list is empty, yet dPanelEndPt still follows the pointer.
						if ((this.dControlList.Count > 0)) {
							if(((this.dPanelToSelPtXOSList.Count > 0) && (this.dPanelToSelPtYOSList.Count > 0))) {
								for (int i = 0; (i < this.dControlList.Count); i++) {
									this.DrawCtrlDragRect(this.dControlList[i], g, true, new System.Drawing.Point((this.dPanelEndPt.X - this.dPanelToSelPtXOSList[i]), (this.dPanelEndPt.Y - this.dPanelToSelPtYOSList[i])), new System.Drawing.Point((X - this.dPanelToSelPtXOSList[i]), (Y - this.dPanelToSelPtYOSList[i])));
								}
							}
							this.dPanelEndPt.X = X;
							this.dPanelEndPt.Y = Y;
						}
						else if ((this.dGrpList.Count > 0)) {
							if (((this.dPanelToSelPtXOSList.Count > 0) && (this.dPanelToSelPtYOSList.Count > 0))) {
								for (int i = 0; (i < this.dGrpList.Count); i++) {
									this.DrawCtrlDragRect(this.dGrpList[i], g, true, new System.Drawing.Point((this.dPanelEndPt.X - this.dPanelToSelPtXOSList[i]), (this.dPanelEndPt.Y - this.dPanelToSelPtYOSList[i])), new System.Drawing.Point((X - this.dPanelToSelPtXOSList[i]), (Y - this.dPanelToSelPtYOSList[i])));
								}
							}
							this.dPanelEndPt.X = X;
							this.dPanelEndPt.Y = Y;
						}
						if ((this.dMouseTSEn == true)) {
							this.Text = ("PanelOnMouseMove:Drag dPanelHasFocus = " + this.dPanelHasFocus.ToString());
						}
						break;
					case 4:
						// Each outline edge sits at the pointer minus its stored offset. Example:
						// offset 2 and a pointer at X 90 put the right edge at 88, previewing
						// width 68 for a control at Left 20.
						if ((this.dControlList.Count > 0)) {
							for (int i = 0; (i < this.dControlList.Count); i++) {
								this.DrawCtrlResizeRect(this.dControlList[i], g, true, new System.Drawing.Point((this.dPanelEndPt.X - this.dSelPtToBorderXOSList[i]), (this.dPanelEndPt.Y - this.dSelPtToBorderYOSList[i])), new System.Drawing.Point((X - this.dSelPtToBorderXOSList[i]), (Y - this.dSelPtToBorderYOSList[i])));
							}
						}
						else if ((this.dGrpList.Count > 0)) {
							for (int i = 0; (i < this.dGrpList.Count); i++) {
								this.DrawCtrlResizeRect(this.dGrpList[i], g, true, new System.Drawing.Point((this.dPanelEndPt.X - this.dSelPtToBorderXOSList[i]), (this.dPanelEndPt.Y - this.dSelPtToBorderYOSList[i])), new System.Drawing.Point((X - this.dSelPtToBorderXOSList[i]), (Y - this.dSelPtToBorderYOSList[i])));
							}
						}
						// Updated even when nothing is selected, so the next move draws from the
						// latest point.
						this.dPanelEndPt.X = X;
						this.dPanelEndPt.Y = Y;
						break;
					case 5:
						// Same as width, for the bottom edge, using the Y offsets.
						if ((this.dControlList.Count > 0)) {
							for (int i = 0; (i < this.dControlList.Count); i++) {
								this.DrawCtrlResizeRect(this.dControlList[i], g, true, new System.Drawing.Point((this.dPanelEndPt.X - this.dSelPtToBorderXOSList[i]), (this.dPanelEndPt.Y - this.dSelPtToBorderYOSList[i])), new System.Drawing.Point((X - this.dSelPtToBorderXOSList[i]), (Y - this.dSelPtToBorderYOSList[i])));
							}
						}
						else if ((this.dGrpList.Count > 0)) {
							for (int i = 0; (i < this.dGrpList.Count); i++) {
								this.DrawCtrlResizeRect(this.dGrpList[i], g, true, new System.Drawing.Point((this.dPanelEndPt.X - this.dSelPtToBorderXOSList[i]), (this.dPanelEndPt.Y - this.dSelPtToBorderYOSList[i])), new System.Drawing.Point((X - this.dSelPtToBorderXOSList[i]), (Y - this.dSelPtToBorderYOSList[i])));
							}
						}
						this.dPanelEndPt.X = X;
						this.dPanelEndPt.Y = Y;
						break;
				}
			}
		}
	}
}
