/*
 * Defines the fill mode type for terminal cells; only a zero-valued Default member exists.
 */
namespace ewzmf
{
	internal enum CellFill : int
	{
		Default = 0,
	}
}
