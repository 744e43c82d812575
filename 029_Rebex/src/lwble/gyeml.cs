/*
 * Writes a type-61 message: the number of responses as a uint, followed by each response string in
 * array order. A call with no arguments writes a count of zero and nothing after it.
 */
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class gyeml : ixoqg
	{
		public override void csnyw(tpbsu writer)
		{
			jcsgo.dmgmj(writer, 61);
			jcsgo.uqizs(writer, (uint)this.responses.Length);
			int num = 0;
			while (num < this.responses.Length)
			{
				jcsgo.mkzpz(writer, this.responses[num]);
				num++;
			}
		}

		public gyeml(params string[] responses)
		{
			this.responses = responses;
		}

		private string[] responses;
	}
}
