/*
 * Holds the revision strings of the start-up file, the device cfg and the device cal, with
 * separate partial revisions for the cfg and the cal. All five are plain strings with no parsing
 * or comparison here.
 */
using System;

namespace SPISupport
{
    /// <summary>
    /// The revisions of the start-up file, the device cfg and the device cal.
    /// </summary>
    public class cRevisions
    {
        private string dSPICfgRev = "";
        private string dDevCfgRev = "";
        /// <summary>
        /// The only field with a non-empty default, so a cal revision is present even before any
        /// file sets one; every other revision starts empty.
        /// </summary>
        private string dDevCalRev = "0.0.0.3";
        /// <summary>
        /// The partial revisions are kept apart from the full ones and start empty.
        /// </summary>
        private string dDevCfgPartialRev = "";
        private string dDevCalPartialRev = "";

        public string SPICfgRev
        {
            get { return dSPICfgRev; }
            set { dSPICfgRev = value; }
        }

        public string DevCfgRev
        {
            get { return dDevCfgRev; }
            set { dDevCfgRev = value; }
        }

        public string DevCalRev
        {
            get { return dDevCalRev; }
            set { dDevCalRev = value; }
        }

        public string DevCfgPartialRev
        {
            get { return dDevCfgPartialRev; }
            set { dDevCfgPartialRev = value; }
        }

        public string DevCalPartialRev
        {
            get { return dDevCalPartialRev; }
            set { dDevCalPartialRev = value; }
        }

    }
}
