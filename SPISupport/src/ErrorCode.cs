/*
 * Each error carries an explicit number, so reordering or adding members leaves the number that an
 * existing error shows unchanged.
 */
namespace SPISupport
{
    /// <summary>
    /// The error numbers that ShowErrorWin shows.
    /// </summary>
    public enum ErrorCode
    {
        CfgCheckFailed = 2,
        CfgFilenameEmpty = 13,
        CfgFileNotFound = 14,
        NoBoardFound = 21,
        BothDeviceIndexesSet = 22,
        TransferBitNotCleared = 23,
        GenericValueTooLarge = 25,
        CalFilenameEmpty = 26,
        CalFileNotFound = 27,
        MacroGroupFileNotFound = 28
    }
}
