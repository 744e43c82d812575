// Written from its callers (Rebex/Security/Cryptography/PublicKey.cs): the SSH names of the elliptic curves of ECDSA keys.
using System;
using System.Formats.Asn1;

namespace mqnbr
{
	internal static class wolem
	{
		/// <summary>
		/// The SSH curve name ("nistp256", ...) of the curve whose OID the key algorithm's DER
		/// parameters hold; the OID itself for a curve that has no SSH name.
		/// </summary>
		internal static string gwgtm(byte[] parameters)
		{
			if (parameters == null)
				return null;
			string oid = new AsnReader(parameters, AsnEncodingRules.DER).ReadObjectIdentifier();
			switch (oid)
			{
				case "1.2.840.10045.3.1.7": return "nistp256";
				case "1.3.132.0.34": return "nistp384";
				case "1.3.132.0.35": return "nistp521";
				case "1.3.132.0.10": return "secp256k1";
				default: return oid;
			}
		}

		/// <summary>
		/// The curve name of an ECDSA key algorithm name: "nistp256" for "ecdsa-sha2-nistp256".
		/// </summary>
		internal static string vqmmu(string algorithmName)
		{
			const string prefix = "ecdsa-sha2-";
			if (algorithmName == null || !algorithmName.StartsWith(prefix, StringComparison.Ordinal))
				throw new ArgumentException("Not an ECDSA key algorithm name.", "algorithmName");
			return algorithmName.Substring(prefix.Length);
		}

		/// <summary>
		/// The OID of a curve given by its SSH name.
		/// </summary>
		internal static string GetOid(string curveName)
		{
			switch (curveName)
			{
				case "nistp256": return "1.2.840.10045.3.1.7";
				case "nistp384": return "1.3.132.0.34";
				case "nistp521": return "1.3.132.0.35";
				case "secp256k1": return "1.3.132.0.10";
				default: throw new ArgumentException("Unsupported elliptic curve name.", "curveName");
			}
		}
	}
}
