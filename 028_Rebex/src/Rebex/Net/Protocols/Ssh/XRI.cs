/*
 * Client-side Diffie-Hellman exchange: TC either sends a group-size request (Z set) or generates a
 * fixed-size key and sends its value; ZC takes the server's group, if any, then the reply,
 * computes the shared secret and exchange hash, checks the host key and its signature, and hands
 * the key to N.TI.
 */
using System;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
	internal class XRI : BRI
	{
		private readonly bool Z;

		private readonly TCB N;

		private readonly int M;

		private readonly string Q;

		private int L;

		private AsymmetricKeyAlgorithm D;

		private DiffieHellmanParameters O;

		private int A;

		private byte[] J;

		private byte[] V;

		private byte[] R;

		public override byte[] HC => V;

		public override byte[] WC => R;

		public XRI(TCB U, string C, int I)
			: this(U, C)
		{
			Z = false;
			M = I;
		}

		public XRI(TCB U, string C)
		{
			Z = true;
			N = U;
			Q = C;
		}

		public override void TC(HashingAlgorithm U, byte[] C, byte[] I, byte[] B, byte[] T)
		{
			base.TC(U, C, I, B, T);
			D = new AsymmetricKeyAlgorithm();
			if (Z)
			{
				// The requested size is 1024 bits; the same value A is later written into the
				// exchange hash.
				A = 1024;
				FUB o = new FUB(A);
				N.OI(o);
			}
			else
			{
				FC();
			}
		}

		private void FC()
		{
			try
			{
				if (Z)
				{
					D.ImportKey(O);
				}
				else
				{
					D.GenerateKey(AsymmetricKeyAlgorithmId.DH, M);
				}
				J = D.Encrypt(new byte[0]);
			}
			catch (Exception innerException)
			{
				throw new WCB(connectionError: true, YUB.I, "Unable to import Diffie-Hellman parameters supplied by the server.", innerException);
			}
			BUB o2;
			if (Z)
			{
				o2 = new NUB(J);
			}
			else
			{
				o2 = new XUB(J);
			}
			N.OI(o2);
		}

		public override bool ZC(OUB U, KZ C)
		{
			// With a fixed group the value was already sent in TC, so the first packet falls
			// through to reply handling.
			if (L == 0)
			{
				GUB gUB;
				if (Z)
				{
					if (U != OUB.L)
					{
						throw new WCB(connectionError: true, YUB.C, "Unexpected packet received.");
					}
					gUB = new GUB(C, U);
					O = default(DiffieHellmanParameters);
					O.P = gUB.EB;
					O.G = gUB.OB;
					// Counts bytes, so a 128-byte P gives 1024 and passes, while 127 bytes give
					// 1016 and are rejected.
					int num = O.P.Length * 8;
					if (num < 1024)
					{
						throw new WCB(connectionError: true, YUB.D, "Weak Diffie-Hellman key received.");
					}
					FC();
					L++;
					return true;
				}
			}
			TUB obj;
			if (Z)
			{
				if (U != OUB.J)
				{
					throw new WCB(connectionError: true, YUB.C, "Unexpected packet received.");
				}
				obj = new PUB(C);
			}
			else
			{
				if (U != OUB.L)
				{
					throw new WCB(connectionError: true, YUB.C, "Unexpected packet received.");
				}
				obj = new HUB(C);
			}
			byte[] zB = obj.ZB;
			byte[] fB = obj.FB;
			byte[] mI = obj.MI;
			V = D.Decrypt(fB);
			KZ kZ = new KZ();
			kZ.GC(this.C);
			kZ.GC(I);
			kZ.GC(B);
			kZ.GC(T);
			kZ.GC(zB);
			if (Z)
			{
				kZ.WC(A);
				kZ.NC(O.P);
				kZ.NC(O.G);
			}
			kZ.NC(J);
			kZ.NC(fB);
			kZ.NC(V);
			// The hash is computed before the checks because the signature is verified over WC.
			R = this.U.ComputeHash(kZ.M());
			SshPublicKey sshPublicKey = new SshPublicKey(zB);
			// The host key must use algorithm Q, the name given to the constructor.
			if (sshPublicKey.KeyAlgorithmId != Q)
			{
				throw new WCB(connectionError: true, YUB.I, "Unexpected server key algorithm.");
			}
			if (!sshPublicKey.VerifySignature(mI, WC, SignatureHashAlgorithm.SHA1))
			{
				throw new WCB(connectionError: true, YUB.I, "Server signature is not valid.");
			}
			N.TI(sshPublicKey);
			return false;
		}
	}
}
