/*
 * Describes a link that sets a property of a named destination control from a property of this
 * control, optionally inverted. It only stores the three names and the flag; nothing here looks up
 * the controls or applies the value.
 */
using System;

namespace SPISupport
{
    /// <summary>
    /// Sets a property of another control from a property of this one.
    /// </summary>
    public class cPropModifier
    {
        /// <summary>
        /// The names start as empty strings rather than null, so an unset name reads as "".
        /// </summary>
        private string dDestCtrlName = "";
        private string dDestCtrlPropertyName = "";
        private string dSourceCtrlActuatingProperty = "";
        /// <summary>
        /// Defaults to false, so the value passes through uninverted unless set.
        /// </summary>
        private bool dInvert;

        public string DestCtrlName
        {
            get { return dDestCtrlName; }
            set { dDestCtrlName = value; }
        }

        public string DestCtrlPropertyName
        {
            get { return dDestCtrlPropertyName; }
            set { dDestCtrlPropertyName = value; }
        }

        public string SourceCtrlActuatingProperty
        {
            get { return dSourceCtrlActuatingProperty; }
            set { dSourceCtrlActuatingProperty = value; }
        }

        public bool Invert
        {
            get { return dInvert; }
            set { dInvert = value; }
        }

    }
}
