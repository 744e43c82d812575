/*
 * Extends jzpar with a flag that tells whether the item is available.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace fenronix
{
	internal interface IAvailabilityInfo : jzpar
	{
		bool IsAvailable { get; }
	}
}
