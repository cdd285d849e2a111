namespace VisualCfgEd
{
    /// <summary>
    /// Input modes of the page, panel and group mouse handlers. They are int constants, not an
    /// enum, because dInputMode is an int that the handlers also set and test with plain numbers
    /// (case 1:, dInputMode = 1). Mode 0 means idle.
    /// </summary>
    public static class UIModes
    {
        public const int ctrlrmode = 1;
        public const int seldragmode = 2;
        public const int selpanelhsizemode = 4;
        public const int selpanelvsizemode = 5;
    }
}
