/*
 * Base for a family of hardware items read from XML. It loads Name, Description, Id and a WebPage
 * element, and it starts with an empty Items list that subclasses fill in Refresh.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DortaTor.Hardware
{
  public abstract class HardwareFamilyBase<T> : IHardwareFamily<T>, IDescriptive, IWebPageProvider, IDynamicIdObject
  {
    private string _name;
    private string _description;
    private string _id;
    private WebResource _webPage;
    private List<T> _items;


    public abstract void Refresh();

    protected HardwareFamilyBase(XElement elem)
    {
      // If there is no Name attribute, the runtime type name of the subclass is used.
      _name = XPropertyLoader.GetAttribute(elem, "Name", GetType().Name);
      _description = XPropertyLoader.GetAttribute(elem, "Description", "");
      _id = XPropertyLoader.GetAttribute(elem, "Id", "");
      // An empty or missing Id is rejected, and the family name appears in the message.
      if (_id == "")
        throw new ArgumentException(string.Format("Hardware family \"{0}\" must have a unique \"Id\" attribute.",_name));

      var webPage = elem.Element("WebPage");
      // The WebResource is built even when there is no WebPage child, in which case it gets null.
      _webPage = new WebResource(webPage);

      _items = new List<T>();
    }

    public string Name
    {
      get { return _name; }
    }

    public string Description
    {
      get { return _description; }
    }

    public WebResource WebPage
    {
      get { return _webPage; }
    }

    public List<T> Items
    {
      get { return _items; }
    }

    public string Id
    {
      get { return _id; }
    }
  }
}
