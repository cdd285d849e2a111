/*
 * Settings editor exposed as a Windows Forms control that raises an event when edited.
 */
using System;

namespace DortaTor
{
    public interface ISettingsControl
    {
        System.Windows.Forms.Control AsControl();
        event EventHandler NotifySettingsChanged;
    }
}
