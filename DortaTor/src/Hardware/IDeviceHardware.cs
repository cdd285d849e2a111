using System.Collections.Generic;
using System.Windows.Forms;

using DortaTor.Device;

namespace DortaTor.Hardware
{
	/// <summary>
	/// A hardware board described by the list of devices it carries.
	/// </summary>
	public interface IDeviceHardware : IDescriptive, IWebPageProvider
	{
		/// <summary>
		/// Gets the device hardware list
		/// </summary>
		List<IDevice> Devices { get; }
	}
}
