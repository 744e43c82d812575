/*
 * Two-member enumeration; the first member is the zero default.
 */
namespace sjqkt;

internal enum ikmqg
{
	coiul,
	rzefj
}
