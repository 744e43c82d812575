/*
 * A byte enum with three values, 0 to 2; ajxhe is the default.
 */
namespace rumfr
{
	internal enum wpgbn : byte
	{
		ajxhe = 0, lnuxv = 1, dxlah = 2
	}
}
