/*
 * Holds one mutable static flag, true by default, read by GetUserId.
 */
namespace grcdc;

internal class fnyrg
{
	public static bool ajhwu = true;
}
