/*
 * Names two kinds of SSL 3.0 MAC, one for records and one for handshake messages.
 */
using System.Security.Cryptography;

namespace Rebex.Security.Cryptography
{
	internal enum Ssl3MacType
	{
		Record = 0,
		Handshake = 1,
	}
}
