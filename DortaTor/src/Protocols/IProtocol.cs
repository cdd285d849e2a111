namespace DortaTor.Protocols
{
    /// <summary>
    /// A serial communication protocol, described by its name and description.
    /// </summary>
    public interface IProtocol : IDescriptive
    {
    }
}
