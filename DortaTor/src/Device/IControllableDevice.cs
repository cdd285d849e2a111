using System;
using System.Collections.Generic;

using DortaTor.Protocols;

namespace DortaTor.Device
{
	/// <summary>
	/// A device that can be driven over one or more protocols, beyond merely being described.
	/// </summary>
	public interface IControllableDevice : IDevice, IDescriptive, IWebPageProvider
	{
		/// <summary>
		/// Gets or sets the device identifier object.
		/// </summary>
		Object Identifier { get; set; }

		List<IProtocol> ControlProtocols { get; }
	}
}
