// Written from its callers (ltfaq, nlgdm, rdrqi): a plain stand-in for the probe of Windows' CNG (bcrypt) keys, which this platform has not.
namespace przdo
{
	/// <summary>
	/// What CNG offers: nothing here, so every caller takes its other providers.
	/// </summary>
	internal static class emyjp
	{
		/// <summary>
		/// A CNG Diffie-Hellman key of the size given; null where CNG has none.
		/// </summary>
		internal static tgrbq rkggl(int keySize)
		{
			return null;
		}

		/// <summary>
		/// Tells whether CNG takes an RSA key of that size.
		/// </summary>
		internal static bool grhzo(int keySize)
		{
			return false;
		}

		/// <summary>
		/// Tells whether CNG's key agreement is there.
		/// </summary>
		internal static bool tksfy()
		{
			return false;
		}

		/// <summary>
		/// Tells whether CNG's named curves are there.
		/// </summary>
		internal static bool jamec()
		{
			return false;
		}

		/// <summary>
		/// Tells whether CNG's further curves (beyond the NIST ones) are there.
		/// </summary>
		internal static bool xfjey()
		{
			return false;
		}
	}
}
