/*
 * Two-valued internal enum in which IdOnly is 0 and is the default.
 */
namespace Ews
{
	internal enum PropertySubset
	{
		IdOnly,
		AllProperties
	}
}
