using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

// Every missing member and type that a later issue writes is declared here once, with a body that
// throws; each issue moves its members out with their real bodies (see ../shared/DESIGN.md).
namespace SPISupport
{
    public partial class cMainWin
    {
        public void NewCfg()
        {
            throw new NotImplementedException("cMainWin.NewCfg");
        }

        public void NewCal()
        {
            throw new NotImplementedException("cMainWin.NewCal");
        }

        public void NewDUT()
        {
            throw new NotImplementedException("cMainWin.NewDUT");
        }
    }

    public class MacroEditorDlg : Form
    {
        public void UpdateLBx()
        {
            throw new NotImplementedException("MacroEditorDlg.UpdateLBx");
        }
    }

    public class SpiCtrlrCfgDlg : Form
    {
        public void SetFIFOChipSelect(short chipsel)
        {
            throw new NotImplementedException("SpiCtrlrCfgDlg.SetFIFOChipSelect");
        }
    }

    public class UpdateStatusDlg : Form
    {
        public void ReFreshStrings(string action, string file, string source, string destination, string progress, string total, string timeleft)
        {
            throw new NotImplementedException("UpdateStatusDlg.ReFreshStrings");
        }
    }

    public class RegMacroTestResultDlg : Form
    {
        public RegMacroTestResultDlg(List<ulong> invalidaddrs)
        {
            throw new NotImplementedException("RegMacroTestResultDlg");
        }
    }

    public partial class cControl
    {
        public List<cRegister> ConvertCalToRegArray(cCal cal)
        {
            throw new NotImplementedException("cControl.ConvertCalToRegArray");
        }

        public void UpdateUserInterface()
        {
            throw new NotImplementedException("cControl.UpdateUserInterface");
        }

        public void UpdateUIAfterMacros()
        {
            throw new NotImplementedException("cControl.UpdateUIAfterMacros");
        }

        public void GetAllRegs(bool update)
        {
            throw new NotImplementedException("cControl.GetAllRegs");
        }

        public void WriteAllRegs()
        {
            throw new NotImplementedException("cControl.WriteAllRegs");
        }

        public void Set45Regs(bool update)
        {
            throw new NotImplementedException("cControl.Set45Regs");
        }

        public void DeterminePollingState(object sender, object e)
        {
            throw new NotImplementedException("cControl.DeterminePollingState");
        }

    }

    public partial class cFiles
    {
        public void SaveDeviceCal(string filename)
        {
            throw new NotImplementedException("cFiles.SaveDeviceCal");
        }

        public string ReadRegistryKey(string path, string name)
        {
            throw new NotImplementedException("cFiles.ReadRegistryKey");
        }

        public bool Decrypt(ref MemoryStream ms)
        {
            throw new NotImplementedException("cFiles.Decrypt");
        }

    }
}
