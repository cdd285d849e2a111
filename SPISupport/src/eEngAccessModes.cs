namespace SPISupport
{
    /// <summary>
    /// How the engineering access register is used.
    /// </summary>
    public enum eEngAccessModes
    {
        Standard,
        SecurityLevel1
    }
}
