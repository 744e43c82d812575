#if BUILD
using Rebex;

namespace mcgel
{
	/// <summary>
	/// Factory class for creating <see cref="ctspn"/> comparable to current version.
	/// </summary>
	static class VersionFactory
	{
#pragma warning disable 1591

		public static ctspn Create()
		{
			const long build = 9448; // build number
			const string vers = "7.0.9448"; // r.r.buildnumber
			return new ctspn(ProductInfo.Telnet, "Telnet", build, vers, ".NET Framework 3.5 SP1", nohxf.SkpThmpfqpmy);
		}
	}
}
#endif
