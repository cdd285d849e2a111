/*
 * Pin directions are flags, so Input | Output (3) marks a pin as both.
 */
using System;

namespace DortaTor.Device
{
	#region Pin Classifications
	[FlagsAttribute]
	public enum PinDirection
	{
		Input = 0x1,
		Output = 0x2,
	};
	#endregion
}
