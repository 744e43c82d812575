/*
 * Converts the RSA parameters of a PublicKeyInfo into a public key blob written through hhquf:
 * fixed header fields, then the bit length, then the exponent and the modulus, both in
 * little-endian order.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace idwzl
{
	internal partial class ayrvh : xyhdp
	{
		public byte[] gsamd(PublicKeyInfo p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("publicKeyInfo");
			}
			RSAParameters parameters = p0.GetRSAParameters();
			return WritePublicKeyBlob(ref parameters);
		}

		private byte[] WritePublicKeyBlob(ref RSAParameters parameters)
		{
			wbsvf.gicpa(ref parameters);
			int blobLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(eagwz.qxmzx)) + parameters.Modulus.Length;
			byte[] blob = new byte[blobLength];
			hhquf writer = new hhquf(blob);
			writer.yqvca(6);
			writer.yqvca(2);
			writer.cxdzs(0);
			writer.vpwlk(41984);
			writer.vpwlk(826364754);
			// A 256-byte modulus gives 2048.
			int bitLength = parameters.Modulus.Length * 8;
			writer.vpwlk(bitLength);
			byte[] exponent = new byte[4];
			// The exponent is right-aligned into 4 bytes and then reversed, so {01 00 01} becomes
			// {00 01 00 01} and then {01 00 01 00}; an exponent longer than 4 bytes makes
			// Array.Copy throw.
			Array.Copy(parameters.Exponent, 0, exponent, exponent.Length - parameters.Exponent.Length, parameters.Exponent.Length);
			Array.Reverse(exponent, 0, exponent.Length);
			writer.agczq(exponent);
			byte[] modulus = qhuzd.aslev(parameters.Modulus, 0, parameters.Modulus.Length);
			Array.Reverse(modulus, 0, modulus.Length);
			writer.agczq(modulus);
			return writer.dwtxh();
		}
	}
}
