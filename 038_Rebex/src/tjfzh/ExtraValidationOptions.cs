/*
 * Adds two extra ValidationOptions bits, 0x10000 and 0x20000, by casting, so they combine with OR.
 */
using Rebex.Security.Certificates;

namespace tjfzh
{
	static class ExtraValidationOptions
	{
		public const ValidationOptions IgnoreNameConstraints = (ValidationOptions)0x10000;

		public const ValidationOptions IgnoreConstraints = (ValidationOptions)0x20000;
	}
}
