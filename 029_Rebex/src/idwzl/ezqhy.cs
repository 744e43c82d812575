/*
 * Maps a signature-scheme name to a numeric code wrapped in kfstl<nvcrz>; null, empty and
 * unrecognized names all yield kfstl<nvcrz>.oacfq.
 */
namespace idwzl
{
	internal static class ezqhy
	{
		public static kfstl<nvcrz> xnqry(string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				return kfstl<nvcrz>.oacfq;
			}
			// The switch matches the result of buqhy.bnybe(name), not the raw name. Each code
			// reads as two bytes in hex, for example 1025 is 0x0401 and 2055 is 0x0807.
			switch (buqhy.bnybe(name))
			{
			case "rsa_pkcs1_sha256":
				return (kfstl<nvcrz>)(nvcrz)1025;
			case "rsa_pkcs1_sha384":
				return (kfstl<nvcrz>)(nvcrz)1281;
			case "rsa_pkcs1_sha512":
				return (kfstl<nvcrz>)(nvcrz)1537;
			case "ecdsa_secp256r1_sha256":
				return (kfstl<nvcrz>)(nvcrz)1027;
			case "ecdsa_secp384r1_sha384":
				return (kfstl<nvcrz>)(nvcrz)1283;
			case "ecdsa_secp521r1_sha512":
				return (kfstl<nvcrz>)(nvcrz)1539;
			case "ed25519":
				return (kfstl<nvcrz>)(nvcrz)2055;
			case "ed448":
				return (kfstl<nvcrz>)(nvcrz)2056;
			case "rsa_pkcs1_sha1":
				return (kfstl<nvcrz>)(nvcrz)513;
			case "ecdsa_sha1":
				return (kfstl<nvcrz>)(nvcrz)515;
			case "dsa_sha1":
				return (kfstl<nvcrz>)(nvcrz)514;
			default:
				return kfstl<nvcrz>.oacfq;
			}
		}
	}
}
