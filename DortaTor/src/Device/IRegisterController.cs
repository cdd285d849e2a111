/*
 * Declares a controller that binds to a device and protocol, then reads or writes addressed bit
 * vectors.
 */
using DortaTor.Protocols;

namespace DortaTor.Device
{
	public interface IRegisterController
	{
		void Initialize(IControllableDevice device);
		void Select(IControllableDevice device, DortaTor.Protocols.IProtocol protocol);
		void Write(int address, BitVector data);
		BitVector Read(int address, int wordLength);
	}
}
