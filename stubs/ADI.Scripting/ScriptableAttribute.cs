// Replacement for the scripting library, which can't be had: marks the methods that scripts may
// call.
using System;

namespace ADI.Scripting
{
    [AttributeUsage(AttributeTargets.Method)]
    public class ScriptableAttribute : Attribute
    {
        private string dDescription = "";

        public string Description
        {
            get { return dDescription; }
            set { dDescription = value; }
        }
    }
}
