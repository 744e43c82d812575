/*
 * Builds a wacpr instance describing the Time component with fixed version and framework values.
 */
using System.Security.Cryptography;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace Rebex.Time
{
	static class ProductInfo
	{
		public static wacpr Create()
		{
			// The build number 9709 repeats the last part of the version string "8.0.9709".
			return new wacpr(mzgvg.Cf, "Time", 9709, "8.0.9709", ".NET Compact Framework 3.5", frkvd.eJ);
		}
	}
}
