/*
 * Names two dlabl constants: zqkrb for vkqeo (0x8) and ppvze for jhmtx (0x10).
 */
namespace grcdc
{
	internal static class vhkit
	{
		public const dlabl zqkrb = dlabl.vkqeo;

		public const dlabl ppvze = dlabl.jhmtx;
	}
}
