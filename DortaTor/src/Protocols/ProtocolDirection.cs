/*
 * Protocol directions are flags: Undefined is zero, and Read | Write (3) means both directions.
 */
using System;

namespace DortaTor.Protocols
{
	#region Protocol Direction Flags
	[FlagsAttribute]
	public enum ProtocolDirection
	{
		Undefined = 0,
		Read = 0x1,
		Write = 0x2,
	};
	#endregion
}
