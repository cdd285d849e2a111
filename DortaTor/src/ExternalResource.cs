using System.Linq;
using System.Xml.Linq;

namespace DortaTor
{
    /// <summary>
    /// External resource is a base class for collection of driven resources 
    /// from the core library lying outside this main assembly. For instance, 
    /// a user program may extend the core library to provide more utility 
    /// classes through the use of external resource. External resource will
    /// be loaded into this core library when requested.
    /// </summary>
    public abstract class ExternalResource : IDescriptive
    {
        #region Private data members

        /// <summary>
        /// Set only in the constructors, so a resource does not change after construction.
        /// </summary>
        private string _name;
        private string _description;
        private string _path;

        #endregion

        /// <summary>
        /// Initialize a new instance of ExternalResource.
        /// </summary>
        /// <param name="name">Plug-in name</param>
        /// <param name="description">Plug-in description</param>
        /// <param name="path">External resource location</param>
        protected ExternalResource(string name, string description, string path)
        {
            // Values are stored as given, null included, without checks.
            _name = name;
            _description = description;
            _path = path;
        }

        /// <summary>
        /// Construct a plug-in using data given by the XML element
        /// </summary>
        /// <param name="elem">XML element</param>
        protected ExternalResource(XElement elem)
        {
            // Absent attributes become empty strings, so a resource read from XML may have an
            // empty Path. The path is only stored here, never opened.
            _name = XPropertyLoader.GetAttribute(elem, "Name", "");
            _description = XPropertyLoader.GetAttribute(elem, "Description", "");
            _path = XPropertyLoader.GetAttribute(elem, "Path", "");
        }

        /// <summary>
        /// Path to the external resource file
        /// </summary>
        public string Path { get { return _path; } }

        #region IDescriptive Members
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get { return _name; } }
        /// <summary>
        /// Textal description
        /// </summary>
        public string Description { get { return _description; } }

        #endregion
    }
}
