/*
 * Reads a plug-in mapping element that names a family and a hardware id and may hold a PinMapper,
 * which it uses to map a device's pin functions onto hardware that acts as a port controller, or
 * to unmap them.
 */
using System.Xml.Linq;
using DortaTor.Device;

namespace DortaTor.Hardware
{
	public sealed class PlugInMapper
	{
		private string _familyId;
		private string _hardwareId;

		private PinMapper _pinMapper;

		public PlugInMapper(XElement elem)
		{
			var fullId = XPropertyLoader.GetAttribute(elem, "Id", ".");
			// The Id is read as "family.hardware", so "A.B" gives family A and hardware B;
			// anything after a second dot is dropped.
			var ids = fullId.Split('.');

			_familyId = ids[0];
			_hardwareId = ids[1];

			if (elem.Element("PinMapper") is XElement el)
			{
				_pinMapper = new PinMapper(el);
			}
			else
			{
				_pinMapper = null;
			}
		}

		public string FamilyId
			=> _familyId;

		public string HardwareId
			=> _hardwareId;

		public void Map(IDevice device, IPlugInHardware hardware)
		{
			var piController = hardware as IPortController;

			// Mapping does nothing when no PinMapper element was given or the hardware is not an
			// IPortController.
			if (_pinMapper != null && piController != null)
			{
				_pinMapper.Map(device.PinFunctions, piController);
			}
		}

		public void UnMap(IDevice device)
		{
			if (_pinMapper != null)
			{
				_pinMapper.UnMap(device.PinFunctions);
			}
		}
	}
}
