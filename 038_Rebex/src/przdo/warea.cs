// Written from its callers (hnlmq, ulbjz): the two CNG key-tag helpers they call. Its readable twin is
// Rebex.Security.Cryptography.Asymmetric.ECCngHelper (ToGenericTag, IsCngBlobForGenericAlg and mnbid's blob
// conversions), left out of the build on its own errors; once it is in, callers are to be pointed at it.
using System;
using System.Buffers.Binary;
using qowod = Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmTag;

namespace przdo
{
	internal static class warea
	{
		/// <summary>
		/// The generic tag of a tag (ECCngHelper.ToGenericTag): the public/private generic tags map to
		/// their generic kind, the others stay; a tag outside the map throws KeyNotFoundException.
		/// </summary>
		public static qowod pyyjz(qowod tag)
		{
			switch (tag)
			{
				case qowod.None:
				case qowod.GenericDsaTag:
				case qowod.GenericECDHTag:
				case qowod.DiffieHellmanTag:
				case qowod.DsaTag:
					return tag;
				case qowod.GenericPublicDSATag:
				case qowod.GenericPrivateDSATag:
					return qowod.GenericDsaTag;
				case qowod.GenericPublicECDHTag:
				case qowod.GenericPrivateECDHTag:
					return qowod.GenericECDHTag;
				default:
					throw new System.Collections.Generic.KeyNotFoundException(tag.ToString());
			}
		}

		/// <summary>
		/// Whether a CNG key blob is one of a generic named curve (ECCngHelper.IsCngBlobForGenericAlg):
		/// its first 4 bytes, read big-endian, are a generic tag; such a blob names no curve itself.
		/// </summary>
		public static bool ftjrn(byte[] blob)
		{
			switch ((qowod)BinaryPrimitives.ReadInt32BigEndian(blob))
			{
				case qowod.GenericPrivateDSATag:
				case qowod.GenericPublicDSATag:
				case qowod.GenericPrivateECDHTag:
				case qowod.GenericPublicECDHTag:
				case qowod.GenericDsaTag:
				case qowod.GenericECDHTag:
					return true;
				default:
					return false;
			}
		}
	}
}
