using System;
using System.Windows.Forms;

namespace SPISupport
{
    /// <summary>
    /// The macro editor: the group's macros and the components of the selected one. While
    /// recording, control changes are added to the selected macro instead of being written.
    /// </summary>
    public partial class MacroEditorDlg : Form
    {
        cCtrlr dCtrlr;

        public MacroEditorDlg(cCtrlr owner)
        {
            dCtrlr = owner;
            InitializeComponent();
            UpdateLBx();
        }

        /// <summary>
        /// Shows the macros and the selected macro's components again; callable from any thread.
        /// </summary>
        public void UpdateLBx()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(UpdateLBx));
                return;
            }
            cMacroGroup group = dCtrlr.Cfg.MacroGroup;
            MacrosLBx.Items.Clear();
            foreach (cMacro m in group.Macros)
            {
                MacrosLBx.Items.Add(m.Name);
            }
            MacrosLBx.SelectedItem = group.SelectedMacro;

            ComponentsLBx.Items.Clear();
            cMacro macro = group.GetSelectedMacro();
            if (macro != null)
            {
                foreach (cMacroComponent c in macro.MacroComponents)
                {
                    ComponentsLBx.Items.Add(string.Format("{0,4:X} {1,4:X} {2,4:X} {3,4:X} {4}", c.Addr, c.Value, c.R4Value, c.R5Value, c.WriteCommand ? "W" : "R"));
                }
            }
        }

        private void MacrosLBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MacrosLBx.SelectedItem != null && (string)MacrosLBx.SelectedItem != dCtrlr.Cfg.MacroGroup.SelectedMacro)
            {
                dCtrlr.Cfg.MacroGroup.SelectedMacro = (string)MacrosLBx.SelectedItem;
                UpdateLBx();
            }
        }

        private void RecordChkBx_CheckedChanged(object sender, EventArgs e)
        {
            // Recording adds to the selected macro, so one must be selected.
            if (RecordChkBx.Checked && dCtrlr.Cfg.MacroGroup.GetSelectedMacro() == null)
            {
                RecordChkBx.Checked = false;
                return;
            }
            dCtrlr.Cfg.StartRecording = RecordChkBx.Checked;
        }

        private void RunBtn_Click(object sender, EventArgs e)
        {
            dCtrlr.Control.RunMacros(false);
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            // A device whose cfg names no group asks for the group's file, as Save As does.
            if (string.IsNullOrEmpty(dCtrlr.Cfg.MacroGroupFilename))
            {
                string file = dCtrlr.MW.AskFile(new SaveFileDialog(), "Macro group files (*.mgp)|*.mgp");
                if (file == null)
                {
                    return;
                }
                dCtrlr.Cfg.MacroGroupFilename = file;
            }
            dCtrlr.Files.SaveMacroGrp(dCtrlr.Cfg.MacroGroupFilename);
        }

        private void MacroEditorDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            dCtrlr.Cfg.StartRecording = false;
            dCtrlr.Cfg.MacroEditorDlg = null;
        }
    }
}
