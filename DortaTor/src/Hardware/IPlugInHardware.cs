/*
 * Plug-in hardware that is describable, has a dynamic id, and exposes a read-only instance string.
 */
using System;

namespace DortaTor.Hardware
{
	public interface IPlugInHardware : IDescriptive, IWebPageProvider, IDynamicIdObject
	{
		String Instance { get; }
	}
}
