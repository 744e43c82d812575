/*
 * Server name entry type, where 0 is a host name.
 */
namespace swhhl {
internal enum ServerNameType : byte {
	HostName =	0,
}
}
