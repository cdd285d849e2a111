using System.Xml.Linq;

namespace DortaTor
{
    /// <summary>
    /// Allows an external resource to be hosted by a server
    /// </summary>
    public class WebResource : ExternalResource
    {
        /// <summary>
        /// This adds nothing to ExternalResource beyond the type. It lets web pages be told apart
        /// from other external resources.
        /// </summary>
        public WebResource(string name, string desc, string path)
            : base(name, desc, path)
        {}

        public WebResource(XElement elem)
            : base(elem)
        {}
    }
}
