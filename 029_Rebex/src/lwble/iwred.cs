/*
 * Reuses the kxifl parsing layout but expects the message type incxi.gayjm instead of the default
 * incxi.dcmtw.
 */
using System.Text;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class iwred : kxifl
	{
		public iwred(byte[] buffer, int offset, int count, Encoding encoding) : base(buffer, offset, count, incxi.gayjm, encoding)
		{
		}
	}
}
