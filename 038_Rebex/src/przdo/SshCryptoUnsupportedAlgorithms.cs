/*
 * Converts DSA, ECDSA and Ed25519 keys (bbaen) to and from the field layouts stored in a
 * private-key container. Each class implements pnfdo. Its cupwm method rebuilds a bbaen from
 * fields read off a snwfy that is already positioned past the key type name. Its nantw method
 * returns an SshKeyBlobs pair: a private blob without the type name, and a public blob that starts
 * with the name the format is registered under.
 */
using System;
using System.Security.Cryptography;

namespace przdo
{
	internal class SshDsaKeyFormat : pnfdo
	{
		public bbaen cupwm(snwfy reader, string keyType)
		{
			// Fields are read in the same order that nantw writes them into the private blob: P,
			// Q, G, Y, then the private X.
			DSAParameters parameters = new DSAParameters
			{
				P = reader.jwssj(),
				Q = reader.jwssj(),
				G = reader.jwssj(),
				Y = reader.jwssj(),
				X = reader.jwssj()
			};
			return new bbaen(parameters);
		}

		public SshKeyBlobs nantw(bbaen key)
		{
			DSAParameters parameters = key.plqga();
			snwfy privateWriter = new snwfy();
			privateWriter.swumt(parameters.P);
			privateWriter.swumt(parameters.Q);
			privateWriter.swumt(parameters.G);
			privateWriter.swumt(parameters.Y);
			privateWriter.swumt(parameters.X);
			// The public blob repeats P, Q, G and Y after the type name but never contains X.
			snwfy publicWriter = new snwfy();
			publicWriter.erxir(bg.ck(7689));
			publicWriter.swumt(parameters.P);
			publicWriter.swumt(parameters.Q);
			publicWriter.swumt(parameters.G);
			publicWriter.swumt(parameters.Y);
			return new SshKeyBlobs(publicWriter.xneiw(), privateWriter.xneiw());
		}
	}

	internal class SshEcdsaKeyFormat : pnfdo
	{
		public bbaen cupwm(snwfy reader, string keyType)
		{
			// The curve handed to umufh comes from keyType through jhege.vvhuf. Reading the curve
			// name field here moves the reader on to the public and private byte strings.
			string curveName = reader.zcgkw();
			byte[] publicKey = reader.jwssj();
			byte[] privateKey = reader.jwssj();
			string curve = jhege.vvhuf(keyType);
			return new bbaen(new umufh(privateKey, publicKey, (dyuiq)curve), Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa);
		}

		public SshKeyBlobs nantw(bbaen key)
		{
			byte[] publicKey = key.zxeov().uhlsp();
			snwfy privateWriter = new snwfy();
			// The curve name is derived from the key's dpbbv and is written near the front of both
			// blobs. In the public blob it comes after the key type name.
			string curveName = jhege.zkkey(key.dpbbv);
			privateWriter.erxir(curveName);
			privateWriter.bucgx(publicKey);
			byte[] privateKeyData = key.izcas();
			umufh ecKey = new umufh();
			// fcgca.bktbh parses the key's izcas() bytes into a fresh umufh, and only its
			// fyidp.ihtaf value is written as the private part.
			fcgca.bktbh(ecKey, privateKeyData);
			privateWriter.swumt(ecKey.fyidp.ihtaf);
			snwfy publicWriter = new snwfy();
			publicWriter.erxir(key.zjnkd);
			publicWriter.erxir(curveName);
			publicWriter.bucgx(publicKey);
			return new SshKeyBlobs(publicWriter.xneiw(), privateWriter.xneiw());
		}
	}

	internal class SshEd25519KeyFormat : pnfdo
	{
		public const int PublicKeyLength = 32;

		public const int PrivateKeyLength = 64;

		public bbaen cupwm(snwfy reader, string keyType)
		{
			byte[] publicKey = reader.jwssj();
			// Sizes are enforced as the two constants: 32 bytes for the public value and 64 for
			// the private one. Any other length throws ArgumentException before a key is built.
			if (publicKey.Length != 32)
			{
				throw new ArgumentException();
			}
			byte[] privateKey = reader.jwssj();
			if (privateKey.Length != 64)
			{
				throw new ArgumentException();
			}
			// The key is built from the 64-byte private value and a curve object made from a fixed
			// name.
			return new bbaen(new ltose((dyuiq)bg.ck(28978)), privateKey, null, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa);
		}

		public SshKeyBlobs nantw(bbaen key)
		{
			byte[] publicKey = key.zxeov().uhlsp();
			snwfy privateWriter = new snwfy();
			privateWriter.bucgx(publicKey);
			privateWriter.bucgx(key.izcas());
			snwfy publicWriter = new snwfy();
			publicWriter.erxir(bg.ck(7123));
			publicWriter.bucgx(publicKey);
			return new SshKeyBlobs(publicWriter.xneiw(), privateWriter.xneiw());
		}
	}
}
