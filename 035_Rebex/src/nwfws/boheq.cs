namespace nwfws
{
	using Rebex;
	using System;

	/// <summary>
	/// Version information of this assembly.
	/// </summary>
	internal static class boheq
	{
		public static aweur wvepu()
		{
			// Returns a new instance on every call, so callers do not share one version object.
			return new aweur(aeice.tls, "Tls", 9649, "7.0.9649", ".NET Framework 4.6-4.8", qokck.release);
		}
	}
}
