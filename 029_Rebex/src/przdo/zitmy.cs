/*
 * Maps Rebex.Net.TlsConnectionEnd to nbvjl: None becomes akpmb, Server becomes mhzau and Client
 * becomes mwctj. Any other value throws ArgumentOutOfRangeException carrying the value's text.
 */
namespace przdo
{
	internal static class zitmy
	{
		public static nbvjl pwlxr(this Rebex.Net.TlsConnectionEnd p0)
		{
			switch (p0)
			{
			case Rebex.Net.TlsConnectionEnd.None:
				return nbvjl.akpmb;
			case Rebex.Net.TlsConnectionEnd.Server:
				return nbvjl.mhzau;
			case Rebex.Net.TlsConnectionEnd.Client:
				return nbvjl.mwctj;
			default:
				throw new System.ArgumentOutOfRangeException(gp.he(90008), p0.ToString());
			}
		}
	}
}
