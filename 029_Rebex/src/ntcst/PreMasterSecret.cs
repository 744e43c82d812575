/*
 * Abstract pre-master secret that turns a protocol version, label, hash algorithm and seed into a
 * master secret, and is disposed to release what it holds.
 */
using System;
using System.Net.Sockets;
using Rebex;
using Rebex.Security.Certificates;

namespace ntcst
{
	internal abstract class PreMasterSecret : System.IDisposable
	{
		public abstract byte[] DeriveMasterSecret(njazk version, string label, Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm, byte[] seed);

		public const string MasterSecretLabel = "master secret";

		public const string ExtendedMasterSecretLabel = "extended master secret";

		public abstract void Dispose();
	}
}
