// Written from its callers (nlgdm.iexhc, aaeco): the CryptoAPI provider helpers.
using System.Text;

namespace przdo
{
	internal static class njooq
	{
		private const int ProvRsaAes = 24;

		private const int ProviderNameParameter = 4;

		/// <summary>
		/// Whether the CryptoAPI providers can be used at all (oadlc.zsaro: never here).
		/// </summary>
		internal static bool qwmed()
		{
			return oadlc.zsaro;
		}

		/// <summary>
		/// Maps an older RSA provider type to the RSA/AES provider type, which can also hash with SHA-2.
		/// Only the default provider (no name) is mapped: a named provider is kept as it is.
		/// </summary>
		internal static void amitq(ref string providerName, ref int providerType)
		{
			if (providerName == null)
			{
				providerType = ProvRsaAes;
			}
		}

		/// <summary>
		/// The name of the provider that a context was acquired from (for error messages).
		/// </summary>
		internal static string fscor(nint provider)
		{
			int length = 0;
			if (oadlc.CryptGetProvParam(provider, ProviderNameParameter, null, ref length, 0) == 0)
			{
				return null;
			}
			byte[] name = new byte[length];
			if (oadlc.CryptGetProvParam(provider, ProviderNameParameter, name, ref length, 0) == 0)
			{
				return null;
			}
			return Encoding.ASCII.GetString(name, 0, length).TrimEnd('\0');
		}
	}
}
