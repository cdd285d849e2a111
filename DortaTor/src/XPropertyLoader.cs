/*
 * Reads typed attribute values from XML elements, falling back to a default when the attribute is
 * absent, and builds objects named by XML elements. An element's local name is the type name, and
 * its Assembly and Namespace attributes locate the type through TypeFinder. The constructor
 * arguments are passed to Activator, and list creation gives each child element to its own
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DortaTor.Device;

namespace DortaTor
{
	public static class XPropertyLoader
	{
		#region XElement Property Loaders

		public static string GetAttribute(XElement elem, XName name, string defaultValue)
		{
			var attr = elem.Attribute(name);
			return attr != null ? (string)attr : defaultValue;
		}

		public static bool GetAttribute(XElement elem, XName name, bool defaultValue)
		{
			var attr = elem.Attribute(name);
			return attr != null ? (bool)attr : defaultValue;
		}

		public static short GetAttribute(XElement elem, XName name, short defaultValue)
		{
			var attr = elem.Attribute(name);
			// The text is parsed as an int and then cast down to short.
			return attr != null ? (short)(int)attr : defaultValue;
		}

		public static int GetAttribute(XElement elem, XName name, int defaultValue)
		{
			var attr = elem.Attribute(name);
			return attr != null ? (int)attr : defaultValue;
		}

		public static long GetAttribute(XElement elem, XName name, long defaultValue)
		{
			var attr = elem.Attribute(name);
			return attr != null ? (long)attr : defaultValue;
		}

		#endregion

		#region Instance Creation

		public static List<T> CreateInstanceList<T>(XElement elem)
		{
			// Each child element becomes one instance and is passed as the only constructor
			// argument, so every listed type needs a constructor that takes an XElement.
			return new List<T>(elem.Elements().Select(objElem => CreateInstance<T>(objElem, new object[] { objElem })));
		}

		public static T CreateInstance<T>(XElement elem, params object[] args)
		{
			var objName = elem.Name.LocalName;

			// Assembly and Namespace have no defaults, and a missing one stops loading before any
			// type lookup.
			var objAssembly = (string)elem.Attribute("Assembly");
			if (objAssembly == null)
			{
				throw new ArgumentNullException(String.Format("Error loading type {0}. \"Assembly\" attribute not defined.", objName));
			}

			var objNamespace = (string)elem.Attribute("Namespace");
			if (objNamespace == null)
			{
				throw new ArgumentNullException(String.Format("Error loading type {0}. \"Namespace\" attribute not defined.", objName));
			}

			// load the type
			var objType = TypeFinder.GetType(objAssembly, objNamespace, objName);

			// A type that cannot be found is reported with its namespace, name and assembly, so
			// the XML can be checked.
			if (objType != null)
			{
				// create an instance
				return (T)Activator.CreateInstance(objType, args);
			}

			throw new InvalidOperationException(String.Format(
				"Error loading type {1}.{0} of assembly {2}. Check element name, and \"Assembly\" and \"Namespace\" attributes.",
				objName, objNamespace, objAssembly));
		}

		#endregion
	}
}
