/*
 * Sends the value stored by oqaji under type 32 instead of 30, taking it back through the
 * protected dbptf.
 */
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class yepdq : oqaji
	{
		public override void csnyw(tpbsu writer)
		{
			jcsgo.dmgmj(writer, 32);
			jcsgo.tggxo(writer, base.dbptf(), false);
		}

		public yepdq(byte[] clientValue) : base(clientValue)
		{
		}
	}
}
