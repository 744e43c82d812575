/*
 * Base for one key-exchange method: TC stores the hash algorithm and four byte arrays, then ZC
 * takes each exchange packet and returns false when done, leaving results in HC and WC.
 */
using Rebex.IO;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
	internal abstract class BRI
	{
		protected HashingAlgorithm U;

		protected byte[] C;

		protected byte[] I;

		protected byte[] B;

		protected byte[] T;

		public abstract byte[] HC { get; }

		public abstract byte[] WC { get; }

		public abstract bool ZC(OUB U, KZ C);

		protected BRI()
		{
		}

		public virtual void TC(HashingAlgorithm U, byte[] C, byte[] I, byte[] B, byte[] T)
		{
			this.U = U;
			this.C = C;
			this.I = I;
			this.B = B;
			this.T = T;
		}
	}
}
