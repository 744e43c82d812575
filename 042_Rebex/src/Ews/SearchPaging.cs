/*
 * Internal enum with None at 0, Indexed at 1 and Fractional at 2.
 */
namespace Ews
{
	internal enum SearchPaging
	{
		None,
		Indexed,
		Fractional
	}
}
