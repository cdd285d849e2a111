namespace SPISupport
{
    /// <summary>
    /// A property modifier of a control. No member of it is used.
    /// </summary>
    public class cCtrlPropModifier
    {
    }
}
