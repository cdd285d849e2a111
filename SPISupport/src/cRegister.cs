/*
 * Holds one register entry: its address, value, comment and width in bits, all given to the
 * constructor and replaceable through the properties.
 */
using System;

namespace SPISupport
{
    /// <summary>
    /// One register of a channel's register image: its address, value, description and width in bits.
    /// </summary>
    public class cRegister
    {
        private ulong dRegaddr;
        /// <summary>
        /// A ulong, so up to 64 bits fit; nothing here masks it to RegLen, e.g. RegLen 8 with
        /// Regval 0x1FF keeps all nine bits.
        /// </summary>
        private ulong dRegval;
        /// <summary>
        /// Has no default, so it is null when the constructor is given null.
        /// </summary>
        private string dRegcomment;
        private int dRegLen;

        public cRegister(ulong addr, ulong value, string comment, int reglen)
        {
            dRegaddr = addr;
            dRegval = value;
            dRegcomment = comment;
            dRegLen = reglen;
        }

        public ulong Regaddr
        {
            get { return dRegaddr; }
            set { dRegaddr = value; }
        }

        public ulong Regval
        {
            get { return dRegval; }
            set { dRegval = value; }
        }

        public string Regcomment
        {
            get { return dRegcomment; }
            set { dRegcomment = value; }
        }

        public int RegLen
        {
            get { return dRegLen; }
            set { dRegLen = value; }
        }

    }
}
