namespace SPISupport
{
    /// <summary>
    /// The kinds of IO interface a device cfg names.
    /// </summary>
    public enum eTypes
    {
        USB,
        Ethernet,
        Parallel
    }
}
