namespace DortaTor
{
    /// <summary>
    /// Defines a standard way to return a unique string id for a class. Id is used for dynamic lookups.
    /// </summary>
    public interface IDynamicIdObject
    {
        /// <summary>
        /// Gets the id.
        /// </summary>
        string Id { get; }
    }
}
