/*
 * Byte-sized message kind codes; zero and two are unassigned, so the default matches no member.
 */
using System.Runtime.CompilerServices;

namespace Rebex.Net
{
	internal enum MessageKind : byte
	{
		Request = 1,
		Response = 3,
		Notification = 4
	}
}
