/*
 * SOCKS5 address type bytes: IPv4 1, domain 3, IPv6 4.
 */
namespace swhhl {
internal enum Socks5AddressType : byte {
	IPv4 = 1,
	DomainName = 3,
	IPv6 = 4,
}
}
