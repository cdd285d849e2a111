/*
 * Declares the enumerations the editor shares for keys, mouse hit locations and drag modes, page
 * lookup, automatic placement, searching and image kinds. KeyCodes holds Windows virtual-key
 * numbers, so its members compare directly with key codes cast to int.
 */
using System.Windows.Forms;

namespace VisualCfgEd
{
    /// <summary>
    /// Enumerations.
    /// </summary>
    public enum KeyCodes       { KEYCODE_SHIFT = 16, KEYCODE_CONTROL = 17, KEYCODE_ALT = 18, KEYCODE_ESC = 27, KEYCODE_DEL = 46 };
    public enum MouseLoc       { PAGE, PANEL, GROUP, CONTROL, GRPCTRL };
    public enum MouseMode      { NONE, SELECT, DRAG, MOVE, RESIZEX, RESIZEY };
    public enum FindPageMode   { PAGE_NAME, PAGE_TEXT };
    public enum AutoPlaceMode  { AUTOPLACE_NONE, AUTOPLACE_RIGHT, AUTOPLACE_DOWN };
    /// <summary>
    /// NONE is zero, so an unset SearchMode field means no active search.
    /// </summary>
    public enum SearchMode     { NONE, CTRL_NAME, CTRL_NAME_SUBSTRING, CTRL_TYPE, CTRL_REG_ADDR, CTRL_NOT_COMPLETED, PAGE_NAME, PANEL_NAME, GROUP_NAME };
    public enum ImageType      { PAGE, PANEL, GROUPBOX, DESCLABEL, LABEL, BUTTON, CHECKBOX, RADIOBUTTON, COMBOBOX, LISTBOX, TEXTBOX, SLIDER, SPINNER };
}
