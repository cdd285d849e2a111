using System.Collections.Generic;

namespace DortaTor.Device
{
	public interface IPortController
	{
		/// <summary>
		/// Gets the device ports.
		/// </summary>
		List<DevicePort> Ports { get; }

		/// <summary>
		/// Port state travels inside the DevicePort object passed in.
		/// </summary>
		void Write(DevicePort port);
		void Read(DevicePort port);
	}
}
