/*
 * Holds where the chip ID and parent revision fields sit, as LSB and MSB bit positions, with a
 * list of known key and description entries for each field; Clear returns the positions to zero
 * and empties both lists.
 */
using System;
using System.Collections.Generic;

namespace SPISupport
{
    /// <summary>
    /// Where the chip ID and parent revision bits sit, and their known values.
    /// </summary>
    public class cChipGrade
    {
        private int dCIDLSB;
        private int dCIDMSB;
        private int dPRLSB;
        private int dPRMSB;
        /// <summary>
        /// Both lists start empty rather than null, so callers and Clear can use them without a
        /// null check.
        /// </summary>
        private List<cChipGradeSub> dCIDList = new List<cChipGradeSub>();
        private List<cChipGradeSub> dPRList = new List<cChipGradeSub>();

        public int CIDLSB
        {
            get { return dCIDLSB; }
            set { dCIDLSB = value; }
        }

        public int CIDMSB
        {
            get { return dCIDMSB; }
            set { dCIDMSB = value; }
        }

        public int PRLSB
        {
            get { return dPRLSB; }
            set { dPRLSB = value; }
        }

        public int PRMSB
        {
            get { return dPRMSB; }
            set { dPRMSB = value; }
        }

        public List<cChipGradeSub> CIDList
        {
            get { return dCIDList; }
            set { dCIDList = value; }
        }

        public List<cChipGradeSub> PRList
        {
            get { return dPRList; }
            set { dPRList = value; }
        }

        public void Clear()
        {
            dCIDLSB = 0;
            dCIDMSB = 0;
            dPRLSB = 0;
            dPRMSB = 0;
            // The lists are emptied in place, so a list assigned through CIDList or PRList is also
            // emptied for any other code that holds it.
            dCIDList.Clear();
            dPRList.Clear();
        }

    }
}
