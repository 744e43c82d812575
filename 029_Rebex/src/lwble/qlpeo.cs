/*
 * Carries one byte array, exposed by hrxnu, and writes it after the type byte 66 using tggxo with
 * the false flag.
 */
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class qlpeo : ixoqg
	{
		public override void csnyw(tpbsu writer)
		{
			jcsgo.dmgmj(writer, 66);
			jcsgo.tggxo(writer, this.data, false);
		}

		public byte[] hrxnu
		{
			get
			{
				return this.data;
			}
		}

		public qlpeo(byte[] data)
		{
			this.data = data;
		}

		private byte[] data;
	}
}
