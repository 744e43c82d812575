/*
 * Server-side elliptic-curve exchange: ZC reads the client's public value, GC creates an ephemeral
 * key on curve XC and computes V from that value, and NC builds the exchange hash, which is signed
 * with the host key and sent back with the server's public value.
 */
using System;
using System.Security.Cryptography;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// Server side of the elliptic-curve exchange (the NIST curves and Curve25519); a single client packet completes it.
	/// </summary>
	internal class HRI : BRI
	{
		private readonly ISI UC;

		protected readonly HCB N;

		protected readonly SshPrivateKey KC;

		protected readonly SignatureHashAlgorithm IC;

		private readonly string XC;

		private readonly int M;

		private byte[] V;

		private byte[] R;

		public override byte[] HC => V;

		public override byte[] WC => R;

		public HRI(HCB U, ISI C, SshPrivateKey I, SignatureHashAlgorithm B, string T, int Z)
		{
			N = U;
			UC = C;
			KC = I;
			IC = B;
			XC = T;
			M = Z;
		}

		public override bool ZC(OUB U, KZ C)
		{
			WUB wUB = new WUB(C);
			GC(wUB, out var U2, out var T);
			byte[] array = ((SshPublicKey)KC).GetPublicKey();
			NC(array, U2, T);
			// The signature covers WC, so NC must have run first.
			byte[] pI = KC.CreateSignature(WC, IC);
			ZUB o = new ZUB(array, T, pI);
			N.OI(o);
			return false;
		}

		protected void GC(WUB U, out byte[] C, out byte[] I)
		{
			AsymmetricKeyAlgorithm asymmetricKeyAlgorithm = new AsymmetricKeyAlgorithm();
			try
			{
				asymmetricKeyAlgorithm.GenerateKey(AsymmetricKeyAlgorithmId.ECDH, XC);
				C = U.GB();
				I = asymmetricKeyAlgorithm.J();
				V = asymmetricKeyAlgorithm.IC(C);
			}
			finally
			{
				// Runs even when the client's value is rejected, so the ephemeral key is released
				// in every case.
				asymmetricKeyAlgorithm?.Dispose();
			}
		}

		protected void NC(byte[] U, byte[] C, byte[] I)
		{
			KZ kZ = new KZ();
			kZ.GC(this.C);
			kZ.GC(this.I);
			kZ.GC(B);
			kZ.GC(T);
			kZ.GC(U);
			kZ.GC(C);
			kZ.GC(I);
			// V goes last, written with NC instead of GC, after the host key and both public
			// values.
			kZ.NC(V);
			R = this.U.ComputeHash(kZ.M());
		}
	}
}
