/*
 * SPI clock polarity as two values: Normal is 0 and Inverted is 1.
 */
namespace DortaTor.Protocols.Spi
{
	#region SPI Protocol Sub-Types
	public enum SpiClockPolarity
	{
		Normal = 0,
		Inverted = 1
	};
	#endregion
}
