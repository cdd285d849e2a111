/*
 * Compares two register sets of a device and lists every register whose value differs, choosing
 * the pair by comparison mode: chip defaults after a soft reset against the current registers,
 * defaults against a cal file, or current registers against a cal file. Process first converts the
 * current registers into a cal, builds the second (and, for defaults versus file, a third) cal by
 * resetting the chip or loading the file, and passes them to Compare, which fills ErrorList.
 * Process then writes the first cal back to the chip and controls before ShowErrorList formats the
 * list box and SaveOutputFile optionally writes it out. The constructor can also run one pass
 * without the user and close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SPISupport
{

    /// <summary>
    /// Summary description for CalDiffDlg.
    /// </summary>

    public class cCalDiffDlg : System.Windows.Forms.Form
    {
        private cCtrlr dCtrlr;
        private MainMenu mainMenu1;
        private Panel panel1;

        private GroupBox groupBox1;
        private MenuItem FileMItem;
        private MenuItem CalOpenMItem;

        private RadioButton DUTDEfCurrRBtn;
        private RadioButton CurrFileRBtn;
        private RadioButton DUTDefFileRBtn;
        private Label label1;
        private ListBox CalDiffLBx;
        private Button RunBtn;

        private System.ComponentModel.IContainer components;
        private Label label2;
        private TextBox FilenameTBx;

        /// <summary>
        /// Holds a CompModes value as an int. Its default of 0 is DUTDefVsCurr, which matches the
        /// radio button that InitializeComponent checks before the CheckedChanged handlers are
        /// attached.
        /// </summary>
        private int dCompMode;
        /// <summary>
        /// dTmpCal1 is the register set captured at the start of Process and restored at its end.
        /// dTmpCal2 is the second set, and dTmpCal3 is filled only in DUTDefVsFile mode.
        /// </summary>
        private cCal dTmpCal1, dTmpCal2, dTmpCal3;
        private enum CompModes
        {
            DUTDefVsCurr,
            DUTDefVsFile,
            CurrVsFile
        }

        private Label label3;
        /// <summary>
        /// One entry per differing register. Process clears it and Compare fills it.
        /// </summary>
        private List<cError> ErrorList = new List<cError>();
        private string dInputFilename = "";
        private string dOutputFilename = "";
        private MenuItem menuItem1;
        private MenuItem SaveOutputMItem;
        private CheckBox SaveToFileChkBx;
        private bool dSaveToFile;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox OutputFilenameTBx;
        private Label StatusLbl;

        /// <summary>
        /// A non-empty outputfilename runs one comparison at once, with saving forced on. The
        /// output filename, mode and save flag are swapped in for that run and put back afterwards.
        /// dInputFilename is still empty here, so either file mode stops at Process's "Filename not
        /// given." message.
        /// </summary>
        public cCalDiffDlg(cCtrlr owner, string outputfilename, int compmode)
        {
            InitializeComponent();

            dCtrlr = owner;

            if (outputfilename != "")
            {
                //This is a batch run situation
                string tmpStr = dOutputFilename;
                dOutputFilename = outputfilename;
                int tmpVal = dCompMode;
                dCompMode = compmode;
                dSaveToFile = true;

                Process();

                dOutputFilename = tmpStr;
                dCompMode = tmpVal;
                dSaveToFile = false;
                Close();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CalDiffLBx = new System.Windows.Forms.ListBox();
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.FileMItem = new System.Windows.Forms.MenuItem();
            this.CalOpenMItem = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.SaveOutputMItem = new System.Windows.Forms.MenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SaveToFileChkBx = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.DUTDEfCurrRBtn = new System.Windows.Forms.RadioButton();
            this.CurrFileRBtn = new System.Windows.Forms.RadioButton();
            this.DUTDefFileRBtn = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.RunBtn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.FilenameTBx = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.OutputFilenameTBx = new System.Windows.Forms.TextBox();
            this.StatusLbl = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CalDiffLBx
            // 
            this.CalDiffLBx.Location = new System.Drawing.Point(8, 40);
            this.CalDiffLBx.Name = "CalDiffLBx";
            this.CalDiffLBx.ScrollAlwaysVisible = true;
            this.CalDiffLBx.Size = new System.Drawing.Size(472, 212);
            this.CalDiffLBx.TabIndex = 0;
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new MenuItem[] {
            this.FileMItem});
            // 
            // FileMItem
            // 
            this.FileMItem.Index = 0;
            this.FileMItem.MenuItems.AddRange(new MenuItem[] {
            this.CalOpenMItem,
            this.menuItem1,
            this.SaveOutputMItem});
            this.FileMItem.Text = "File";
            // 
            // CalOpenMItem
            // 
            this.CalOpenMItem.Index = 0;
            this.CalOpenMItem.Text = "Cal Open";
            this.CalOpenMItem.Click += new System.EventHandler(this.CalOpenMItem_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 1;
            this.menuItem1.Text = "-";
            // 
            // SaveOutputMItem
            // 
            this.SaveOutputMItem.Index = 2;
            this.SaveOutputMItem.Text = "Save Output As";
            this.SaveOutputMItem.Click += new System.EventHandler(this.SaveOutputMItem_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel1.Controls.Add(this.SaveToFileChkBx);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Location = new System.Drawing.Point(488, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(168, 144);
            this.panel1.TabIndex = 1;
            // 
            // SaveToFileChkBx
            // 
            this.SaveToFileChkBx.Location = new System.Drawing.Point(8, 120);
            this.SaveToFileChkBx.Name = "SaveToFileChkBx";
            this.SaveToFileChkBx.Size = new System.Drawing.Size(128, 16);
            this.SaveToFileChkBx.TabIndex = 1;
            this.SaveToFileChkBx.Text = "Save Output To File";
            this.SaveToFileChkBx.Click += new System.EventHandler(this.SaveToFileChkBx_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.DUTDEfCurrRBtn);
            this.groupBox1.Controls.Add(this.CurrFileRBtn);
            this.groupBox1.Controls.Add(this.DUTDefFileRBtn);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(152, 96);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Comparison Mode";
            // 
            // DUTDEfCurrRBtn
            // 
            this.DUTDEfCurrRBtn.Checked = true;
            this.DUTDEfCurrRBtn.Location = new System.Drawing.Point(8, 24);
            this.DUTDEfCurrRBtn.Name = "DUTDEfCurrRBtn";
            this.DUTDEfCurrRBtn.Size = new System.Drawing.Size(128, 16);
            this.DUTDEfCurrRBtn.TabIndex = 0;
            this.DUTDEfCurrRBtn.TabStop = true;
            this.DUTDEfCurrRBtn.Text = "DUT Default/Current";
            this.DUTDEfCurrRBtn.CheckedChanged += new System.EventHandler(this.DUTDEfCurrRBtn_CheckedChanged);
            // 
            // CurrFileRBtn
            // 
            this.CurrFileRBtn.Location = new System.Drawing.Point(8, 72);
            this.CurrFileRBtn.Name = "CurrFileRBtn";
            this.CurrFileRBtn.Size = new System.Drawing.Size(104, 16);
            this.CurrFileRBtn.TabIndex = 0;
            this.CurrFileRBtn.Text = "Current/File";
            this.CurrFileRBtn.CheckedChanged += new System.EventHandler(this.CurrFileRBtn_CheckedChanged);
            // 
            // DUTDefFileRBtn
            // 
            this.DUTDefFileRBtn.Location = new System.Drawing.Point(8, 48);
            this.DUTDefFileRBtn.Name = "DUTDefFileRBtn";
            this.DUTDefFileRBtn.Size = new System.Drawing.Size(112, 16);
            this.DUTDefFileRBtn.TabIndex = 0;
            this.DUTDefFileRBtn.Text = "DUT Default/File";
            this.DUTDefFileRBtn.CheckedChanged += new System.EventHandler(this.DUTDefFileRBtn_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(448, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Reg          Default              Current          File          Comment";
            // 
            // RunBtn
            // 
            this.RunBtn.Location = new System.Drawing.Point(536, 224);
            this.RunBtn.Name = "RunBtn";
            this.RunBtn.Size = new System.Drawing.Size(75, 23);
            this.RunBtn.TabIndex = 3;
            this.RunBtn.Text = "Run";
            this.RunBtn.Click += new System.EventHandler(this.RunBtn_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(8, 264);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "Input Cal";
            // 
            // FilenameTBx
            // 
            this.FilenameTBx.Location = new System.Drawing.Point(72, 272);
            this.FilenameTBx.Name = "FilenameTBx";
            this.FilenameTBx.Size = new System.Drawing.Size(584, 20);
            this.FilenameTBx.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(66, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 11);
            this.label3.TabIndex = 6;
            this.label3.Text = "DUT";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(8, 280);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "Filename:";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(8, 304);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 16);
            this.label5.TabIndex = 4;
            this.label5.Text = "Output";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(8, 320);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 16);
            this.label6.TabIndex = 4;
            this.label6.Text = "Filename:";
            // 
            // OutputFilenameTBx
            // 
            this.OutputFilenameTBx.Location = new System.Drawing.Point(72, 312);
            this.OutputFilenameTBx.Name = "OutputFilenameTBx";
            this.OutputFilenameTBx.Size = new System.Drawing.Size(584, 20);
            this.OutputFilenameTBx.TabIndex = 5;
            // 
            // StatusLbl
            // 
            this.StatusLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusLbl.ForeColor = System.Drawing.Color.Green;
            this.StatusLbl.Location = new System.Drawing.Point(536, 198);
            this.StatusLbl.Name = "StatusLbl";
            this.StatusLbl.Size = new System.Drawing.Size(75, 23);
            this.StatusLbl.TabIndex = 7;
            this.StatusLbl.Text = "FINISHED";
            this.StatusLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cCalDiffDlg
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(664, 345);
            this.Controls.Add(this.StatusLbl);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.FilenameTBx);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.RunBtn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.CalDiffLBx);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.OutputFilenameTBx);
            this.Menu = this.mainMenu1;
            this.Name = "cCalDiffDlg";
            this.Text = "Calibration Differences";
            this.Load += new System.EventHandler(this.CalDiffDlg_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cCalDiffDlg_FormClosed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.cCalDiffDlg_Closing);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void CalDiffDlg_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Each of the three radio handlers stores its CompModes value in dCompMode. Process,
        /// Compare and ShowErrorList all branch on that value.
        /// </summary>
        private void DUTDEfCurrRBtn_CheckedChanged(object sender, System.EventArgs e)
        {
            dCompMode = (int)CompModes.DUTDefVsCurr;
        }

        private void DUTDefFileRBtn_CheckedChanged(object sender, System.EventArgs e)
        {
            dCompMode = (int)CompModes.DUTDefVsFile;
        }

        private void CurrFileRBtn_CheckedChanged(object sender, System.EventArgs e)
        {
            dCompMode = (int)CompModes.CurrVsFile;
        }

        /// <summary>
        /// Mirrors the checkbox into dSaveToFile. Process only writes the output file when this
        /// flag is set.
        /// </summary>
        private void SaveToFileChkBx_Click(object sender, EventArgs e)
        {
            if (SaveToFileChkBx.Checked)
            {
                dSaveToFile = true;
            }
            else
            {
                dSaveToFile = false;
            }
        }

        /// <summary>
        /// Only this dialog sets dInputFilename. Text typed into FilenameTBx is not read by
        /// Process.
        /// </summary>
        private void CalOpenMItem_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = ".";
            openFileDialog1.Filter = "Cal files (*.cal)|*.cal|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                dInputFilename = openFileDialog1.FileName;
                FilenameTBx.Text = dInputFilename;
            }
        }

        /// <summary>
        /// Likewise, only this dialog sets dOutputFilename. OutputFilenameTBx just displays the
        /// chosen path.
        /// </summary>
        private void SaveOutputMItem_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.InitialDirectory = ".";
            saveFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                dOutputFilename = saveFileDialog1.FileName;
                OutputFilenameTBx.Text = dOutputFilename;
            }
        }

        /// <summary>
        /// Clears the controller's reference to this dialog. FormClosed does the same.
        /// </summary>
        private void cCalDiffDlg_Closing(object sender, CancelEventArgs e)
        {
            dCtrlr.Cfg.CalDiffDlg = null;
        }

        /// <summary>
        /// Process runs on the UI thread and blocks it. DoEvents lets the status label repaint
        /// before and after the run.
        /// </summary>
        private void RunBtn_Click(object sender, System.EventArgs e)
        {
            StatusLbl.Text = "WORKING";
            StatusLbl.ForeColor = Color.Red;
            Application.DoEvents();

            Process();

            StatusLbl.Text = "FINISHED";
            StatusLbl.ForeColor = Color.Green;
            Application.DoEvents();
       }

        private void Process()
        {
            ErrorList.Clear();
            byte[] tmpResult = new byte[1];
            // The reset control, found by its name. SetRegs uses it to trigger the soft reset, and
            // its register receives the value read back.
            cCtrl tmpCtrl = dCtrlr.Control.FindCtrl("SPISupport", "ResetBtn");

            //The current DUT regs could be used to make a cal but how could the "comment" data  be filled in?
            dTmpCal1 = dCtrlr.Control.ConvertAllRegsToCal("SPISupport", false);
            // A cal file that does not load skips the comparison; the snapshot is still restored.
            bool calread = true;


            // The defaults come from soft-resetting the chip and reading the registers back. If
            // the read-back byte is 0x24, then 0x24 & 32 = 32, so the reset bit is still set: the
            // message is shown and the registers are not re-read. If it is 0x04, the result is 0
            // and GetAllRegs refreshes them.
            if (dCompMode == (int)CompModes.DUTDefVsCurr) 
            {
                //Do the soft reset routine
                dCtrlr.Control.SetRegs(ref tmpCtrl, 1, true, true, true);
                tmpResult = dCtrlr.Control.SPIReadEnc(0, 8, "chip_port_config", dCtrlr.Cfg.Reg4Index, dCtrlr.Cfg.Reg5Index);
                // Stores the read-back byte in the reset control's register so the register model
                // matches the chip.
                tmpCtrl.ChOwner.Regs[tmpCtrl.Regindex].Regval = tmpResult[0];

                //Check that the soft reset bit got reset to 0
                if ((tmpResult[0] & 32) == 32)
                {
                    MessageBox.Show("The 'soft reset' bit did not get reset.");
                }
                else
                {
                    dCtrlr.Control.GetAllRegs(true);
                }

                // Holds the defaults after a successful reset. Otherwise it holds whatever
                // registers were left.
                dTmpCal2 = dCtrlr.Control.ConvertAllRegsToCal("SPISupport", false);
            }

            if (dCompMode == (int)CompModes.DUTDefVsFile)
            {
                string tmpCalFilename;

                //This time, all we need is the default regs. And, dump that info into the cal object.
                tmpCalFilename = dCtrlr.Cfg.CalFilename;

                // This check comes before the soft reset, so returning here leaves the chip
                // untouched and there is nothing to restore.
                if (dInputFilename == "")
                {
                    MessageBox.Show("Filename not given.");
                    return;
                }

                //Do the soft reset routine
                dCtrlr.Control.SetRegs(ref tmpCtrl, 1, true, true, true);
                tmpResult = dCtrlr.Control.SPIReadEnc(0, 8, "chip_port_config", dCtrlr.Cfg.Reg4Index, dCtrlr.Cfg.Reg5Index);
                tmpCtrl.ChOwner.Regs[tmpCtrl.Regindex].Regval = tmpResult[0];

                //Check that the soft reset bit got reset to 0
                if ((tmpResult[0] & 32) == 32)
                {
                    MessageBox.Show("The 'soft reset' bit did not get reset.");
                }
                else
                {
                    dCtrlr.Control.GetAllRegs(true);
                }

                dTmpCal2 = dCtrlr.Control.ConvertAllRegsToCal("SPISupport", false);

                // ReadDeviceCal loads from dCtrlr.Cfg.CalFilename, so the input file is swapped in
                // and the previous name is put back afterwards.
                dCtrlr.Cfg.CalFilename = dInputFilename;

                //This has to be done after the device regs are acquired so that the updated filename is used.
                if (dCtrlr.Files.ReadDeviceCal() != 0)
                {
                    MessageBox.Show("Could not open cal file.");
                    calread = false;
                }

                // Built even when the file failed to load. In that case calread is false and
                // Compare is skipped.
                dTmpCal3 = dCtrlr.Control.ConvertAllRegsToCal("SPISupport", false);

                dCtrlr.Cfg.CalFilename = tmpCalFilename;
            }

            if (dCompMode == (int)CompModes.CurrVsFile)
            {
                string tmpCalFilename;

                //This time, all we need is the default regs. And, dump that info into the cal object.
                tmpCalFilename = dCtrlr.Cfg.CalFilename;

                if (dInputFilename == "")
                {
                    MessageBox.Show("Filename not given.");
                    return;
                }

                // Same filename swap as above, but no reset, so dTmpCal2 is the register set
                // loaded from the file.
                dCtrlr.Cfg.CalFilename = dInputFilename;

                //This has to be done after the device regs are acquired so that the updated filename is used.
                if (dCtrlr.Files.ReadDeviceCal() != 0)
                {
                    MessageBox.Show("Could not open cal file.");
                    calread = false;
                }

                dTmpCal2 = dCtrlr.Control.ConvertAllRegsToCal("SPISupport", false);

                dCtrlr.Cfg.CalFilename = tmpCalFilename;
            }

            //Compare the two cals
            int compared = calread ? Compare() : 0;

            // Restore the snapshot taken at the start, also when Compare aborts or the cal file
            // did not load, write it to the chip and show it in the controls, undoing the soft
            // reset or file load.
            if (dCtrlr.Control.ConvertCalToAllRegs("SPISupport", dTmpCal1, true) != 0)
            {
                MessageBox.Show("Error in Control.ConvertCalToAllRegs().");
                return;
            }
            // Restores the description that goes with the captured register set.
            dCtrlr.Cfg.CalDesc = dTmpCal1.Desc;

            // Writes the restored registers to the chip, then reloads the register indexes and
            // control values so the UI shows them.
            dCtrlr.Control.WriteAllRegs();
            dCtrlr.Control.LoadRegIndexes("SPISupport");
            dCtrlr.Control.LoadCtrls("SPISupport", true, 0);

            if (!calread)
                return;

            // A failed Compare is reported only after the registers have been restored.
            if (compared != 0)
            {
                MessageBox.Show("Error in Compare().");
                return;
            }

            ShowErrorList();

            // SaveOutputFile reads the list box, so it has to run after ShowErrorList has filled
            // it.
            if (dSaveToFile)
            {
                if (dOutputFilename == "")
                {
                    MessageBox.Show("Output file has not been selected");
                    return;
                }

                SaveOutputFile();
            }
        }

        /// <summary>
        /// Places each value under the column heading in label1 by padding with 12- and 4-space
        /// strings. dGoodVal comes from the first register list and dBadVal from the second.
        /// </summary>
        private void ShowErrorList()
        {
            string tmpStr1, spacing1, spacing2;

            spacing1 = "            ";
            spacing2 = "    ";

            CalDiffLBx.Items.Clear();

            // Defaults versus current: good value under Default, bad value under Current, File
            // column left blank.
            if (dCompMode == (int)CompModes.DUTDefVsCurr)
            {
                for (int i = 0; i < ErrorList.Count; i++)
                {
                    tmpStr1 = ErrorList[i].dAddr.ToString("X4") + spacing1;
                    tmpStr1 += ErrorList[i].dGoodVal.ToString("X4") + spacing1;
                    tmpStr1 += spacing2;
                    tmpStr1 += ErrorList[i].dBadVal.ToString("X4") + spacing1;
                    tmpStr1 += (spacing1 + spacing1);
                    tmpStr1 += ErrorList[i].dComment;
                    CalDiffLBx.Items.Add(tmpStr1);
                }
            }

            // Defaults versus file: good value under Default, Current column blank, bad value
            // under File.
            if (dCompMode == (int)CompModes.DUTDefVsFile)
            {
                for (int i = 0; i < ErrorList.Count; i++)
                {
                    tmpStr1 = ErrorList[i].dAddr.ToString("X4") + spacing1;
                    tmpStr1 += ErrorList[i].dGoodVal.ToString("X4") + spacing1;
                    tmpStr1 += (spacing1 + spacing1);
                    tmpStr1 += spacing2;
                    tmpStr1 += ErrorList[i].dBadVal.ToString("X4") + spacing1;
                    tmpStr1 += ErrorList[i].dComment;
                    CalDiffLBx.Items.Add(tmpStr1);
                }
            }

            // Current versus file: Default column blank, good value under Current, bad value under
            // File.
            if (dCompMode == (int)CompModes.CurrVsFile)
            {
                for (int i = 0; i < ErrorList.Count; i++)
                {
                    tmpStr1 = ErrorList[i].dAddr.ToString("X4") + spacing1;
                    tmpStr1 += (spacing1 + spacing1);
                    tmpStr1 += spacing2;
                    tmpStr1 += ErrorList[i].dGoodVal.ToString("X4") + spacing1;
                    tmpStr1 += ErrorList[i].dBadVal.ToString("X4") + spacing1;
                    tmpStr1 += ErrorList[i].dComment;
                    CalDiffLBx.Items.Add(tmpStr1);
                }
            }

        }

        /// <summary>
        /// Replaces any existing file. It writes a line with the output path, a heading line and
        /// then each list box row. The embedded "\n" adds a blank line after each of the first two
        /// lines.
        /// </summary>
        public void SaveOutputFile()
        {
            StreamWriter sw;
            FileInfo tmpFile = new FileInfo(dOutputFilename);

            if (tmpFile.Exists)
            {
                tmpFile.Delete();
            }

            sw = tmpFile.CreateText();

            sw.WriteLine("//" + dOutputFilename + "\n");
            sw.WriteLine("Reg          Default              Current          File                    Comment\n");

            foreach (string str in CalDiffLBx.Items)
            {
                sw.WriteLine(str);
            }

            sw.Close();
        }

        /// <summary>
        /// Returns 0 on success or 1 on abort. The first list holds the reference values: defaults
        /// (dTmpCal2) in both default modes, or current (dTmpCal1) in CurrVsFile.
        /// </summary>
        private int Compare()
        {
            int tmpResult = 0;
            List<cRegister> tmpRegList1 = new List<cRegister>();
            List<cRegister> tmpRegList2 = new List<cRegister>();

            if(dCompMode == (int)CompModes.DUTDefVsCurr) 
            {
                tmpRegList1.AddRange(dCtrlr.Control.ConvertCalToRegArray(dTmpCal2).ToArray());
                tmpRegList2.AddRange(dCtrlr.Control.ConvertCalToRegArray(dTmpCal1).ToArray());
            }

            if (dCompMode == (int)CompModes.DUTDefVsFile)
            {
                tmpRegList1.AddRange(dCtrlr.Control.ConvertCalToRegArray(dTmpCal2).ToArray());
                tmpRegList2.AddRange(dCtrlr.Control.ConvertCalToRegArray(dTmpCal3).ToArray());
            }

            if (dCompMode == (int)CompModes.CurrVsFile)
            {
                tmpRegList1.AddRange(dCtrlr.Control.ConvertCalToRegArray(dTmpCal1).ToArray());
                tmpRegList2.AddRange(dCtrlr.Control.ConvertCalToRegArray(dTmpCal2).ToArray());
            }


            // Registers are matched by position, so both lists must have the same length and the
            // same address at every index. Any mismatch aborts the compare, and Process then
            // restores the registers but shows no list.
            if (tmpRegList1.Count != tmpRegList2.Count)
            {
                MessageBox.Show("The two cals to be compared are different in size. Function aborted.");
                tmpResult = 1;
                return tmpResult;
            }

            // Example: at index 3 both registers have address 0x0010, with values 0x05 and 0x07.
            // That adds an entry with dAddr 0x10, dGoodVal 5, dBadVal 7 and the first register's
            // comment.
            for (int i = 0; i < tmpRegList1.Count; i++)
            {
                if (tmpRegList1[i].Regaddr == tmpRegList2[i].Regaddr)
                {
                    if (tmpRegList1[i].Regval != tmpRegList2[i].Regval)
                    {
                        cError tmpError = new cError();

                        tmpError.dAddr = tmpRegList1[i].Regaddr;
                        tmpError.dGoodVal = tmpRegList1[i].Regval;
                        tmpError.dBadVal = tmpRegList2[i].Regval;
                        tmpError.dComment = tmpRegList1[i].Regcomment;
                        ErrorList.Add(tmpError);
                    }
                }
                else
                {
                    //The case where two lists don't have the same order
                    MessageBox.Show("Reg ");
                    // Entries found before the address mismatch stay in ErrorList, but Process
                    // does not show them.
                    tmpResult = 1;
                    return tmpResult;
                }
            }

            return tmpResult;
        }

        /// <summary>
        /// One differing register. dGoodVal comes from the first list and dBadVal from the second.
        /// </summary>
        private class cError
        {
            public UInt64 dAddr;
            public UInt64 dGoodVal;
            public UInt64 dBadVal;
            public string dComment;

        }

        private void cCalDiffDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
                dCtrlr.Cfg.CalDiffDlg = null;
        }
    }
}
