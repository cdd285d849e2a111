using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

// Every missing member and type that a later issue writes is declared here once, with a body that
// throws; each issue moves its members out with their real bodies (see ../shared/DESIGN.md).
namespace SPISupport
{
    public class UpdateStatusDlg : Form
    {
        public void ReFreshStrings(string action, string file, string source, string destination, string progress, string total, string timeleft)
        {
            throw new NotImplementedException("UpdateStatusDlg.ReFreshStrings");
        }
    }

    public partial class cFiles
    {
        public string ReadRegistryKey(string path, string name)
        {
            throw new NotImplementedException("cFiles.ReadRegistryKey");
        }

    }
}
