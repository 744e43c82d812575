/*
 * Keys numbered 1 to 7 that ifprc.oxnsx passes to the server's string lookup.
 */
namespace lagni
{
	internal enum axcci
	{
		uxcdf = 1,
		unlwz,
		omnuq,
		fxuoz,
		hatvd,
		dzgqf,
		yoytd
	}
}
