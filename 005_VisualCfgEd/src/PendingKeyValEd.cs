using System;
using System.Windows.Forms;

// Placeholders for KeyValEd's designer part and page updates, which a later issue writes; the file
// goes when they are written.
namespace VisualCfgEd
{
    public partial class KeyValEd : Form
    {
        private void InitializeComponent()
        {
            throw new NotImplementedException("KeyValEd.InitializeComponent");
        }

        private void UpdateActuateCtrlPage()
        {
            throw new NotImplementedException("KeyValEd.UpdateActuateCtrlPage");
        }

        private void UpdateActuateMacroPage()
        {
            throw new NotImplementedException("KeyValEd.UpdateActuateMacroPage");
        }

        private void UpdateReLoadListPage()
        {
            throw new NotImplementedException("KeyValEd.UpdateReLoadListPage");
        }

        private void UpdateReLoadListActuatorPage()
        {
            throw new NotImplementedException("KeyValEd.UpdateReLoadListActuatorPage");
        }

        private void UpdateUSBIOCtrlPage()
        {
            throw new NotImplementedException("KeyValEd.UpdateUSBIOCtrlPage");
        }

        private void UpdateFillVariablePage()
        {
            throw new NotImplementedException("KeyValEd.UpdateFillVariablePage");
        }

        private void UpdateModifyInputPage()
        {
            throw new NotImplementedException("KeyValEd.UpdateModifyInputPage");
        }

        private void UpdateModifyOutputPage()
        {
            throw new NotImplementedException("KeyValEd.UpdateModifyOutputPage");
        }
    }
}
