namespace SPISupport
{
    /// <summary>
    /// The buttons of the error window: the buttons code that ShowErrorWin passes to ErrorDlog.
    /// </summary>
    public enum ErrorActn
    {
        Nothing = 1
    }
}
