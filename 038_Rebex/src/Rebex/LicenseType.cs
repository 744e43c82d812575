/*
 * Distinguishes a full license from a trial one.
 */
namespace Rebex
{
	internal enum LicenseType
	{
		Full = 0,
		Trial = 1,
	}
}
