using System.Xml.Linq;

namespace DortaTor.Protocols
{
/// <summary>
/// Implements base functionality and properties that subclasses
/// of <see cref="IProtocol"/> must implement.  Specifically, this
/// class provides implementation of the <see cref="ProtocolBase.Name"/>
/// and <see cref="ProtocolBase.Description"/> properties of the
/// <see cref="IProtocol"/> interface in a reusable way.  Read-only
/// access to the class properties, via the <see cref="ProtocolBase.Name"/>
/// and <see cref="ProtocolBase.Description"/> properties is provided.
/// </summary>
public abstract class ProtocolBase: IProtocol
{
    /// <summary>
    /// Protected setters let subclasses replace these after construction. Other callers can only
    /// read them.
    /// </summary>
    private string _name;
    private string _description;

    /// <summary>
    /// Initializes the <see cref="ProtocolBase.Name"/> and
    /// <see cref="ProtocolBase.Description"/> properties.
    /// </summary>
    /// <param name="name">The name of the protocol.</param>
    /// <param name="description">A verbose description of the protocol</param>
    protected ProtocolBase(string name, string description)
    {
        // Stored as given, without null checks.
        _name = name;
        _description = description;
    }
        
    
    /// <summary>
    /// Initializes the <see cref="ProtocolBase.Name"/> and
    /// <see cref="ProtocolBase.Description"/> properties.
    /// </summary>
    /// <param name="elem">
    /// An <c>XML</c> element containing the protocol description.
    /// </param>
    protected ProtocolBase(XElement elem)
    {
        // Missing attributes become empty strings rather than null.
        _name = XPropertyLoader.GetAttribute(elem, "Name", "");
        _description = XPropertyLoader.GetAttribute(elem, "Description", "");
    }

    /// <summary>
    /// Gets the short name of the serial communication protocol.
    /// </summary>
    /// <value>The name of the protocol.</value>
    public string Name
    {
        get { return _name; }

        protected set { _name = value; }
    }

    /// <summary>
    /// Gets a longer description of the serial communication protocol.
    /// </summary>
    /// <value>The protocol description.</value>
    public string Description
    {
        get { return _description; }

        protected set { _description = value; }
    }
}
}
