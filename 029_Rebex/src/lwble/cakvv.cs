/*
 * Holds one byte array and writes it as a type-30 message through tggxo with the false flag; lggwt
 * gives subclasses that same array.
 */
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class cakvv : jcsgo
	{
		public override void csnyw(tpbsu writer)
		{
			jcsgo.dmgmj(writer, 30);
			jcsgo.tggxo(writer, this.publicValue, false);
		}

		protected byte[] lggwt()
		{
			return this.publicValue;
		}

		public cakvv(byte[] publicValue)
		{
			this.publicValue = publicValue;
		}

		private byte[] publicValue;
	}
}
