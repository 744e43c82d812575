/*
 * Defines two AuthenticationMethods constants by casting the integers 8 and 16 to that enum type.
 * Because they are const, their values are compiled into every call site that uses them.
 */
using System.Net.Sockets;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
#pragma warning disable CS0169 // Field is never used
#pragma warning disable CS0414 // Field is assigned but its value never used
#pragma warning disable CS0649 // Field is never assigned
#pragma warning disable CS8618 // Non-nullable field must contain a non-null value when exiting constructor. Consider declaring as nullable.

namespace idwzl
{
	internal static class bzopt
	{
		public const AuthenticationMethods vtrhn = (AuthenticationMethods)8;

		public const AuthenticationMethods lwkbh = (AuthenticationMethods)16;
	}
}
