// Written from its caller (Rebex/Net/SshPrivateKey.cs, DetectAlgorithm): the curve OID of an EC private key.
using System.Formats.Asn1;
using Rebex.Security.Cryptography.Pkcs;

namespace ubalp
{
	internal static class zavld
	{
		/// <summary>
		/// The OID of the named curve that the key algorithm's parameters give; null when they give none.
		/// </summary>
		internal static string GetCurveOid(PrivateKeyInfo keyInfo)
		{
			byte[] parameters = keyInfo.KeyAlgorithm?.Parameters;
			if (parameters == null || parameters.Length == 0)
				return null;
			var reader = new AsnReader(parameters, AsnEncodingRules.DER);
			if (reader.PeekTag() != Asn1Tag.ObjectIdentifier)
				return null;
			return reader.ReadObjectIdentifier();
		}
	}
}
