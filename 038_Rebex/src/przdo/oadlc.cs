// Written from its callers (vvfjp, CertificateChain): whether the Windows CryptoAPI stores are used, and the chain status a result keeps.
namespace przdo
{
	internal static partial class oadlc
	{
		/// <summary>
		/// Whether certificates, stores and keys go through the Windows CryptoAPI. Its native
		/// methods stand nowhere in the sources, so the managed .NET path is always taken.
		/// </summary>
		internal static bool zsaro => false;

		/// <summary>
		/// The validation status bits as a validation result keeps them.
		/// </summary>
		internal static long dgcag(long status)
		{
			return status;
		}
	}
}
