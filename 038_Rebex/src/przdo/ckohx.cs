// Written from its callers (ltojo, bbaen, CertificateRevocationList, jpfiv, mshsv, ovqij): the base of przdo's key and PKCS objects.
using System;
using System.IO;
using System.Security.Cryptography;

namespace przdo
{
	/// <summary>
	/// Base of the public and private key objects, CRLs and PKCS #7 messages.
	/// </summary>
	public abstract class ckohx
	{
		/// <summary>
		/// Prepares the decoder stream for the input's data, as CertificateRevocationList.Load does: binary data (DER,
		/// starting with a SEQUENCE, 0x30) goes on as it is; anything else is read whole as text armour, which must
		/// carry the expected label, and its decoded body is written to the output. The caller copies the rest of the
		/// input to the returned stream and closes both.
		/// </summary>
		internal static Stream sikih(Stream input, Stream output, string label)
		{
			int first = input.ReadByte();
			if (first < 0)
			{
				return output;
			}
			if (first == 0x30)
			{
				output.WriteByte((byte)first);
				return output;
			}

			using (MemoryStream buffer = new MemoryStream())
			{
				buffer.WriteByte((byte)first);
				input.CopyTo(buffer);
				byte[] decoded;
				string found;
				try
				{
					decoded = PemFormat.Decode(buffer.GetBuffer(), (int)buffer.Length, out found);
				}
				catch (FormatException ex)
				{
					throw new CryptographicException(ex.Message, ex);
				}
				if (found != label)
				{
					throw new CryptographicException(bg.ck(31951) + found + bg.ck(31974));
				}
				output.Write(decoded, 0, decoded.Length);
			}
			return output;
		}
	}
}
