/*
 * Eight pipe layer pieces, from None at 0 to FanA at 7.
 */
namespace ZX
{
	public enum ZXMapLayerPipes
	{
		None,
		Pipe,
		TopValve,
		DownToFloor,
		LongPipeA,
		HubTerminator,
		ExtractorPillar,
		FanA
	}
}
