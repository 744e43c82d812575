// Written from its caller (013's Imap: the PLAIN and GSSAPI logins tell two server kinds apart by it). Nothing in
// the build tells the server's kind from its greeting, so a session's kind stays Unknown.
namespace lagni
{
	internal enum xkxyx
	{
		Unknown = 0,
		swnbk,
		ipswo,
	}
}
