using System;
using System.Buffers.Binary;
using System.Security.Cryptography;
using System.Text;
using Rebex.Net;
using Xunit;

namespace Tests.Part029;

public class SshPublicKeyTests
{
	// An RSA key made for this test with ssh-keygen (-t rsa -b 1024 -m PEM); the fingerprint is what ssh-keygen -l -E sha256 shows.
	private const string KeyLine = "ssh-rsa AAAAB3NzaC1yc2EAAAADAQABAAAAgQDVB2mHp5w9O1p3dKGUPzKQyq+WsHJfiwACXjrTumsTQ+kIzXzGsw0WXr+DojMNGhyGVWSzWxEOpIODhUqpjiup0ggo8jLn5QtyGXK5hAAd/ZWE0Ono0XMGpdlKCp7M24pVr9ZjNB3IoYZBXnDfHm93P3auBDrdsf6W2InwkWOW0Q== alice@test";
	private const string Sha256Fingerprint = "w5GM8uHmJ0Go8f+RAn29zxTllhio+xs+W2eedse12lQ";
	private const string PrivateKeyPem = @"-----BEGIN RSA PRIVATE KEY-----
MIICXgIBAAKBgQDVB2mHp5w9O1p3dKGUPzKQyq+WsHJfiwACXjrTumsTQ+kIzXzG
sw0WXr+DojMNGhyGVWSzWxEOpIODhUqpjiup0ggo8jLn5QtyGXK5hAAd/ZWE0Ono
0XMGpdlKCp7M24pVr9ZjNB3IoYZBXnDfHm93P3auBDrdsf6W2InwkWOW0QIDAQAB
AoGBAIOi1eoWf2wy7f8c2e+ScbuZE5GJLNOvP+02ryFAc4PvFePznmPmJnMpTyyX
IPa6qN+1isltv4eNzxqJVg6aJI3l9db7T/nJoQUYxWhM1LbJa4tgt+DcxneFRqhg
Qthk+AMETcgA7F7l727OTp8HbTBxtAQvl3TDyzFbIpYYXpgBAkEA61XzsD3ulSvT
hFuqYUrkXo+57MuOBjzou4aG08A5V3bcYv3tiPYNsnMH/wpDn5sFzntgadhBLQZN
ELkAOKEbgQJBAOe8CC2qUrtDfNCCMdheFHTc3MXX77EJ2iakORjsXZHd7mJaN92V
3R5OklLRg4SRf+5IWycFWUUq7a5hBbhHY1ECQQDbqG97umLdw3l7WmAOzeuYw8iD
2H9pHSMSHf/s18ft9pjAoUk8hIXGYY4+JGN4LyddUlVslhhHoVD/Yd5t/RqBAkEA
nHNwOhRh4pf/rm4X5PIvcW6jhtbwtl/mbmw1OERsL8zb4n7ydKF3NbzqQQu+dUQe
UOt8zu1nhbEj4rUSPYXE4QJAXaCzUurSHJzalbPVhknID7dqAg1bI1b4fvzMeP7M
hY8qm7YoMgdulhsJ518OWrCDfaxKtvBRejs3/T75iyrLVw==
-----END RSA PRIVATE KEY-----";

	[Fact]
	public void AuthorizedKeyLineLoadsWithItsBlobAndSha256Fingerprint()
	{
		var key = SshPublicKey.ParseAuthorizedKey(KeyLine);

		Assert.Equal("ssh-rsa", key.KeyAlgorithmName);
		Assert.Equal(1024, key.KeySize);
		Assert.Equal(Convert.FromBase64String(KeyLine.Split(' ')[1]), key.GetBytes());
		Assert.Equal(Sha256Fingerprint, key.Fingerprint.ToString());
	}

	[Fact]
	public void RsaSha256SignatureIsVerifiedAndATamperedOneIsNot()
	{
		var key = SshPublicKey.ParseAuthorizedKey(KeyLine);
		var data = Encoding.ASCII.GetBytes("session data to sign");
		byte[] signature;
		using (var rsa = RSA.Create())
		{
			rsa.ImportFromPem(PrivateKeyPem);
			signature = rsa.SignData(data, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
		}

		Assert.True(key.VerifySignature(data, SignatureBlob("rsa-sha2-256", signature), "rsa-sha2-256"));

		var tampered = (byte[])data.Clone();
		tampered[0] ^= 1;
		Assert.False(key.VerifySignature(tampered, SignatureBlob("rsa-sha2-256", signature), "rsa-sha2-256"));
	}

	// the SSH signature blob: the algorithm name and the signature, each as a length-prefixed string
	private static byte[] SignatureBlob(string algorithm, byte[] signature)
	{
		var name = Encoding.ASCII.GetBytes(algorithm);
		var blob = new byte[8 + name.Length + signature.Length];
		BinaryPrimitives.WriteInt32BigEndian(blob, name.Length);
		name.CopyTo(blob, 4);
		BinaryPrimitives.WriteInt32BigEndian(blob.AsSpan(4 + name.Length), signature.Length);
		signature.CopyTo(blob, 8 + name.Length);
		return blob;
	}
}
