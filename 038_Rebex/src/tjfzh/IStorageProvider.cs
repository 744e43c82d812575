/*
 * Exposes an IStorage through its single Storage property.
 */
namespace tjfzh
{
	internal interface IStorageProvider
	{
		IStorage Storage { get; }
	}
}
