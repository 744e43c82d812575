// Written from its callers (vvfjp, ltose): DSA domain parameters (p, q, g) read from their DER encoding.
namespace przdo
{
	internal static class fmsom
	{
		internal static System.Security.Cryptography.DSAParameters mmygx(byte[] encoded)
		{
			DsaDomainParameters parameters = new DsaDomainParameters();
			fcgca.bktbh(parameters, encoded);
			return parameters.ToParameters();
		}
	}
}
