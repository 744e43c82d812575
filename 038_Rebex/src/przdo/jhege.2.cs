// Written from its callers (vvfjp, ltose, ltojo): the curve of a key algorithm; apart from jhege.cs because it needs ltose.
namespace przdo
{
	internal static partial class jhege
	{
		/// <summary>
		/// The curve OID of a key algorithm: the Ed25519/X25519 OID itself, the named curve of an
		/// elliptic curve key (parameters that start with 6, the OBJECT IDENTIFIER tag), else null.
		/// </summary>
		internal static string vgaia(ltose key)
		{
			if (key == null)
			{
				return null;
			}
			string oid = key.ojvdn.coxkm;
			if (oid == "1.3.101.112" || oid == "1.3.101.110")
			{
				return oid;
			}
			byte[] parameters = key.jugru;
			if (parameters != null && parameters.Length >= 1 && parameters[0] == 6)
			{
				return gqlkt.kztwh(parameters).exzla.coxkm;
			}
			return null;
		}
	}
}
