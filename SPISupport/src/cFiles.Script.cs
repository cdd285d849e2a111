using System;
using System.IO;
using System.Text;

namespace SPISupport
{
    public partial class cFiles
    {
        /// <summary>
        /// Appends one line for a transfer to the script file when Cfg.EnScript is set and to the
        /// script log when Cfg.EnScriptLog is set: direction (W or R), address and data in hex,
        /// OK or FAIL, and the comment.
        /// </summary>
        public void WriteScriptToFile(bool writemode, bool success, ulong addr, byte[] data, string comment)
        {
            if (!dCtrlr.Cfg.EnScript && !dCtrlr.Cfg.EnScriptLog)
            {
                return;
            }
            StringBuilder hex = new StringBuilder();
            foreach (byte b in data ?? new byte[0])
            {
                hex.Append(b.ToString("X2"));
            }
            string line = string.Format("{0} {1:X4} {2} {3} {4}", writemode ? "W" : "R", addr, hex, success ? "OK" : "FAIL", comment);
            if (dCtrlr.Cfg.EnScript)
            {
                File.AppendAllText(dCtrlr.Cfg.ScriptFilename, line + Environment.NewLine);
            }
            if (dCtrlr.Cfg.EnScriptLog)
            {
                File.AppendAllText(dCtrlr.Cfg.ScriptLogFilename, line + Environment.NewLine);
            }
        }
    }
}
