/*
 * An exception that carries a message and an optional title, each set once when it is built and
 * then only read.
 */
using System;
using System.Windows.Forms;

namespace SPISupport
{
    /// <summary>
    /// Exception exit class
    /// </summary>
    public class RuntimeException : Exception
    {
        private string m_what;
        private string m_title;


        /// <summary>
        /// If no title is given it is an empty string, so title is null only when null is passed
        /// in.
        /// </summary>
        public RuntimeException(string what, string title = "")
        {
            m_what = what;
            m_title = title;
        }


        public string what
        {
            get
            {
                return m_what;
            }
        }


        public string title
        {
            get
            {
                return m_title;
            }
        }

    }
}
