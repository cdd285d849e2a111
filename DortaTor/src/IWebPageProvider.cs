namespace DortaTor
{
    /// <summary>
    /// Defines a standard method to get a web url for a web resource.
    /// </summary>
    public interface IWebPageProvider
    {
        /// <summary>
        /// Gets the web page.
        /// </summary>
        /// <value>
        /// The web page.
        /// </value>
        WebResource WebPage { get; }
    }
}
