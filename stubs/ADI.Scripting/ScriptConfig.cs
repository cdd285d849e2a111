// Replacement for the scripting library, which can't be had: the objects a script manager serves.
using System.Collections.Generic;

namespace ADI.Scripting
{
    public class ScriptConfig
    {
        private List<IScriptable> dObjects = new List<IScriptable>();

        public void AddObject(IScriptable obj)
        {
            dObjects.Add(obj);
        }

        /// <summary>
        /// The object registered under that name, null when there is none.
        /// </summary>
        public IScriptable FindObject(string name)
        {
            return dObjects.Find(o => o.Name == name);
        }
    }
}
