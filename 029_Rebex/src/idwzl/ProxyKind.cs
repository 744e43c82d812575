/*
 * Proxy types whose values are plain identifiers rather than flags; no member has the value 3.
 */
namespace idwzl
{
	internal enum ProxyKind
	{

		None =	0,

		Socks4 =	1,

		Socks4a	=	2,

		Socks5	=	4,

		HttpConnect =	5,

		SshTunnel =	6,
	}
}
