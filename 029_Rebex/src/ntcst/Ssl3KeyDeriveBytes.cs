/*
 * Derives key bytes from a secret and seed in rounds, each hashing a round label, the secret and
 * the seed with SHA-1, then the secret and that digest with MD5, and buffering the 16-byte MD5
 * result; Reset calls hpdhu on the buffer and restarts at round one.
 */
using System.Net.Sockets;
using Rebex;
using Rebex.Security.Certificates;

namespace ntcst
{
	internal class Ssl3KeyDeriveBytes : System.Security.Cryptography.DeriveBytes
	{
		private byte[] seed;

		private byte[] secret;

		private hitzb md5;

		private hitzb sha1;

		private int round;

		private byte[] label;

		private zxxsp output = new zxxsp();

		public Ssl3KeyDeriveBytes(byte[] secret, byte[] seed)
		{
			this.secret = secret;
			this.seed = seed;
			this.md5 = new xiwye(Rebex.Security.Cryptography.HashingAlgorithmId.MD5).vpkiv();
			this.sha1 = new xiwye(Rebex.Security.Cryptography.HashingAlgorithmId.SHA1).vpkiv();
			// Its 26 bytes cap generation at 26 rounds, 416 bytes, between resets.
			this.label = new byte[26];
			this.Reset();
		}

		public override void Reset()
		{
			this.output.hpdhu();
			this.round = 1;
		}

		public override byte[] GetBytes(int count)
		{
			while (this.output.Length < count)
			{
				for (int i = 0; i < this.round; i++)
				{
					// Round n fills n bytes with 64+n, so round 1 uses one 65 and round 2 uses two
					// 66s.
					this.label[i] = (byte)(64 + this.round);
				}
				this.sha1.bihta();
				this.sha1.gsnsm(this.label, 0, this.round);
				this.sha1.gsnsm(this.secret, 0, this.secret.Length);
				this.sha1.gsnsm(this.seed, 0, this.seed.Length);
				this.md5.bihta();
				this.md5.gsnsm(this.secret, 0, this.secret.Length);
				this.md5.gsnsm(this.sha1.phrbm(), 0, 20);
				this.output.Write(this.md5.phrbm(), 0, 16);
				this.round++;
			}
			byte[] result = this.output.xmlpp(0, count);
			this.output.jcqda(count);
			return result;
		}

		public void Release()
		{
		}
	}
}
