using System.Windows.Forms;

namespace SPISupport
{
    /// <summary>
    /// An object that contains various error routines.
    /// </summary>
    public class cErrorHandling
    {
        private cCtrlr dCtrlr;

        /// <summary>
        /// Stores the owning controller; the class holds no other state.
        /// </summary>
        public cErrorHandling(cCtrlr owner)
        {
            dCtrlr = owner;
        }
    }
}
