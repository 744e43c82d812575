// Written from its caller (Rebex/Net/SshPrivateKey.cs, SignDigest with convert set): an RSA signature given as Base64 text, as another copy of this signer (qzkcw/AsymmetricKeyContainer.cs) tells.
using System;
using System.Text;

namespace ubalp
{
	internal static class fqjyq
	{
		internal static byte[] ToBase64Bytes(byte[] signature)
		{
			return Encoding.ASCII.GetBytes(Convert.ToBase64String(signature));
		}
	}
}
