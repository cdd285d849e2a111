/*
 * Holds a control's display modifiers as two lists, method names and their values, which AmendCtrl
 * fills from a CtrlMods key line and its value line.
 */
using System;
using System.Collections.Generic;

namespace SPISupport
{
    /// <summary>
    /// Display modifiers of a control's text: method names and their values.
    /// </summary>
    public class cCtrlMods : ICloneable
    {
        private List<string> dMethods = new List<string>();
        private List<string> dValues = new List<string>();

        public List<string> Methods
        {
            get { return dMethods; }
            // The list passed in is kept as it is, not copied, so the caller still shares it.
            set { dMethods = value; }
        }

        public List<string> Values
        {
            get { return dValues; }
            set { dValues = value; }
        }

        public void Clear()
        {
            dMethods.Clear();
            dValues.Clear();
        }

        public object Clone()
        {
            // The copy gets new lists holding the same strings, so adding to or clearing either
            // object's lists leaves the other's alone.
            cCtrlMods mods = new cCtrlMods();
            mods.Methods.AddRange(dMethods);
            mods.Values.AddRange(dValues);
            return mods;
        }

    }
}
