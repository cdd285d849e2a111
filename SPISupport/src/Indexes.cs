namespace SPISupport
{
    /// <summary>
    /// Where an item sits in the channel trees; -1 means not found.
    /// </summary>
    public struct Indexes
    {
        public int channel;
        public int page;
        public int panel;
        public int group;
        public int ctrl;
    }
}
