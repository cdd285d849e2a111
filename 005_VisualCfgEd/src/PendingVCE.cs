using System;
using System.Windows.Forms;

// Placeholders for the editor's dialogs and the KeyValEd designer part, which later issues write.
// Each is declared here once, with the signature its callers need, and throws
// NotImplementedException naming itself. An issue that writes one moves it out of this file, with
// its real body, into a file of its own; the file goes when it is empty.
namespace VisualCfgEd
{
    /// <summary>
    /// Edits the Cfg fields of a new panel, group box or control (New ... in the tree menu).
    /// </summary>
    public class cBaseCtrlInfoDlg : Form
    {
        public cBaseCtrlInfoDlg(cCtrlr owner)
        {
            throw new NotImplementedException("cBaseCtrlInfoDlg");
        }
    }

    /// <summary>
    /// Edits the Cfg fields of a new page (Add A Page).
    /// </summary>
    public class cPageTypeDlg : Form
    {
        public cPageTypeDlg(cCtrlr owner)
        {
            throw new NotImplementedException("cPageTypeDlg");
        }
    }

    /// <summary>
    /// Config / Cal Info.
    /// </summary>
    public class CalFileInfoDlg : Form
    {
        public CalFileInfoDlg(cCtrlr owner)
        {
            throw new NotImplementedException("CalFileInfoDlg");
        }
    }

    /// <summary>
    /// Help / Help Topics.
    /// </summary>
    public class HelpTopicsDlog : Form
    {
        public HelpTopicsDlog(cCtrlr owner)
        {
            throw new NotImplementedException("HelpTopicsDlog");
        }
    }

    /// <summary>
    /// Asks for the name modifier of pasted items (Cfg.ModifierText).
    /// </summary>
    public class AdjNameDlg : Form
    {
        public AdjNameDlg(cCtrlr owner)
        {
            throw new NotImplementedException("AdjNameDlg");
        }
    }
}
