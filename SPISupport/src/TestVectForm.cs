/*
 * Runs a stuck-bit test on SPI registers: a one-byte pattern chosen from a combo box is written to
 * a set of addresses, then each address is read back and every mismatch is listed as address,
 * written and read values in hex. The address set is either every register in the controller's
 * configuration groups or a hex range typed into two boxes, whose Leave handlers validate and
 * store loboundary and hiboundary. Run clears the list and calls Write and then Read, and both
 * branch on the same radio button and boundaries so they visit matching addresses. The Read
 * Channel selection sets reg4index and reg5index, which are passed to each encoded read, and
 * closing the form restores the configuration's Reg4Index and Reg5Index captured at construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace SPISupport
{
    /// <summary>
    /// Interface Controller for Execution of Test of SPI Registers using test vectors
    /// </summary>
    public class TestVectForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListBox ErrorLBx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton BoundaryDefRBtn;
        private System.Windows.Forms.RadioButton DevRangeRBtn;
        /// <summary>
        /// Owning controller, assigned once by the constructor; its Cfg supplies the register
        /// groups and the saved selector values, and its Control performs every SPI write and read
        /// made here.
        /// </summary>
        private cCtrlr dCtrlr = null;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox LoBoundaryTBx;
        private System.Windows.Forms.TextBox HiBoundaryTBx;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button RunBtn;
        private System.Windows.Forms.ComboBox TVTypeCmbBx;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        /// <summary>
        ///Current lower bound, Initial value 6
        /// </summary>
        private ulong loboundary = 6;
        /// <summary>
        ///Current upper bound, initial value 6
        /// </summary>
        private ulong hiboundary = 6;
        private System.Windows.Forms.Label RunStatusLbl;
        private System.Windows.Forms.ComboBox ReadChCmbBx;
        private System.Windows.Forms.Label label9;
        /// <summary>
        ///Bitwise combinations for register sets - initial value ADC A
        /// </summary>
        private ulong reg4index, reg5index = 0x01;
        /// <summary>
        /// Test Vector value - 1 byte values to test for stuck bits.
        /// </summary>
        private int[] TestVectType = {0, 255, 85, 170}; // 0x00, 0xFF, 0x55 and 0xAA
        /// <summary>
        /// Configuration selector values captured in the constructor and written back to dCtrlr.Cfg
        /// in TestVectForm_Closing.
        /// </summary>
        private ulong previndex4,previndex5;
        private System.ComponentModel.Container components;

        /// <summary>
        /// SPI Test Vectors Controller constructor.
        /// </summary>
        /// <param name="owner">cCtrlr object reference.</param>
        public TestVectForm(cCtrlr owner)
        {
            InitializeComponent();
            dCtrlr = owner;

            // Items are added in the same order as TestVectType, so a SelectedIndex of 0 to 3 maps
            // straight to the pattern byte that Write sends and Read compares; reordering either
            // list changes which byte is used.
            TVTypeCmbBx.Items.Add("-FS");
            TVTypeCmbBx.Items.Add("+FS");
            TVTypeCmbBx.Items.Add("01010101");
            TVTypeCmbBx.Items.Add("10101010");
            // Run still checks SelectedIndex before starting, because Write and Read index
            // TestVectType with it and a negative index would throw.
            TVTypeCmbBx.Text = "-FS";
            // Saved before any channel selection is made, so TestVectForm_Closing can put these
            // configuration values back.
            previndex4 = dCtrlr.Cfg.Reg4Index;
            previndex5 = dCtrlr.Cfg.Reg5Index;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on the disposing path; the base call runs in
            // both cases.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify the contents of
        /// this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ErrorLBx = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BoundaryDefRBtn = new System.Windows.Forms.RadioButton();
            this.DevRangeRBtn = new System.Windows.Forms.RadioButton();
            this.TVTypeCmbBx = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.LoBoundaryTBx = new System.Windows.Forms.TextBox();
            this.HiBoundaryTBx = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.RunBtn = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.RunStatusLbl = new System.Windows.Forms.Label();
            this.ReadChCmbBx = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ErrorLBx
            // 
            this.ErrorLBx.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ErrorLBx.ItemHeight = 14;
            this.ErrorLBx.Location = new System.Drawing.Point(216, 48);
            this.ErrorLBx.Name = "ErrorLBx";
            this.ErrorLBx.ScrollAlwaysVisible = true;
            this.ErrorLBx.Size = new System.Drawing.Size(144, 536);
            this.ErrorLBx.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(248, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "ERROR LIST";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 24);
            this.label2.TabIndex = 2;
            this.label2.Text = "Note: Addresses 0 - 5 and FF are excluded from test vectors.";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BoundaryDefRBtn);
            this.groupBox1.Controls.Add(this.DevRangeRBtn);
            this.groupBox1.Location = new System.Drawing.Point(16, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(136, 72);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Range";
            // 
            // BoundaryDefRBtn
            // 
            this.BoundaryDefRBtn.Checked = true;
            this.BoundaryDefRBtn.Location = new System.Drawing.Point(8, 24);
            this.BoundaryDefRBtn.Name = "BoundaryDefRBtn";
            this.BoundaryDefRBtn.Size = new System.Drawing.Size(120, 16);
            this.BoundaryDefRBtn.TabIndex = 0;
            this.BoundaryDefRBtn.TabStop = true;
            this.BoundaryDefRBtn.Text = "Boundary Defined";
            // 
            // DevRangeRBtn
            // 
            this.DevRangeRBtn.Location = new System.Drawing.Point(8, 48);
            this.DevRangeRBtn.Name = "DevRangeRBtn";
            this.DevRangeRBtn.Size = new System.Drawing.Size(120, 16);
            this.DevRangeRBtn.TabIndex = 0;
            this.DevRangeRBtn.Text = "Device Range";
            // 
            // TVTypeCmbBx
            // 
            this.TVTypeCmbBx.Location = new System.Drawing.Point(16, 176);
            this.TVTypeCmbBx.Name = "TVTypeCmbBx";
            this.TVTypeCmbBx.Size = new System.Drawing.Size(176, 21);
            this.TVTypeCmbBx.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 160);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "Test Vector Type";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(224, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "Addr    Written  Read";
            // 
            // LoBoundaryTBx
            // 
            this.LoBoundaryTBx.Location = new System.Drawing.Point(16, 232);
            this.LoBoundaryTBx.Name = "LoBoundaryTBx";
            this.LoBoundaryTBx.Size = new System.Drawing.Size(64, 20);
            this.LoBoundaryTBx.TabIndex = 7;
            this.LoBoundaryTBx.Text = "6";
            this.LoBoundaryTBx.Leave += new System.EventHandler(this.LoBoundaryTBx_Leave);
            // 
            // HiBoundaryTBx
            // 
            this.HiBoundaryTBx.Location = new System.Drawing.Point(120, 232);
            this.HiBoundaryTBx.Name = "HiBoundaryTBx";
            this.HiBoundaryTBx.Size = new System.Drawing.Size(64, 20);
            this.HiBoundaryTBx.TabIndex = 7;
            this.HiBoundaryTBx.Text = "6";
            this.HiBoundaryTBx.Leave += new System.EventHandler(this.HiBoundaryTBx_Leave);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 216);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "Low Boundary";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(120, 216);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 16);
            this.label6.TabIndex = 8;
            this.label6.Text = "High Boundary";
            // 
            // RunBtn
            // 
            this.RunBtn.Location = new System.Drawing.Point(16, 368);
            this.RunBtn.Name = "RunBtn";
            this.RunBtn.Size = new System.Drawing.Size(75, 23);
            this.RunBtn.TabIndex = 9;
            this.RunBtn.Text = "Run";
            this.RunBtn.Click += new System.EventHandler(this.RunBtn_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(80, 235);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 16);
            this.label7.TabIndex = 10;
            this.label7.Text = "Hex";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(184, 235);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(24, 16);
            this.label8.TabIndex = 10;
            this.label8.Text = "Hex";
            // 
            // RunStatusLbl
            // 
            this.RunStatusLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RunStatusLbl.ForeColor = System.Drawing.Color.Green;
            this.RunStatusLbl.Location = new System.Drawing.Point(104, 368);
            this.RunStatusLbl.Name = "RunStatusLbl";
            this.RunStatusLbl.Size = new System.Drawing.Size(64, 16);
            this.RunStatusLbl.TabIndex = 11;
            this.RunStatusLbl.Text = "Complete";
            // 
            // ReadChCmbBx
            // 
            this.ReadChCmbBx.Items.AddRange(new object[] {
            "ADC A",
            "ADC B",
            "ADC C",
            "ADC D",
            "ADC E",
            "ADC F",
            "ADC G",
            "ADC H",
            "AUX A",
            "AUX B",
            "AUX C",
            "AUX D",
            "AUX E",
            "AUX F",
            "AUX G",
            "AUX H"});
            this.ReadChCmbBx.Location = new System.Drawing.Point(120, 272);
            this.ReadChCmbBx.Name = "ReadChCmbBx";
            this.ReadChCmbBx.Size = new System.Drawing.Size(64, 21);
            this.ReadChCmbBx.TabIndex = 12;
            this.ReadChCmbBx.Text = "ADC A";
            this.ReadChCmbBx.SelectionChangeCommitted += new System.EventHandler(this.ReadChCmbBx_SelectionChangeCommitted);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(32, 274);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 16);
            this.label9.TabIndex = 13;
            this.label9.Text = "Read Channel";
            // 
            // TestVectForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(368, 598);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.ReadChCmbBx);
            this.Controls.Add(this.RunStatusLbl);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.RunBtn);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.LoBoundaryTBx);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TVTypeCmbBx);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ErrorLBx);
            this.Controls.Add(this.HiBoundaryTBx);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label8);
            this.Name = "TestVectForm";
            this.Text = "SPI Test Vectors Controller";
            this.Load += new System.EventHandler(this.TestVect_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TestVectForm_FormClosed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.TestVectForm_Closing);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Form Load Event Handler
        /// </summary>
        private void TestVect_Load(object sender, System.EventArgs e)
        {}
        /// <summary>
        /// Run Button Event Handler
        /// </summary>
        private void RunBtn_Click(object sender, System.EventArgs e)
        {
            // The whole write and read pass runs synchronously on the UI thread, and the form
            // repaints only at Run's DoEvents calls.
            Run();
        }
        /// <summary>
        /// Low Boundary Textbox Event Handler
        /// </summary>
        /// <param name="sender">Low boundary textbox holding a hex value.</param>
        private void LoBoundaryTBx_Leave(object sender, System.EventArgs e)
        {
            // Text that isn't a hex number fitting 64 bits is treated as 0, so it is rejected below.
            ulong temp;
            ulong.TryParse(LoBoundaryTBx.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out temp);

            // Accepts 6 up to the current high boundary, so the low end can never pass the high
            // end. With both at the initial 6, typing 10 here is rejected until the high box holds
            // at least 10, so the high end must be raised first.
            if (temp > 5 && temp <= hiboundary)
                loboundary = temp;
            else
            {
                MessageBox.Show("The current low boundary value is greater than the high boundary value, or less than 6.");
                // Shows the last accepted value as four hex digits, for example 6 shows as 0006;
                // loboundary itself is left unchanged on rejection.
                LoBoundaryTBx.Text = loboundary.ToString("X4");
                return;
            }
        }
        /// <summary>
        /// High Boundary Textbox Event Handler
        /// </summary>
        /// <param name="sender">High boundary textbox holding a hex value.</param>
        private void HiBoundaryTBx_Leave(object sender, System.EventArgs e)
        {
            ulong temp;
            // Text that does not parse leaves temp at 0, which is below any accepted low boundary
            // (at least 6), so it is rejected.
            ulong.TryParse(HiBoundaryTBx.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out temp);

            // No upper limit is checked here; a high end at or above 0xFF is handled by the split
            // loops in Write and Read, which skip address 0xFF.
            if (temp >= loboundary)
                hiboundary = temp;
            else
            {
                MessageBox.Show("The current high boundary value is less than the low boundary value. A temporary value will be inserted.");
                // Only the textbox gets loboundary + 1 (for a low boundary of 0x10 it shows 0011);
                // hiboundary keeps its previous value until the box is left again with valid text.
                ulong temp2 = loboundary + 1 ;
                HiBoundaryTBx.Text = temp2.ToString("X4");
                return;
            }

        }
        /// <summary>
        /// Execution of Write test vector test.
        /// </summary>
        private void Write()
        {
            // One byte buffer is shared by every write; it holds the pattern until the final
            // soft-reset write overwrites it with 0x01.
            byte[] wData = new byte[1];
            ulong getaddr = 0x00;
            wData[0] = (byte) TestVectType[TVTypeCmbBx.SelectedIndex];
            // Device Range mode walks the configuration's register lists in a fixed order: Global,
            // ADCBase, ADC channels, AUX channels, Eng, EngADC channels and EngAUX channels. Read
            // walks them in the same order with the same address filter.
            if (DevRangeRBtn.Checked)
            {
                for (int i = 0; i < dCtrlr.Cfg.Global.Regs.Count; i++)
                {
                    getaddr = dCtrlr.Cfg.Global.Regs[i].Regaddr;
                    
                    // Addresses 0 to 5 and 0xFF are skipped, matching the note shown on the form,
                    // and each write passes the register's own RegLen. An address listed in more
                    // than one group is written once per listing.
                    if (getaddr > 0x05 && getaddr != 0xFF)
                        dCtrlr.Control.SPIWrite(getaddr, wData, dCtrlr.Cfg.Global.Regs[i].RegLen);
                }
                for (int i = 0; i < dCtrlr.Cfg.ADCBase.Regs.Count; i++)
                {
                    getaddr = dCtrlr.Cfg.ADCBase.Regs[i].Regaddr;

                    if (getaddr > 0x05 && getaddr != 0xFF)
                        dCtrlr.Control.SPIWrite(getaddr, wData, dCtrlr.Cfg.ADCBase.Regs[i].RegLen);
                }

                for (int i = 0; i < dCtrlr.Cfg.ADC.Channels.Count; i++)
                    for (int j = 0; j < dCtrlr.Cfg.ADC.Channels[i].Regs.Count; j++)
                    {
                        getaddr = dCtrlr.Cfg.ADC.Channels[i].Regs[j].Regaddr;

                        if (getaddr > 0x05 && getaddr != 0xFF)
                            dCtrlr.Control.SPIWrite(getaddr, wData, dCtrlr.Cfg.ADC.Channels[i].Regs[j].RegLen);
                    }

                for (int i = 0; i < dCtrlr.Cfg.AUX.Channels.Count; i++)
                    for (int j = 0; j < dCtrlr.Cfg.AUX.Channels[i].Regs.Count; j++)
                    {
                        getaddr = dCtrlr.Cfg.AUX.Channels[i].Regs[j].Regaddr;

                        if (getaddr > 0x05 && getaddr != 0xFF)
                            dCtrlr.Control.SPIWrite(getaddr, wData, dCtrlr.Cfg.AUX.Channels[i].Regs[j].RegLen);
                    }
                for (int i = 0; i < dCtrlr.Cfg.Eng.Regs.Count; i++)
                {
                    getaddr = dCtrlr.Cfg.Eng.Regs[i].Regaddr;
                    
                    if (getaddr > 0x05 && getaddr != 0xFF)
                        dCtrlr.Control.SPIWrite(getaddr, wData, dCtrlr.Cfg.Eng.Regs[i].RegLen);
                }

                for (int i = 0; i < dCtrlr.Cfg.EngADC.Channels.Count; i++)
                    for (int j = 0; j < dCtrlr.Cfg.EngADC.Channels[i].Regs.Count; j++)
                    {
                        getaddr = dCtrlr.Cfg.EngADC.Channels[i].Regs[j].Regaddr;

                        if (getaddr > 0x05 && getaddr != 0xFF)
                            dCtrlr.Control.SPIWrite(getaddr, wData, dCtrlr.Cfg.EngADC.Channels[i].Regs[j].RegLen);
                    }

                for (int i = 0; i < dCtrlr.Cfg.EngAUX.Channels.Count; i++)
                    for (int j = 0; j < dCtrlr.Cfg.EngAUX.Channels[i].Regs.Count; j++)
                    {
                        getaddr = dCtrlr.Cfg.EngAUX.Channels[i].Regs[j].Regaddr;

                        if (getaddr > 0x05 && getaddr != 0xFF)
                            dCtrlr.Control.SPIWrite(getaddr, wData, dCtrlr.Cfg.EngAUX.Channels[i].Regs[j].RegLen);
                    }

                // The reset write is sent after all pattern writes and before Read runs; the
                // return below keeps the boundary branch from also running.
                getaddr = 0xFF;// Soft reset.
                wData[0] = 0x01;
                dCtrlr.Control.SPIWrite(getaddr, wData, 8);
                return;
            }

            // If both ends lie on the same side of 0xFF, one inclusive loop covers the range;
            // otherwise the range is split so that 0xFF is skipped. Example: low 0xF0 and high
            // 0x105 writes 0xF0 to 0xFE, then 0x100 to 0x105; low 0x20 and high 0xFF writes only
            // 0x20 to 0xFE.
            if ( (loboundary < 0xFF && hiboundary < 0xFF) || (loboundary > 0xFF && hiboundary > 0xFF) )
            {
                // The bound hiboundary + 1 makes the range inclusive: low 6 and high 8 writes 6, 7
                // and 8.
                for (ulong i = loboundary; i < hiboundary + 1; i++)
                {
                    getaddr = i;
                    dCtrlr.Control.SPIWriteEnc(getaddr, wData, 8, "");
                }
                getaddr = 0xFF;// Soft reset.
                wData[0] = 0x01;
                dCtrlr.Control.SPIWrite(getaddr, wData, 8);
            }
            else
            {
                for (ulong i = loboundary; i < 0xFF; i++)
                {
                    getaddr = i;
                    dCtrlr.Control.SPIWrite(getaddr, wData, 8);
                }
                // Resumes just past the skipped 0xFF; when the high end is 0xFF this loop does not
                // run.
                for (ulong i = 0x100; i < hiboundary + 1; i++)
                {
                    getaddr = i;
                    dCtrlr.Control.SPIWrite(getaddr, wData, 8);
                }
                getaddr = 0xFF;// Soft reset.
                wData[0] = 0x01;
                dCtrlr.Control.SPIWrite(getaddr, wData, 8);
            }
        }
        /// <summary>
        /// Execution of Read of test vector test.
        /// </summary>
        private void Read()
        {
            byte[] rdata = new byte[1];
            ulong getaddr = 0x00;
            byte wdata;
            string message = "";
            string sfiller = "  ";
            List<string> messagelist = new List<string>();

            // The expected byte comes from the same combo selection that Write used, so the
            // selection must not change between the two calls; Run calls them back to back.
            wdata = (byte) TestVectType[TVTypeCmbBx.SelectedIndex];
            // Device Range reads visit the same groups, order and address filter as Write. Every
            // read passes length 8 and carries the current reg4index and reg5index from the Read
            // Channel selection.
            if (DevRangeRBtn.Checked)
            {

                for (int i = 0; i < dCtrlr.Cfg.Global.Regs.Count; i++)
                {
                    getaddr = dCtrlr.Cfg.Global.Regs[i].Regaddr;
                    
                    if (getaddr > 0x05 && getaddr != 0xFF)
                    {
                        rdata = dCtrlr.Control.SPIReadEnc(getaddr, 8, "test_vector", reg4index, reg5index);
                        // Only the first returned byte is compared. A mismatch line gives address,
                        // written and read values as four hex digits each, separated by two spaces
                        // to line up under the Addr Written Read header: address 0x10 written 0x55
                        // and read 0x54 gives 0010  0055  0054.
                        if (rdata[0] != wdata)
                        {
                            message = getaddr.ToString("X4") + sfiller + wdata.ToString("X4") + sfiller + rdata[0].ToString("X4");
                            messagelist.Add(message);
                        }
                    }
                }
                for (int i = 0; i < dCtrlr.Cfg.ADCBase.Regs.Count; i++)
                {
                    getaddr = dCtrlr.Cfg.ADCBase.Regs[i].Regaddr;
                    
                    if (getaddr > 0x05 && getaddr != 0xFF)
                    {
                        rdata = dCtrlr.Control.SPIReadEnc(getaddr, 8, "test_vector", reg4index, reg5index);
                        if (rdata[0] != wdata)
                        {
                            message = getaddr.ToString("X4") + sfiller + wdata.ToString("X4") + sfiller + rdata[0].ToString("X4");
                            messagelist.Add(message);
                        }
                    }
                }

                for (int i = 0; i < dCtrlr.Cfg.ADC.Channels.Count; i++)
                    for (int j = 0; j < dCtrlr.Cfg.ADC.Channels[i].Regs.Count; j++)
                    {
                        getaddr = dCtrlr.Cfg.ADC.Channels[i].Regs[j].Regaddr;
                    
                        if (getaddr > 0x05 && getaddr != 0xFF)
                        {
                            rdata = dCtrlr.Control.SPIReadEnc(getaddr, 8, "test_vector", reg4index, reg5index);
                            if (rdata[0] != wdata)
                            {
                                message = getaddr.ToString("X4") + sfiller + wdata.ToString("X4") + sfiller + rdata[0].ToString("X4");
                                messagelist.Add(message);
                            }
                        }
                    }

                for (int i = 0; i < dCtrlr.Cfg.AUX.Channels.Count; i++)
                    for (int j = 0; j < dCtrlr.Cfg.AUX.Channels[i].Regs.Count; j++)
                    {
                        getaddr = dCtrlr.Cfg.AUX.Channels[i].Regs[j].Regaddr;
                    
                        if (getaddr > 0x05 && getaddr != 0xFF)
                        {
                            rdata = dCtrlr.Control.SPIReadEnc(getaddr, 8, "test_vector", reg4index, reg5index);
                            if (rdata[0] != wdata)
                            {
                                message = getaddr.ToString("X4") + sfiller + wdata.ToString("X4") + sfiller + rdata[0].ToString("X4");
                                messagelist.Add(message);
                            }
                        }
                    }
                for (int i = 0; i < dCtrlr.Cfg.Eng.Regs.Count; i++)
                {
                    getaddr = dCtrlr.Cfg.Eng.Regs[i].Regaddr;
                    
                    if (getaddr > 0x05 && getaddr != 0xFF)
                    {
                        rdata = dCtrlr.Control.SPIReadEnc(getaddr, 8, "test_vector", reg4index, reg5index);
                        if (rdata[0] != wdata)
                        {
                            message = getaddr.ToString("X4") + sfiller + wdata.ToString("X4") + sfiller + rdata[0].ToString("X4");
                            messagelist.Add(message);
                        }
                    }
                }

                for (int i = 0; i < dCtrlr.Cfg.EngADC.Channels.Count; i++)
                    for (int j = 0; j < dCtrlr.Cfg.EngADC.Channels[i].Regs.Count; j++)
                    {
                        getaddr = dCtrlr.Cfg.EngADC.Channels[i].Regs[j].Regaddr;
                    
                        if (getaddr > 0x05 && getaddr != 0xFF)
                        {
                            rdata = dCtrlr.Control.SPIReadEnc(getaddr, 8, "test_vector", reg4index, reg5index);
                            if (rdata[0] != wdata)
                            {
                                message = getaddr.ToString("X4") + sfiller + wdata.ToString("X4") + sfiller + rdata[0].ToString("X4");
                                messagelist.Add(message);
                            }
                        }
                    }

                for (int i = 0; i < dCtrlr.Cfg.EngAUX.Channels.Count; i++)
                    for (int j = 0; j < dCtrlr.Cfg.EngAUX.Channels[i].Regs.Count; j++)
                    {
                        getaddr = dCtrlr.Cfg.EngAUX.Channels[i].Regs[j].Regaddr;
                    
                        if (getaddr > 0x05 && getaddr != 0xFF)
                        {
                            rdata = dCtrlr.Control.SPIReadEnc(getaddr, 8, "test_vector", reg4index, reg5index);
                            if (rdata[0] != wdata)
                            {
                                message = getaddr.ToString("X4") + sfiller + wdata.ToString("X4") + sfiller + rdata[0].ToString("X4");
                                messagelist.Add(message);
                            }
                        }
                    }

            }
            else
            {
                // This is the same split as in Write, so the range reads cover exactly the
                // addresses that were written, with 0xFF skipped.
                if ( (loboundary < 0xFF && hiboundary < 0xFF) || (loboundary > 0xFF && hiboundary > 0xFF) )
                {
                    for (ulong i = loboundary; i < hiboundary + 1; i++)
                    {
                        getaddr = i;
                        rdata = dCtrlr.Control.SPIReadEnc(getaddr, 8, "test_vector", reg4index, reg5index);
                        if (rdata[0] != wdata)
                        {
                            message = getaddr.ToString("X4") + sfiller + wdata.ToString("X4") + sfiller + rdata[0].ToString("X4");
                            messagelist.Add(message);
                        }
                    }
                }
                else
                {
                    for (ulong i = loboundary; i < 0xFF; i++)
                    {
                        getaddr = i;
                        rdata = dCtrlr.Control.SPIReadEnc(getaddr, 8, "test_vector", reg4index, reg5index);
                        if (rdata[0] != wdata)
                        {
                            message = getaddr.ToString("X4") + sfiller + wdata.ToString("X4") + sfiller + rdata[0].ToString("X4");
                            messagelist.Add(message);
                        }
                    }
                    for (ulong i = 0x100; i < hiboundary + 1; i++)
                    {
                        getaddr = i;
                        rdata = dCtrlr.Control.SPIReadEnc(getaddr, 8, "test_vector", reg4index, reg5index);
                        if (rdata[0] != wdata)
                        {
                            message = getaddr.ToString("X4") + sfiller + wdata.ToString("X4") + sfiller + rdata[0].ToString("X4");
                            messagelist.Add(message);
                        }
                    }
                }
            }

            // Mismatches are gathered in a list and added to the error list box in one call after
            // all reads; an empty list leaves the box empty, meaning no mismatch was found.
            ErrorLBx.Items.AddRange(messagelist.ToArray());
        }
        /// <summary>
        /// Run/Start test vectors test actually calls the Read and Write methods.
        /// </summary>
        private void Run()
        {
            // Write and Read index TestVectType with SelectedIndex, so a run without a chosen
            // pattern is refused before anything is sent.
            if (TVTypeCmbBx.SelectedIndex < 0)
            {
                MessageBox.Show("Select a test vector type from the list.");
                return;
            }
            // Clearing first keeps the error list limited to the results of this run.
            ErrorLBx.Items.Clear();
            RunStatusLbl.Text = "Running";
            RunStatusLbl.ForeColor = Color.Red;
            // DoEvents lets the red Running label paint before the blocking SPI loops start; the
            // later call does the same for Complete.
            Application.DoEvents();
            // The time check uses the boundary difference even when Device Range is selected.
            // Below 1000 addresses the run starts at once. Otherwise the estimate is the
            // difference divided by 0xC80 (3200) with integer division: low 6 and high 0x2000
            // differ by 8186, which gives 2 minutes.
            if ((hiboundary - loboundary) < 1000)
            {
                Write();
                Read();
            }
            else
            {
                ulong TotTime = (hiboundary - loboundary) / 0xC80;
                DialogResult result1 = MessageBox.Show("proceeding may require " + TotTime.ToString() + " minutes. OK to proceed.",
                    "", MessageBoxButtons.OKCancel);
                // Cancel skips both passes, but the status label still returns to Complete below.
                if (result1 == DialogResult.OK)
                {
                    Write();
                    Read();
                }
            }
            RunStatusLbl.Text = "Complete";
            RunStatusLbl.ForeColor = Color.Green;
            Application.DoEvents();

        }

        /// <summary>
        /// Maps the Read Channel item index to one bit in the reg4index/reg5index pair. ADC A to D
        /// set bits 0x01 to 0x08 of reg5index, and ADC E to H set the same bits of reg4index. AUX A
        /// to D set bits 0x10 to 0x80 of reg5index, and AUX E to H set those bits of reg4index.
        /// Exactly one bit of the pair is set; for example, ADC F (index 5) gives 0x02 and 0x00.
        /// </summary>
        private void ReadChCmbBx_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            int readchansel = 0;

            readchansel = ((System.Windows.Forms.ComboBox)sender).SelectedIndex;
            // An index outside 0 to 15 matches no case and leaves the previous pair unchanged. The
            // field defaults, reg4index 0 and reg5index 0x01, equal case 0, which matches the
            // combo's initial ADC A text.
            switch (readchansel)
            {
                case 0:
                    reg4index = 0x00; reg5index = 0x01;
                    break;
                case 1:
                    reg4index = 0x00; reg5index = 0x02;
                    break;
                case 2:
                    reg4index = 0x00; reg5index = 0x04;
                    break;
                case 3:
                    reg4index = 0x00; reg5index = 0x08;
                    break;
                case 4:
                    reg4index = 0x01; reg5index = 0x00;
                    break;
                case 5:
                    reg4index = 0x02; reg5index = 0x00;
                    break;
                case 6:
                    reg4index = 0x04; reg5index = 0x00;
                    break;
                case 7:
                    reg4index = 0x08; reg5index = 0x00;
                    break;
                case 8:
                    reg4index = 0x00; reg5index = 0x10;
                    break;
                case 9:
                    reg4index = 0x00; reg5index = 0x20;
                    break;
                case 10:
                    reg4index = 0x00; reg5index = 0x40;
                    break;
                case 11:
                    reg4index = 0x00; reg5index = 0x80;
                    break;
                case 12:
                    reg4index = 0x10; reg5index = 0x00;
                    break;
                case 13:
                    reg4index = 0x20; reg5index = 0x00;
                    break;
                case 14:
                    reg4index = 0x40; reg5index = 0x00;
                    break;
                case 15:
                    reg4index = 0x80; reg5index = 0x00;
                    break;
            }
        }

        /// <summary>
        /// Closing runs before FormClosed. It restores the selector values captured in the
        /// constructor, then calls Set45Regs(false) on the controller.
        /// </summary>
        private void TestVectForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            dCtrlr.Cfg.Reg4Index = previndex4;
            dCtrlr.Cfg.Reg5Index = previndex5;
            dCtrlr.Control.Set45Regs(false);
        }

        private void TestVectForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Runs after Closing has restored the selector values, as the last step when the form
            // shuts.
            dCtrlr.Cfg.TestVect = null;
        } 
    }
}
