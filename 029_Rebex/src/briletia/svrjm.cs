/*
 * Carries a signature in a handshake message. For version 0x303 and above it also carries a hash
 * and key algorithm pair written before the signature. The builder constructor checks that the
 * hash fits the version and key type. The parsing constructor reads the optional pair through
 * qwack and then a 16-bit length-prefixed signature. cyxiq tells a verifier which hash to use,
 * filling in a default when no pair was present. jtwam adds the two pair bytes only when both
 * algorithms are set, which matches iafxr.
 */
using Strings = global::fb;
using System;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace briletia
{
	internal class svrjm : nuazu
	{
		/// <summary>
		/// Both algorithm fields are null for versions below 0x303, and then the pair is neither
		/// sized nor written.
		/// </summary>
		private SignatureHashAlgorithm? hashAlgorithm;
		private KeyAlgorithm? keyAlgorithm;
		private byte[] signatureData;
		/// <summary>
		/// Filled only by qwack when parsing; it is used to reject RSA signatures whose padding is
		/// not Pss.
		/// </summary>
		private eqlpc signatureParameters;

		public override int jtwam
		{
			get
			{
				int size = 4 + 2 + signatureData.Length;

				if ((hashAlgorithm != null) && (keyAlgorithm != null))
				{
					size += 2;
				}

				return size;
			}

		} // jtwam - Message length.

		public byte[] gvvhx
		{
			get
			{
				return signatureData;
			}

		} // gvvhx.

		public override void iafxr(byte[] buffer, int offset)
		{
			base.iafxr(buffer, offset);

			offset += 4;

			if (hashAlgorithm != null && keyAlgorithm != null)
			{
				// mfmrz writes the two pair bytes and moves the offset past them through ref.
				mfmrz(hashAlgorithm.Value, keyAlgorithm.Value, buffer, ref offset);
			}

			// The signature follows as a 16-bit big-endian length and its bytes.
			buffer[offset] = (byte)((signatureData.Length >> 8) & 255);
			buffer[offset + 1] = (byte)((signatureData.Length) & 255);

			signatureData.CopyTo(buffer, offset + 2);
		} // iafxr.

		public void cyxiq(KeyAlgorithm keyAlg, out HashingAlgorithmId hashId, out SignatureHashAlgorithm signatureHash)
		{
			// DSA allows only SHA1, whether stated or implied by a missing pair, and any other
			// stated hash is rejected.
			if (keyAlg == KeyAlgorithm.DSA)
			{
				if (hashAlgorithm.GetValueOrDefault(SignatureHashAlgorithm.SHA1) != SignatureHashAlgorithm.SHA1)
				{
					throw new cfdgn(thays.rnkfz, Strings.fq(42409));
				}

				hashId = HashingAlgorithmId.SHA1;
				signatureHash = SignatureHashAlgorithm.SHA1;
				return;
			}

			// Non-DSA keys default to MD5SHA1 when no pair was sent; the hash id comes from
			// knmqu.tonac.
			signatureHash = hashAlgorithm.GetValueOrDefault(SignatureHashAlgorithm.MD5SHA1);
			hashId = knmqu.tonac(signatureHash);
		} // cyxiq.

		public svrjm(SignatureHashAlgorithm hashAlg, KeyAlgorithm keyAlg, byte[] signature, tathe protocol)
			: base(plpsh.pzbdh)
		{
			// At 0x303 and above, any hash except Unsupported and MD5 is accepted and stored.
			if ((int)protocol >= 0x303)
			{
				if (hashAlg == SignatureHashAlgorithm.Unsupported || hashAlg == SignatureHashAlgorithm.MD5)
				{
					throw new cfdgn(thays.rnkfz, Strings.fq(42409));
				}

				hashAlgorithm = hashAlg;
				keyAlgorithm = keyAlg;
			}
			else if ((keyAlg == KeyAlgorithm.DSA && hashAlg != SignatureHashAlgorithm.SHA1) || (keyAlg != KeyAlgorithm.DSA && hashAlg != SignatureHashAlgorithm.MD5SHA1))
			{
				// Below 0x303, DSA must use SHA1 and every other key type must use MD5SHA1.
				// Nothing is stored, so the message has no pair.
				throw new cfdgn(thays.rnkfz, Strings.fq(42409));
			}

			signatureData = signature;
		} // .ctor.

		public svrjm(byte[] buffer, int offset, int length, tathe protocol)
			: base(plpsh.pzbdh)
		{
			int position = offset + 4;

			if ((int)protocol >= 0x303)
			{
				if (offset + length < position + 2)
				{
					throw new cfdgn(thays.treaa, abihk.qarlp(Strings.fq(42789), Strings.fq(43487)));
				}

				// qwack reads the pair and moves the position past it.
				qwack(buffer, ref position, out hashAlgorithm, out keyAlgorithm, out signatureParameters);

				if (keyAlgorithm == KeyAlgorithm.RSA && signatureParameters != null && signatureParameters.oguua != SignaturePaddingScheme.Pss)
				{
					throw new cfdgn(thays.rnkfz, Strings.fq(43465));
				}
			}

			// The 2-byte signature length and the signature bytes are each checked against offset
			// + length before they are read.
			if (offset + length < position + 2)
			{
				throw new cfdgn(thays.treaa, abihk.qarlp(Strings.fq(42789), Strings.fq(43487)));
			}

			int signatureLength = (buffer[position] << 8) + buffer[position + 1];
			position += 2;

			if (offset + length < position + signatureLength)
			{
				throw new cfdgn(thays.treaa, abihk.qarlp(Strings.fq(42789), Strings.fq(43487)));
			}

			signatureData = new byte[signatureLength];
			Array.Copy(buffer, position, signatureData, 0, signatureLength);
		} // .ctor.
	} // svrjm.
} // briletia.
