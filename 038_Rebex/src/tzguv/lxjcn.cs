using System;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography.Pkcs;

namespace tzguv
{
	/// <summary>
	/// Represents a signature value canonized using X9.62 (DSA/ECDSA) rules.
	/// </summary>
	internal class lxjcn : xlbgj // see RFC 3370
	{
		/// <summary>
		/// Signature format holding the r and s components as two encoded integers.
		/// </summary>
		private const SignatureFormat TwoIntegerFormat = (SignatureFormat)3;

		/// <summary>
		/// The r component of the signature.
		/// </summary>
		private qrpxo rValue;

		/// <summary>
		/// The s component of the signature.
		/// </summary>
		private qrpxo sValue;

		/// <summary>
		/// Requires rValue to be set, either by a constructor or by decoding; the r bytes come from
		/// ijatk.uwobd applied to rValue.egvkl.
		/// </summary>
		public byte[] mylsc()
		{
			return ijatk.uwobd(rValue.egvkl);
		}

		/// <summary>
		/// Same as mylsc, but for the s component.
		/// </summary>
		public byte[] pqngz()
		{
			return ijatk.uwobd(sValue.egvkl);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="lxjcn" /> class.
		/// </summary>
		public lxjcn()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="lxjcn" /> class
		/// with the specified signature.
		/// </summary>
		/// <param name="signature">Concatenation of the <c>r</c> and <c>s</c> components of equal length.</param>
		public lxjcn(byte[] signature)
		{
			if (signature == null)
			{
				throw new ArgumentNullException("signature");
			}
			int length = signature.Length;
			// The input must split into two equal halves, so an empty or odd-length array is
			// rejected.
			if (length == 0 || (length & 1) == 1)
			{
				throw new ArgumentException("Invalid signature.", "signature");
			}
			// Example: a 64-byte signature gives r = bytes 0..31 and s = bytes 32..63.
			length /= 2;
			byte[] rBytes = new byte[length];
			byte[] sBytes = new byte[length];
			Array.Copy(signature, 0, rBytes, 0, length);
			Array.Copy(signature, length, sBytes, 0, length);
			rValue = new qrpxo(ijatk.apjkd(rBytes));
			sValue = new qrpxo(ijatk.apjkd(sBytes));
		}

		public lxjcn(byte[] r, byte[] s)
		{
			if (r == null)
			{
				throw new ArgumentNullException("r");
			}
			if (s == null)
			{
				throw new ArgumentNullException("s");
			}
			rValue = new qrpxo(ijatk.apjkd(r));
			sValue = new qrpxo(ijatk.apjkd(s));
		}

		/// <summary>
		/// Returns the raw signature value (concatenation of the <c>r</c> and <c>s</c> components).
		/// </summary>
		/// <param name="componentLength">Size of signature components in bytes.</param>
		/// <returns>The raw signature value.</returns>
		public byte[] lrcga(int componentLength)
		{
			// Zero is rejected explicitly. The output is exactly twice componentLength, with r in
			// the first half and s in the second.
			if (componentLength == 0)
			{
				throw new ArgumentException("Invalid signature.", "signature");
			}
			byte[] result = new byte[componentLength * 2];
			byte[] rBytes = qrpxo.xfhcn(rValue.egvkl, componentLength, componentLength);
			byte[] sBytes = qrpxo.xfhcn(sValue.egvkl, componentLength, componentLength);
			Array.Copy(rBytes, 0, result, 0, componentLength);
			Array.Copy(sBytes, 0, result, componentLength, componentLength);
			return result;
		}

		void xlbgj.nilog(xkjxt kind, bool flag, int tag)
		{
			tsujt.xjvyx(xkjxt.fcdgo, kind, flag);
		}

		xlbgj xlbgj.ecuha(xkjxt kind, bool flag, int tag)
		{
			// Decoding fills r from tag 0 and s from tag 1; any other tag yields null.
			switch (tag)
			{
			case 0:
				rValue = new qrpxo();
				return rValue;
			case 1:
				sValue = new qrpxo();
				return sValue;
			default:
				return null;
			}
		}

		void xlbgj.bgiyw(byte[] data, int offset, int count)
		{
		}

		void xlbgj.hkgcg()
		{
			if (rValue == null)
			{
				throw new System.Security.Cryptography.CryptographicException("R value not found in DSS signature.");
			}
			if (sValue == null)
			{
				throw new System.Security.Cryptography.CryptographicException("S value not found in DSS signature.");
			}
		}

		void xlbgj.wgofq(nlmwj writer)
		{
			// r must be written before s, the reverse order of decoding.
			writer.bybgd(new xlbgj[] { rValue, sValue });
		}

		public static byte[] ftste(byte[] signature, int componentLength, SignatureFormat format)
		{
			if (signature == null)
			{
				throw new ArgumentNullException("signature");
			}
			// Each integer is right-aligned in its half with leading zero bytes. Example: with
			// componentLength 32, a 31-byte r is copied at offset 1. An integer longer than
			// componentLength is rejected.
			if (format == TwoIntegerFormat)
			{
				cjsck reader = new cjsck(signature);
				byte[] r = reader.gmgnb();
				byte[] s = reader.gmgnb();
				if (r.Length > componentLength || s.Length > componentLength)
				{
					throw new System.Security.Cryptography.CryptographicException("Invalid ECDSA signature.");
				}
				signature = new byte[componentLength * 2];
				r.CopyTo(signature, componentLength - r.Length);
				s.CopyTo(signature, componentLength * 2 - s.Length);
				return signature;
			}
			if (format == SignatureFormat.Pkcs)
			{
				lxjcn parsed = new lxjcn();
				tsujt.oofeq(parsed, signature);
				return parsed.lrcga(componentLength);
			}
			// Formats other than the two handled here return the same array instance unchanged.
			return signature;
		}

		public static byte[] kremx(byte[] signature, int componentLength, SignatureFormat format)
		{
			if (signature == null)
			{
				throw new ArgumentNullException("signature");
			}
			// kremx accepts only a raw r||s value of exactly 2 × componentLength bytes.
			if (signature.Length != componentLength * 2)
			{
				throw new ArgumentException("Invalid signature.", "signature");
			}
			if (format == TwoIntegerFormat)
			{
				cjsck writer = new cjsck();
				writer.uxsxl(signature, 0, componentLength);
				writer.uxsxl(signature, componentLength, componentLength);
				return writer.ddhgk();
			}
			if (format == SignatureFormat.Pkcs)
			{
				return nlmwj.iuimf(new lxjcn(signature));
			}
			return signature;
		}
	}
}
