namespace DortaTor
{
    /// <summary>
    /// Defines a standard set of properties for an object using strings to describe common properties.
    /// </summary>
    public interface IDescriptive
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        string Name
        {
            get;
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        string Description
        {
            get;
        }
    }
}
