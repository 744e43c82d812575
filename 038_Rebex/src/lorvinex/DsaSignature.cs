/*
 * Converts a DSA-style signature between a flat byte array, holding r in its first half and s in
 * its second, and an ASN.1 sequence of two integers. DecodeSignature parses the sequence into r
 * and s through the IAsnObject callbacks, then ToByteArray pads each value into half of the
 * requested length. EncodeSignature splits the flat array with the one-argument constructor and
 * passes the object to AsnWriter. The r and s fields are set either by a constructor or by
 * CreateChild during decoding, and EndDecode rejects input that leaves either one unset.
 */
using System;
using System.Security.Cryptography;

namespace lorvinex
{
	/// <summary>
	/// Represents an ASN.1 signature value consisting of two integers.
	/// </summary>
	internal class DsaSignature : IAsnObject
	{
		private AsnInteger r;
		private AsnInteger s;

		public byte[] GetR()
		{
			return IntegerHelper.ToUnsigned(r.Value);
		}

		public byte[] GetS()
		{
			return IntegerHelper.ToUnsigned(s.Value);
		}

		public DsaSignature()
		{
		}

		public DsaSignature(byte[] signature)
		{
			if (signature == null)
			{
				throw new ArgumentNullException(Resources.Get(41331));
			}

			int length = signature.Length;
			// Zero and odd lengths are refused because the array must split into two equal halves;
			// for example, a 40-byte signature gives r from bytes 0 to 19 and s from bytes 20 to
			// 39.
			if (length == 0 || (length & 1) == 1)
			{
				throw new ArgumentException(Resources.Get(992), Resources.Get(41331));
			}

			length /= 2;
			byte[] rBytes = new byte[length];
			byte[] sBytes = new byte[length];
			Array.Copy(signature, 0, rBytes, 0, length);
			Array.Copy(signature, length, sBytes, 0, length);
			r = new AsnInteger(IntegerHelper.ToSigned(rBytes));
			s = new AsnInteger(IntegerHelper.ToSigned(sBytes));
		}

		public DsaSignature(byte[] r, byte[] s)
		{
			if (r == null)
			{
				throw new ArgumentNullException(Resources.Get(973));
			}

			if (s == null)
			{
				throw new ArgumentNullException(Resources.Get(973));
			}

			this.r = new AsnInteger(IntegerHelper.ToSigned(r));
			this.s = new AsnInteger(IntegerHelper.ToSigned(s));
		}

		public byte[] ToByteArray(int length)
		{
			if (length == 0 || (length & 1) == 1)
			{
				throw new ArgumentException(Resources.Get(992), Resources.Get(41331));
			}

			byte[] result = new byte[length];
			length /= 2;
			// Each integer is written to exactly half of the output, so a length of 40 yields two
			// 20-byte fields placed back to back.
			byte[] rBytes = AsnInteger.ToFixedSize(r.Value, length, length);
			byte[] sBytes = AsnInteger.ToFixedSize(s.Value, length, length);
			Array.Copy(rBytes, 0, result, 0, length);
			Array.Copy(sBytes, 0, result, length, length);
			return result;
		}

		void IAsnObject.BeginDecode(AsnType type, bool constructed, int position)
		{
			AsnHelper.CheckType(AsnType.Sequence, type, constructed);
		}

		IAsnObject IAsnObject.CreateChild(AsnType type, bool constructed, int position)
		{
			// Position 0 receives r and position 1 receives s; any further child gets null.
			switch (position)
			{
				case 0:
					r = new AsnInteger();
					return r;

				case 1:
					s = new AsnInteger();
					return s;

				default:
					return null;
			}
		}

		void IAsnObject.PutContent(byte[] buffer, int offset, int count)
		{
		}

		void IAsnObject.EndDecode()
		{
			if (r == null)
			{
				throw new CryptographicException(Resources.Get(975));
			}

			if (s == null)
			{
				throw new CryptographicException(Resources.Get(555));
			}
		}

		void IAsnObject.Encode(AsnWriter writer)
		{
			writer.WriteSequence(new IAsnObject[] { r, s });
		}

		public static byte[] DecodeSignature(byte[] encoded, int length)
		{
			if (encoded == null)
			{
				throw new ArgumentNullException(Resources.Get(41331));
			}

			DsaSignature signature = new DsaSignature();
			AsnHelper.Decode(signature, encoded);
			return signature.ToByteArray(length);
		}

		public static byte[] EncodeSignature(byte[] signature, int length)
		{
			if (signature == null)
			{
				throw new ArgumentNullException(Resources.Get(41331));
			}

			// The input must already have exactly the expected length before it is split into
			// halves.
			if (signature.Length != length)
			{
				throw new ArgumentException(Resources.Get(992), Resources.Get(41331));
			}

			return AsnWriter.Encode(new DsaSignature(signature));
		}
	}
}
