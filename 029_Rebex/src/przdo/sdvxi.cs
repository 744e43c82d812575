using System;

namespace przdo
{
	/// <summary>
	/// Predefined extension methods.
	/// </summary>
	internal static class sdvxi
	{
		/// <summary>
		/// "None" value.
		/// </summary>
		public const string tjrkh = "None.";

		/// <summary>
		/// Returns a delimiter list of message from cluster.
		/// </summary>
		public static string upiwy(this krgyz<lloyo> clusterErrors)
		{
			// An empty collection is handled by the fallback text instead, so only null is
			// rejected.
			if (clusterErrors == null) throw new ArgumentNullException(gp.he(59427));
			return clusterErrors.bvxtb(v => v.ffrdx(), () => gp.he(59444));
		}
	}
}
