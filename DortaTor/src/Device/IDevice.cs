using System.Collections.Generic;

using DortaTor.Protocols;

namespace DortaTor.Device
{
	/// <summary>
	/// Provides an interface for an agnostic device
	/// </summary>
	public interface IDevice : IDescriptive, IWebPageProvider
	{
		/// <summary>
		/// Gets the device pin functions.
		/// </summary>
		List<PinFunction> PinFunctions { get; }
	}
}
