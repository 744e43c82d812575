/*
 * Option bit flags whose values overlap in places.
 */
using System;
using System.Net.Sockets;
using Rebex;
using Rebex.Net;
using Rebex.IO;

namespace wvwnv
{
	[Flags]
	internal enum xqgrg
	{
		KEEP_ALIVE = 0x1,
		FORCE_PASSIVE_MODE = 0x2,
		SSL_FORCE_SECURE_CHANNEL = 0x10,
		/// <summary>
		/// 0x30 contains the 0x10 bit, so this value also passes HasFlag(SSL_FORCE_SECURE_CHANNEL).
		/// </summary>
		SSL_FORCE_SECURE_CHANNEL_ICSF = 0x30,
		USE_SENSORS = 0x100,
		/// <summary>
		/// 0x300 contains the 0x100 bit, so setting this also sets USE_SENSORS.
		/// </summary>
		LOG_COMMANDS = 0x300
	}
}
