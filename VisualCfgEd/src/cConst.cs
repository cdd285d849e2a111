namespace VisualCfgEd
{
    /// <summary>
    /// Input modes of the control mouse handlers; the values are those of UIModes.ctrlrmode and
    /// UIModes.seldragmode.
    /// </summary>
    public static class cConst
    {
        public const int INPUT_MODE_SELECT = 1;
        public const int INPUT_MODE_DRAG = 2;
    }
}
