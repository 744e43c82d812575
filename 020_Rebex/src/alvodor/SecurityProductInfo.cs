using Rebex;

namespace alvodor
{
	internal static class SecurityProductInfo
	{
		/// <summary>
		/// Returns a uejjp built from fixed Security product values, including build number 9820.
		/// </summary>
		public static uejjp GetProductInfo()
		{
			return new uejjp(eqpup.Security, "Security", 9820, "8.0.9820",
				".NET Compact Framework 3.5", mmyak.Release);
		}
	}
}
