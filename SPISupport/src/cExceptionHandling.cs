using System;
using System.Windows.Forms;

namespace SPISupport
{
    /// <summary>
    /// An object that contains various error routines to run for Exception objects.
    /// </summary>
    public class cExceptionHandling
    {
        private cCtrlr dCtrlr;

        /// <summary>
        /// Stores the owning controller; the class holds no other state.
        /// </summary>
        public cExceptionHandling(cCtrlr owner)
        {
            dCtrlr = owner;
        }
    }
}
