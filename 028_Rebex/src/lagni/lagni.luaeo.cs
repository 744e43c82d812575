namespace lagni
{
	using System.Net.Sockets;
	using Rebex;
	using Rebex.Security.Certificates;
	using Rebex.Net;
	using Rebex.Net.Servers;
	using Rebex.Net.Servers.Core;
	using Rebex.Net.Servers.Ftp;

	internal partial class luaeo : coqri, yrtwy, ibsms, qcfml
	{
	}
}
