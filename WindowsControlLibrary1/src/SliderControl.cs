using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace WindowsControlLibrary1
{
	/// <summary>
	/// Slider row: description label, thermometer track bar, numeric up/down,
	/// optional read-back label and Execute / Read buttons.
	/// </summary>
	public class SliderControl : System.Windows.Forms.UserControl
	{
		public delegate void ExecBtnHandler(object sender, EventArgs e);
		public delegate void ReadBtnHandler(object sender, EventArgs e);

		private ThermoTrackBar trackBar1;
		private System.Windows.Forms.NumericUpDown numericUpDown1;

		/// <summary>
		/// Designer-created, required .NET Framework component container
		/// </summary>
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Label DescLbl;
		private System.Windows.Forms.Label ReadLbl;
		private System.Windows.Forms.Button ExecBtn;
		private System.Windows.Forms.Button ReadBtn;

		private int dmValue;
		private ulong dReadValue;
		private bool dEnRead;
		private bool dHexStyle;
		private int dLastClickCtrl;
		private bool dUpDnWrap;

		public event ExecBtnHandler ExecBtnClick;
		public event ReadBtnHandler ReadBtnClick;

		public SliderControl()
		{
			InitializeComponent();

			dmValue = 0;
			LayoutControls();
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.DescLbl = new System.Windows.Forms.Label();
			this.ReadLbl = new System.Windows.Forms.Label();
			this.ExecBtn = new System.Windows.Forms.Button();
			this.ReadBtn = new System.Windows.Forms.Button();
			this.trackBar1 = new ThermoTrackBar();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Hexadecimal = true;
			this.numericUpDown1.Location = new System.Drawing.Point(265, 2);
			this.numericUpDown1.Maximum = new decimal(new int[] {
				65536,
				0,
				0,
				0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(52, 20);
			this.numericUpDown1.TabIndex = 1;
			this.numericUpDown1.Value = new decimal(new int[] {
				43981,
				0,
				0,
				0});
			this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
			this.numericUpDown1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.numericUpDown1_Scroll);
			this.numericUpDown1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown1_KeyUp);
			this.numericUpDown1.Leave += new System.EventHandler(this.numericUpDown1_Leave);
			// 
			// DescLbl
			// 
			this.DescLbl.Location = new System.Drawing.Point(2, 5);
			this.DescLbl.Name = "DescLbl";
			this.DescLbl.Size = new System.Drawing.Size(165, 14);
			this.DescLbl.TabIndex = 2;
			this.DescLbl.Text = "DescLbl";
			// 
			// ReadLbl
			// 
			this.ReadLbl.Location = new System.Drawing.Point(320, 5);
			this.ReadLbl.Name = "ReadLbl";
			this.ReadLbl.Size = new System.Drawing.Size(32, 14);
			this.ReadLbl.TabIndex = 3;
			this.ReadLbl.Text = "0000";
			// 
			// ExecBtn
			// 
			this.ExecBtn.Location = new System.Drawing.Point(352, 2);
			this.ExecBtn.Name = "ExecBtn";
			this.ExecBtn.Size = new System.Drawing.Size(16, 19);
			this.ExecBtn.TabIndex = 4;
			this.ExecBtn.Text = "E";
			this.ExecBtn.UseVisualStyleBackColor = true;
			this.ExecBtn.Click += new System.EventHandler(this.ExecBtn_Click);
			// 
			// ReadBtn
			// 
			this.ReadBtn.Location = new System.Drawing.Point(367, 2);
			this.ReadBtn.Name = "ReadBtn";
			this.ReadBtn.Size = new System.Drawing.Size(16, 19);
			this.ReadBtn.TabIndex = 4;
			this.ReadBtn.Text = "R";
			this.ReadBtn.UseVisualStyleBackColor = true;
			this.ReadBtn.Click += new System.EventHandler(this.ReadBtn_Click);
			// 
			// trackBar1
			// 
			this.trackBar1.AutoSize = false;
			this.trackBar1.Location = new System.Drawing.Point(165, 2);
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Size = new System.Drawing.Size(100, 20);
			this.trackBar1.TabIndex = 0;
			this.trackBar1.ThermoColor = System.Drawing.Color.Red;
			this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
			this.trackBar1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar1_MouseUp);
			// 
			// SliderControl
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.ReadBtn);
			this.Controls.Add(this.ExecBtn);
			this.Controls.Add(this.ReadLbl);
			this.Controls.Add(this.DescLbl);
			this.Controls.Add(this.numericUpDown1);
			this.Controls.Add(this.trackBar1);
			this.Name = "SliderControl";
			this.Size = new System.Drawing.Size(383, 24);
			this.Load += new System.EventHandler(this.UserControl1_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void UserControl1_Load(object sender, EventArgs e) {
		}

		protected override void OnResize(EventArgs e) {
			LayoutControls();
			base.OnResize(e);
		}

		public NumericUpDown NumericUpDown1 {
			get {
				return numericUpDown1;
			}
		}

		/// <summary>
		/// Setting clamps to the track bar range before storing, so Value always lies within
		/// TrackBarMin..TrackBarMax; e.g. with range 0..255, setting 300 stores 255.
		/// </summary>
		public int Value {
			get {
				return dmValue;
			}
			set {
				int newValue = value;
				if (newValue > trackBar1.Maximum)
					newValue = trackBar1.Maximum;
				if (newValue < trackBar1.Minimum)
					newValue = trackBar1.Minimum;

				trackBar1.Value = newValue;
				// Both controls are written here as well as through their ValueChanged handlers,
				// so dmValue ends equal to trackBar1.Value whichever handler runs first.
				numericUpDown1.Value = trackBar1.Value;
				dmValue = trackBar1.Value;
			}
		}

		/// <summary>
		/// Write-only; the label shows the value as at least four hex digits when HexStyle is on,
		/// otherwise plain decimal, e.g. 171 shows as "00AB" or "171".
		/// </summary>
		public ulong ReadValue {
			set {
				dReadValue = value;
				string format = "";
				if (dHexStyle)
					format = "X4";
				ReadLbl.Text = dReadValue.ToString(format);
			}
		}

		public bool EnRead {
			get {
				return dEnRead;
			}
			set {
				dEnRead = value;
				LayoutControls();
			}
		}

		/// <summary>
		/// Only the spin box follows this flag; ReadLbl keeps its old text until ReadValue is set
		/// again.
		/// </summary>
		public bool HexStyle {
			get {
				return dHexStyle;
			}
			set {
				dHexStyle = value;
				numericUpDown1.Hexadecimal = dHexStyle;
			}
		}

		public int LastClickCtrl {
			get {
				return dLastClickCtrl;
			}
		}

		public string SliderText {
			get {
				return DescLbl.Text;
			}
			set {
				DescLbl.Text = value;
			}
		}

		public TrackBar TrackBar1 {
			get {
				return trackBar1;
			}
		}

		/// <summary>
		/// The setter does nothing because LayoutControls always recomputes the track bar width
		/// from the space left over.
		/// </summary>
		public int TrackBarWidth {
			get {
				return trackBar1.Width;
			}
			set {
			}
		}

		public int TextWidth {
			get {
				return DescLbl.Width;
			}
			set {
				DescLbl.Width = value;
				LayoutControls();
			}
		}

		/// <summary>
		/// Both controls take the same minimum so the spin box cannot hold a value the track bar
		/// would reject.
		/// </summary>
		public int TrackBarMin {
			get {
				return trackBar1.Minimum;
			}
			set {
				trackBar1.Minimum = value;
				numericUpDown1.Minimum = value;
			}
		}

		public int TrackBarMax {
			get {
				return trackBar1.Maximum;
			}
			set {
				trackBar1.Maximum = value;
				numericUpDown1.Maximum = value;
			}
		}

		public int TrackBarSmallChange {
			get {
				return trackBar1.SmallChange;
			}
			set {
				trackBar1.SmallChange = value;
			}
		}

		public int TrackBarLargeChange {
			get {
				return trackBar1.LargeChange;
			}
			set {
				trackBar1.LargeChange = value;
			}
		}

		public bool UpDnWrap {
			get {
				return dUpDnWrap;
			}
			set {
				dUpDnWrap = value;
			}
		}

		/// <summary>
		/// Position the child controls from the right edge of the control
		/// </summary>
		private void LayoutControls() {
			// Controls are placed right to left from the control's own width, so a resize or a
			// change to EnRead or TextWidth must call this again.
			int width = this.Width;

			if (dEnRead)
			{
				ReadBtn.Visible = true;
				ReadLbl.Visible = true;
				ReadBtn.Left = width - ReadBtn.Width - 2;
				ExecBtn.Left = ReadBtn.Left - ExecBtn.Width - 2;
				ReadLbl.Left = ExecBtn.Left - ReadLbl.Width;
				numericUpDown1.Left = ReadLbl.Left - numericUpDown1.Width;
			}
			else
			{
				ReadBtn.Visible = false;
				ReadLbl.Visible = false;
				ExecBtn.Left = width - ExecBtn.Width - 2;
				numericUpDown1.Left = ExecBtn.Left - numericUpDown1.Width - 2;
			}

			trackBar1.Left = DescLbl.Right;
			// The track bar takes the space between the description label and the spin box,
			// floored at zero so a narrow control never gets a negative width.
			trackBar1.Width = Math.Max(numericUpDown1.Left - DescLbl.Width, 0);
		}

		private void numericUpDown1_ValueChanged(object sender, EventArgs e) {
			int newValue = (int)numericUpDown1.Value;

			// Wrap mode turns a value one past either end into the opposite end; otherwise it is
			// held at the end it passed.
			if (!dUpDnWrap)
			{
				// clamp to the track bar range
				if (newValue > trackBar1.Maximum)
				{
					newValue = trackBar1.Maximum;
					// Writing Value here raises ValueChanged again; the second pass sees an
					// in-range value and changes nothing further.
					numericUpDown1.Value = newValue;
				}
				if (newValue < trackBar1.Minimum)
				{
					newValue = trackBar1.Minimum;
					numericUpDown1.Value = newValue;
				}
			}
			else
			{
				// wrap around the track bar range
				if (newValue > trackBar1.Maximum)
				{
					newValue = trackBar1.Minimum;
					numericUpDown1.Value = newValue;
				}
				if (newValue < trackBar1.Minimum)
				{
					newValue = trackBar1.Maximum;
					numericUpDown1.Value = newValue;
				}
			}

			trackBar1.Value = newValue;
			dmValue = newValue;
		}

		private void numericUpDown1_Scroll(object sender, ScrollEventArgs e) {
			// The spin box fires First and Last when a step would pass its own limits, so wrapping
			// happens here when the value cannot exceed the range.
			if (dUpDnWrap && e.Type == ScrollEventType.Last)
			{
				numericUpDown1.Value = trackBar1.Minimum;
				trackBar1.Value = trackBar1.Minimum;
				dmValue = trackBar1.Minimum;
			}
			if (dUpDnWrap && e.Type == ScrollEventType.First)
			{
				numericUpDown1.Value = trackBar1.Maximum;
				trackBar1.Value = trackBar1.Maximum;
				dmValue = trackBar1.Maximum;
			}
		}

		/// <summary>
		/// The step keys act on key release and stay in effect until another is pressed.
		/// </summary>
		private void numericUpDown1_KeyUp(object sender, KeyEventArgs e) {
			// F10, F1, F2, F3 select the up/down step size
			if (e.KeyCode == Keys.F10)
				numericUpDown1.Increment = 1;
			if (e.KeyCode == Keys.F1)
				numericUpDown1.Increment = 10;
			if (e.KeyCode == Keys.F2)
				numericUpDown1.Increment = 100;
			if (e.KeyCode == Keys.F3)
				numericUpDown1.Increment = 1000;

			// W toggles wrap-around
			if (e.KeyCode == Keys.W)
				dUpDnWrap = !dUpDnWrap;
		}

		public void trackBar1_ValueChanged(object sender, EventArgs e) {
			numericUpDown1.Value = trackBar1.Value;
			dmValue = trackBar1.Value;
		}

		/// <summary>
		/// Leaving the spin box always clamps, even in wrap mode, so a typed out-of-range value
		/// never reaches the track bar.
		/// </summary>
		private void numericUpDown1_Leave(object sender, EventArgs e) {
			int newValue = (int)numericUpDown1.Value;
			if (newValue > trackBar1.Maximum)
			{
				newValue = trackBar1.Maximum;
				numericUpDown1.Value = newValue;
			}
			if (newValue < trackBar1.Minimum)
			{
				newValue = trackBar1.Minimum;
				numericUpDown1.Value = newValue;
			}
			trackBar1.Value = newValue;
			dmValue = newValue;
		}

		private void trackBar1_MouseUp(object sender, MouseEventArgs e) {
			// jump to the clicked position
			double exact = (double)(e.X - 9) / (double)(trackBar1.Width - 19) * (trackBar1.Maximum - trackBar1.Minimum);
			int newValue = (int)exact;
			// Rounds only when the fraction is strictly above one half, so an exact .5 rounds
			// down.
			if (exact - newValue > 0.5)
				newValue++;
			newValue += trackBar1.Minimum;

			if (newValue > trackBar1.Maximum)
			{
				newValue = trackBar1.Maximum;
				numericUpDown1.Value = newValue;
			}
			if (newValue < trackBar1.Minimum)
			{
				newValue = trackBar1.Minimum;
				numericUpDown1.Value = newValue;
			}

			trackBar1.Value = newValue;
			numericUpDown1.Value = trackBar1.Value;
			dmValue = trackBar1.Value;
		}

		private void ExecBtn_Click(object sender, EventArgs e) {
			// 1 marks the Execute button and 2 the Read button, so a shared handler can use
			// LastClickCtrl to tell which was pressed.
			dLastClickCtrl = 1;
			if (ExecBtnClick != null)
				ExecBtnClick(this, e);
		}

		private void ReadBtn_Click(object sender, EventArgs e) {
			dLastClickCtrl = 2;
			if (ReadBtnClick != null)
				ReadBtnClick(this, e);
		}
	}

	/// <summary>
	/// ThermoTrackBar, derived from the .NET Framework base TrackBar class.  This
	/// control has the look and shape of a standard TrackBar control, but with
	/// the ability to perform custom painting.  This control is a thermometer-type
	/// display in the shape of a TrackBar.  Use its ThermoColor property to set
	/// the display color.
	/// </summary>
	public class ThermoTrackBar : System.Windows.Forms.TrackBar
	{
		/// <summary>
		/// Designer-created, required .NET Framework component container
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// For Windows OS message processing
		/// </summary>
		private const int WM_PAINT = 0x0F;

		[System.Runtime.InteropServices.DllImport("user32", EntryPoint="GetWindowDC")]
		static extern IntPtr _GetWindowDC (IntPtr hWnd);
		[System.Runtime.InteropServices.DllImport("user32", EntryPoint="ReleaseDC")]
    	static extern int _ReleaseDC (IntPtr hWnd, IntPtr hDC);

		/// <summary>
		/// Point representing the start of the thermometer line
		/// </summary>
		private Point _line_pt1;

		/// <summary>
		/// Point representing the end of the thermometer line
		/// </summary>
		private Point _line_pt2;

		/// <summary>
		/// Last TrackBar TickStyle setting
		/// </summary>
		private TickStyle _last_tick_style;

		/// <summary>
		/// Thermometer color
		/// </summary>
		private System.Drawing.Color _thermo_color;

		/// <summary>
		/// Event handler for ThermoTrackBar.ThermoColor property changes
		/// </summary>
		public event System.EventHandler ThermoColorChanged;

		/// <summary>
		/// ThermoTrackBar constructor
		/// </summary>
		public ThermoTrackBar()
		{
			// Required for Windows.Forms Class Composition Designer support
			InitializeComponent();

			// Initialize the thermometer color
			_thermo_color = Color.Red;

			// Initialize the last known TickStyle
			_last_tick_style = TickStyle;

			// Setup the display line
			_SetupLine();
		}

		/// <summary>
		/// ThermoColor property - the color used to draw the thermometer line
		/// </summary>
		[Category("Appearance")]
		public Color ThermoColor {
			get {
				return _thermo_color;
			}
			set {
				// set the thermometer line color
				_thermo_color = value;

				// throw the ThermoColorChanged event
				OnThermoColorChanged(new EventArgs());
			}
		}

		/// <summary>
		/// Throw the ThermoColorChanged event
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected virtual void OnThermoColorChanged(EventArgs e) {
			// Raise the ThermoColorChanged event
			// passing the current event args
			if (ThermoColorChanged != null)
				ThermoColorChanged(this, e);

			// Force a re-draw
			Refresh();
		}

		/// <summary>
		/// Override the .NET Framework base TrackBar OnValueChanged method
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected override void OnValueChanged(EventArgs e) {
			// setup the line using the new value
			_SetupLine();

			// Force a re-draw 
			Refresh();

			// call the base method
			base.OnValueChanged(e);
		}

		/// <summary>
		/// Override the .NET Framework base TrackBar OnMouseUp method
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected override void OnMouseUp(MouseEventArgs e) {
			// setup the line using the new value
			_SetupLine();

			// Force a re-draw 
			Refresh();

			// call the base method
			base.OnMouseUp(e);
		}

		/// <summary>
		/// Override the .NET Framework base TrackBar OnMouseMove method
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected override void OnMouseMove(MouseEventArgs e) {
			// The line is redrawn only while this control has focus; otherwise the base handler is
			// skipped too.
			if (this.Focused == true)
			{
				// setup the line using the new value
				_SetupLine();

				// Force a re-draw 
				Refresh();

				// call the base method
				base.OnMouseMove(e);
			}
		}

		/// <summary>
		/// Override the .NET Framework base TrackBar OnResize method
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected override void OnResize(System.EventArgs e) {
			// setup the line using the new size
			_SetupLine();

			// call the base method
			base.OnResize(e);
		}
		/// <summary>
		/// Setup the thermometer line points
		/// </summary>
		private void _SetupLine() {
			double thickness;
			double length;
			double ratio;

			// Calculate adjustment offset for 0 based Min
			double offset = (double)Minimum / (double)(Maximum - Minimum);

			// Calculate the ratio
			if (Maximum > Minimum)
				ratio = (double)Value / (double)(Maximum - Minimum) - offset;
			else
				ratio = 0;

			// Determine the available length
			if (Orientation == Orientation.Horizontal)	// Horizontal TrackBar
			{
				// Start points and a fixed 8-pixel thickness follow where the base track bar draws
				// its channel for each tick style; small bars scale the thickness to a quarter of
				// the height instead.
				if (TickStyle == TickStyle.TopLeft)
				{
					thickness = 8;
					_line_pt1 = new Point(10, 22);
				}
				else if (TickStyle == TickStyle.Both)
				{
					thickness = 8;
					_line_pt1 = new Point(10, 21);
				}
				else if (this.Height >= 22)
				{
					thickness = 8;
					_line_pt1 = new Point(10, 12);
				}
				else
				{
					thickness = (double)(Height) / 4;
					_line_pt1 = new Point(Math.Max(Height / 2 - 2, 6), Height / 2 - 2);
				}

				// The usable length leaves the start inset on both ends plus the line thickness,
				// e.g. width 100 with X=10 gives 100-(20+8) = 72.
				length = (double)(this.ClientSize.Width - ((_line_pt1.X * 2) + thickness));

				// Calculate the thermometer line's 2nd point
				_line_pt2 = new Point(_line_pt1.X + Math.Max(Convert.ToInt32(Math.Floor(length * ratio)), 0), _line_pt1.Y);
			}
			else  // Vertical TrackBar
			{
				if (TickStyle == TickStyle.TopLeft)
				{
					thickness = 8;
					_line_pt1 = new Point(22, this.ClientSize.Height - 10);
				}
				else if (TickStyle == TickStyle.Both)
				{
					thickness = 8;
					_line_pt1 = new Point(21, this.ClientSize.Height - 10);
				}
				else if (this.Width >= 22)
				{
					thickness = 8;
					_line_pt1 = new Point(12, this.ClientSize.Height - 10);
				}
				else
				{
					thickness = (double)(Width) / 4;
					_line_pt1 = new Point(Width / 2 - 2, this.ClientSize.Height - Math.Max(Width / 2 - 2, 6));
				}

				length = (double)(this.ClientSize.Height - ((this.ClientSize.Height - _line_pt1.Y) * 2 + thickness));

				// Calculate the thermometer line's 2nd point
				_line_pt2 = new Point(_line_pt1.X, _line_pt1.Y - Math.Max(Convert.ToInt32(Math.Floor(length * ratio)), 0));
			}
		}

		/// <summary>
		/// Draw the thermometer line
		/// </summary>
		/// <param name="g">Graphics object on which to draw our thermometer</param>
		private void _DrawLine(Graphics g) {
			Pen p = new Pen(_thermo_color, 2);

			// Because we can't tell when the TrackBar's TickStyle is changed, make
			// a check here in our WM_PAINT message handler to see if it has changed
			// and setup our thermometer line, if necessary.
			if (TickStyle != _last_tick_style)
			{
				_SetupLine();
				_last_tick_style = TickStyle; 
			}

			// Draw the thermometer line
			g.DrawLine(p, _line_pt1, _line_pt2);

			p.Dispose();
		}

		/// <summary>
		/// Catch window messages so that we may Draw our thermometer
		/// </summary>
		/// <param name="m">Windows OS message</param>
		protected override void WndProc(ref Message m) {
			switch (m.Msg)
			{
				case WM_PAINT:
					// use the base message handler first
					// so that the TrackBar draws itself
					base.WndProc (ref m);   

					// Create a Graphics object from the default window (device context). Where
					// user32 is missing (Mono on Linux) the window's own Graphics serves.
					bool win32 = Environment.OSVersion.Platform == PlatformID.Win32NT;
					IntPtr windowDC = win32 ? _GetWindowDC(this.Handle) : IntPtr.Zero;
					Graphics g = win32 ? Graphics.FromHdc(windowDC) : Graphics.FromHwnd(this.Handle);

					// Draw our pretty thermometer line....
					_DrawLine(g);

					// Release our Graphics (device context)
					if (win32)
						_ReleaseDC(m.HWnd, windowDC);
					g.Dispose();
					break;
				default:
					// let the base message handler
					// process the rest of the messages
					base.WndProc (ref m);
					break;
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	} 
}
