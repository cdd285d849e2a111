/*
 * A generic describable hardware family holding a list of items of type T, with a refresh
 * operation.
 */
using System.Collections.Generic;

namespace DortaTor.Hardware
{
	public interface IHardwareFamily<T> : IDescriptive, IWebPageProvider, IDynamicIdObject
    {
        List<T> Items { get; }
        void Refresh();
    }
}
