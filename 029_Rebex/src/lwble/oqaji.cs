/*
 * Holds a client byte value and writes it as a type-30 message. dbptf gives subclasses such as
 * yepdq the same array so they can send it under another type.
 */
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class oqaji : jcsgo
	{
		public override void csnyw(tpbsu writer)
		{
			jcsgo.dmgmj(writer, 30);
			jcsgo.tggxo(writer, this.clientValue, false);
		}

		protected byte[] dbptf()
		{
			return this.clientValue;
		}

		public oqaji(byte[] clientValue)
		{
			this.clientValue = clientValue;
		}

		private byte[] clientValue;
	}
}
