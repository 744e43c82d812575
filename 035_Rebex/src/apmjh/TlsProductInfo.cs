using Rebex;

namespace apmjh
{
	internal static class TlsProductInfo
	{
		// Token: 0x0600005F RID: 95 RVA: 0x000064ED File Offset: 0x000046ED
		public static fmgbe Create()
		{
			// Describes this component as Tls, build 9391, version string "7.0.9391".
			return new fmgbe(lnnri.og, "Tls", 9391, "7.0.9391", ".NET Framework 4.0-4.8", cgslj.l);
		}
	}
}
