/*
 * Builds a set of hardware families from a "Families" XML element and merges their items into one
 * list. Refresh asks each family to refresh in list order, then appends that family's Items. The
 * comparison overload also sorts each family's list and the merged list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DortaTor.Hardware
{
  public class HardwareManager<T>
  {
    private List<IHardwareFamily<T>> _families;
    private List<T> _items;

    public HardwareManager(XElement elem)
    {
      _Load(elem);
      _items = new List<T>();
    }

    /// <summary>
    /// The document's root must be named HardwareManager, or an ArgumentException is thrown.
    /// </summary>
    public HardwareManager(string uri)
    {
      XDocument doc = XDocument.Load(uri);
      XElement elem = doc.Element("HardwareManager");
      if (elem != null)
      {
        _Load(elem);
        _items = new List<T>();
      }
      else
        throw new ArgumentException("XML document must provide a \"HardwareManager\" element."); 
    }



    public List<T> Items
    {
      get { return _items; }
    }

    public List<IHardwareFamily<T>> Families
    {
      get { return _families; }
    }

    public void Refresh()
    {
      // Clearing first keeps items from being added twice when Refresh is called again.
      _items.Clear();
      foreach (var hardwareFamily in _families)
      {
        hardwareFamily.Refresh();
        _items.AddRange(hardwareFamily.Items);
      }
    }

    public void Refresh(Comparison<T> comparison)
    {
      _items.Clear();
      foreach (var hardwareFamily in _families)
      {
        hardwareFamily.Refresh();
        // This sorts the family's own Items list in place, so the family sees the new order as
        // well.
        hardwareFamily.Items.Sort(comparison);
        _items.AddRange(hardwareFamily.Items);
      }
      // The concatenation is sorted again so that items from different families end up in one
      // ordering.
      _items.Sort(comparison);
    }

    private void _Load(XElement elem)
    {
      List<string> formatErrors = new List<string>();
      _families = new List<IHardwareFamily<T>>();
      var families = elem.Element("Families");
      // With no Families element there are no families, and Refresh gives an empty list.
      if (families != null)
      {
        foreach (XElement child in families.Elements())
          try
          {
            // Each child element is created as a family, with the element itself passed to the
            // constructor. A child that throws is skipped, its message is collected, and the
            // remaining children still load.
            IHardwareFamily<T> family = XPropertyLoader.CreateInstance<IHardwareFamily<T>>(child, new object[] {child});
            _families.Add(family);
          }
          catch (Exception ex)
          {
            formatErrors.Add(ex.Message);
          }
      }

    }
  }
}
