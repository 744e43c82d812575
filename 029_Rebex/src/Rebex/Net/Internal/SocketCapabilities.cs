/*
 * A flag set of what a socket can do; members combine with bitwise OR, so Read|Write is 3.
 */
using System;

namespace Rebex.Net.Internal
{
	[Flags]
	public enum SocketCapabilities : int
	{
		None = 0,
		Read = 1,
		Write = 2,
		Connect = 4,
		Accept = 8,
		/// <summary>
		/// 15 is 1|2|4|8, so All holds every capability bit declared above.
		/// </summary>
		All = 15,
	}
}
