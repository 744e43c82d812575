/*
 * Reads a group-exchange reply through the plain DH reply parser, changing only the type byte it
 * expects.
 */
#region Using directives

using System.Text;
using Rebex.Security.Cryptography;

#endregion

namespace Rebex.Net
{
	/// <summary>
	/// SSH_MSG_KEXDH_GEX_REPLY (0x21)
	/// </summary>
	internal class TransportKexDhGexReply : TransportKexDhReply
	{

		#region Construction
		public TransportKexDhGexReply(byte[] buffer, int offset, int count, Encoding encoding) : base(buffer, offset, count, PacketType.KexDhGexReply, encoding) { }
		#endregion
	}
}
