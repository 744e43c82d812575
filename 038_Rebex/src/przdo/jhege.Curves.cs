// Written from its callers (vvfjp, ltose, ltojo, ltfaq, mnbid, Rebex.Common.2): the curve and key algorithm of curve keys; apart from jhege.cs because it needs ltose.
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

		/// <summary>
		/// The alias of the curve of a key algorithm; null where it has no known curve.
		/// </summary>
		internal static string zkkey(ltose key)
		{
			string curve = vgaia(key);
			return curve == null ? null : pqrxn(curve);
		}

		/// <summary>
		/// The key algorithm of a curve key, by key type or curve name: the Ed25519 or X25519 key
		/// identifier, else the elliptic curve key identifier with the curve as its parameter.
		/// </summary>
		internal static ltose lwfmb(string name)
		{
			object[] entry = FindCurve(name);
			if (entry == null)
			{
				throw new System.Security.Cryptography.CryptographicException("Unsupported curve.");
			}
			switch ((Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId)entry[4])
			{
				case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa:
					return ltose.nrann((dyuiq)bg.ck(28978), (dyuiq)bg.ck(28978));
				case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH:
					return ltose.nrann((dyuiq)bg.ck(7317), (dyuiq)bg.ck(7317));
				default:
					return ltose.nrann((dyuiq)bg.ck(6591), (dyuiq)(string)entry[0]);
			}
		}

		/// <summary>
		/// The signature algorithm of a key type name (rsa2048, dsa1024, ecdsa-sha2-nistp256,
		/// ssh-ed25519) with a hash, or with the key's default hash when none is given.
		/// </summary>
		internal static ltose icprz(string name, Rebex.Security.Certificates.SignatureHashAlgorithm? hashAlgorithm)
		{
			Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId algorithm;
			int keySize;
			if (vjutg(name, out algorithm, out keySize) && algorithm == Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA)
			{
				return ltose.upmmk(hashAlgorithm);
			}
			if (algorithm == Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA)
			{
				return ltose.vqibk(hashAlgorithm);
			}
			return ltose.uimiz(lwfmb(name), hashAlgorithm);
		}
	}
}
