/*
 * Writes a type-34 message carrying three sizes in the fixed order minimum, preferred, maximum.
 * Each is cast from int to uint, so a negative value goes out as a large unsigned number.
 */
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class hhbog : jcsgo
	{
		public override void csnyw(tpbsu writer)
		{
			jcsgo.dmgmj(writer, 34);
			jcsgo.uqizs(writer, (uint)this.minimumSize);
			jcsgo.uqizs(writer, (uint)this.preferredSize);
			jcsgo.uqizs(writer, (uint)this.maximumSize);
		}

		public hhbog(int minimumSize, int preferredSize, int maximumSize)
		{
			this.minimumSize = minimumSize;
			this.preferredSize = preferredSize;
			this.maximumSize = maximumSize;
		}

		private readonly int minimumSize;

		private readonly int preferredSize;

		private readonly int maximumSize;
	}
}
