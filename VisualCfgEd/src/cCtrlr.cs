/*
 * Builds the editor's control, configuration, file and main-window objects, hands each this
 * object, and exposes them along with an outer owner that is set later; it shows or closes the
 * main window on request.
 */
using System.Windows.Forms;
using SPISupport;

namespace VisualCfgEd
{
    public class cCtrlr
    {
        private SPISupport.cCtrlr dOwner;
        private cVisualCfgEd dMW;
        private cControl dControl;
        private cCfg dCfg;
        private cFiles dFiles;

        public cCtrlr()
        {
            dControl = new cControl(this);
            dCfg = new cCfg(this);
            dFiles = new cFiles(this);
            dMW = new cVisualCfgEd(this);
        }
        public cVisualCfgEd MW { get { return dMW; } }
        public cControl Control { get { return dControl; } }
        public cFiles Files { get { return dFiles; } }
        public cCfg Cfg { get { return dCfg; } }
        public SPISupport.cCtrlr Owner { get { return dOwner; } }
        public void GetOwner(SPISupport.cCtrlr owner)
        {
            // Owner stays null until this is called.
            dOwner = owner;
        }
        public void Close()
        {
            if (dMW != null)
            {
                dMW.Close();
                // Clearing the window makes any later Show or Close do nothing.
                dMW = null;
            }
        }
        public void Show()
        {
            if (dMW != null)
            {
                dMW.Show();
            }
        }
    }
}
