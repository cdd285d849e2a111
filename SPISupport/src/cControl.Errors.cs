/*
 * Maps each error number to a severity, a caption and a message, and shows them in an error
 * dialog. ShowErrorWin first moves itself onto the main window's thread when it is called from
 * another thread. It then looks up the entry, falling back to a generic error, and builds the
 * three strings the dialog takes.
 */
using System;
using System.Collections.Generic;

namespace SPISupport
{
    public partial class cControl
    {
        /// <summary>
        /// Severity (1 note, 2 warning, 3 error), caption and message of each error number.
        /// </summary>
        private static readonly Dictionary<int, string[]> dErrorTable = new Dictionary<int, string[]>
        {
            { (int)ErrorCode.CfgCheckFailed, new[] { "3", "Device cfg error", "The device cfg could not be read, or the SPISupport DLL that its revision asks for is not in the program folder." } },
            { (int)ErrorCode.CfgFilenameEmpty, new[] { "3", "Device cfg error", "No device cfg file name was given." } },
            { (int)ErrorCode.CfgFileNotFound, new[] { "3", "Device cfg error", "The device cfg file was not found." } },
            { (int)ErrorCode.NoBoardFound, new[] { "2", "Hardware warning", "No evaluation board was found. Check its USB connection and power; the program runs without one." } },
            { (int)ErrorCode.BothDeviceIndexesSet, new[] { "2", "Device index warning", "Registers 4 and 5 both select channels; only one device index may be set for a read." } },
            { (int)ErrorCode.TransferBitNotCleared, new[] { "2", "Transfer warning", "The transfer bit did not clear after the transfer." } },
            { (int)ErrorCode.GenericValueTooLarge, new[] { "2", "Value warning", "Values wider than 32 bits are not accepted." } },
            { (int)ErrorCode.CalFilenameEmpty, new[] { "3", "Device cal error", "No device cal file name was given." } },
            { (int)ErrorCode.CalFileNotFound, new[] { "3", "Device cal error", "The device cal file was not found." } },
            { (int)ErrorCode.MacroGroupFileNotFound, new[] { "2", "Macro group warning", "The macro group file that the device cfg names was not found." } },
        };

        /// <summary>
        /// Shows the error window for an error number; text, when given, follows the message.
        /// </summary>
        public void ShowErrorWin(int errnum, string text, int buttonscode)
        {
            // Windows Forms controls may only be used on the thread that created them. Invoke
            // reruns this method there and blocks until the dialog closes, and the return stops a
            // second display.
            if (dCtrlr.MW.InvokeRequired)
            {
                dCtrlr.MW.Invoke(new Action<int, string, int>(ShowErrorWin), errnum, text, buttonscode);
                return;
            }
            string[] entry;
            // An unlisted number still shows: errnum 17 gives severity 3, the caption "Error 17"
            // and an empty message.
            if (!dErrorTable.TryGetValue(errnum, out entry))
            {
                entry = new[] { "3", "Error " + errnum, "" };
            }
            // The caption gets the number in brackets, as in "Device cfg error (n)". Text follows
            // the message after one space only when it is non-empty, so an empty text adds
            // nothing.
            string[] args = { entry[0], entry[1] + " (" + errnum + ")", entry[2] + (text == "" ? "" : " " + text) };
            // The using block disposes the dialog once ShowDialog returns, because a modal form is
            // not disposed when it closes.
            using (ErrorDlog dlg = new ErrorDlog(dCtrlr, args, buttonscode))
            {
                dlg.ShowDialog();
            }
        }
    }
}
