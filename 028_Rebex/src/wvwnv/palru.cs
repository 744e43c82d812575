/*
 * Five static string-to-int lookup tables. They have no initializers, so each stays null until
 * something assigns it, and readers must allow for that.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security;
using System.Security.Permissions;
using Rebex;
using Rebex.Net;
using Rebex.IO;

namespace wvwnv
{
	internal class palru
	{
		internal static Dictionary<string, int> ipkga;
		internal static Dictionary<string, int> udwnq;
		internal static Dictionary<string, int> ghroe;
		internal static Dictionary<string, int> uzzzx;
		internal static Dictionary<string, int> orrpq;
	}
}
