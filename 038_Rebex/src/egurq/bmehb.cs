/*
 * Three-member internal enum numbered 0 to 2, with jsyil as the default value.
 */
namespace egurq;

internal enum bmehb
{
	jsyil,
	pioqz,
	povdt
}
