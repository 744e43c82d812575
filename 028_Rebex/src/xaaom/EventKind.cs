/*
 * Event codes grouped by numeric range: SSH events 1 to 23, FTP commands from 101, FTP responses
 * from 200.
 */
using System;

namespace xaaom {
	internal enum EventKind:int {
		// SSH
		SshEvent1 = 1,
		SshEvent2 = 2,
		SshEvent3 = 3,
		SshEvent4 = 4,
		/// <summary>
		/// The two authentication outcomes are the only SSH codes given descriptive names.
		/// </summary>
		AuthenticationSucceeded = 5,
		AuthenticationFailed = 6,
		SshEvent7 = 7,
		SshEvent8 = 8,
		SshEvent9 = 9,
		SshEvent10 = 10,
		SshEvent11 = 11,
		SshEvent12 = 12,
		SshEvent13 = 13,
		SshEvent14 = 14,
		SshEvent15 = 15,
		SshEvent16 = 16,
		SshEvent17 = 17,
		SshEvent18 = 18,
		SshEvent19 = 19,
		SshEvent20 = 20,
		SshEvent21 = 21,
		SshEvent22 = 22,
		SshEvent23 = 23,

		// FTP commands
		Port = 101,
		Pasv = 102,
		Type = 103,
		Eprt = 104,
		Epsv = 105,

		// FTP responses
		DataChannelAccepted = 200,
		DataChannelCreated = 201
	}
}
