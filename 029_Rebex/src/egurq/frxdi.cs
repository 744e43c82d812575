/*
 * An interface whose methods take Sockets, an EndPoint or string-int pairs; vckdq asynchronously
 * returns an SSH_OPEN_RESULT paired with a ybfch.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex.Net.Protocols.Ssh.Packets;

namespace egurq
{
	internal interface frxdi
	{
		object dyrok();

		ybfch suvhh(string p0, string p1, out string p2);

		bool xswhd(string p0, int p1);

		bool dypvk(Socket p0, out int p1);

		void zyrat(EndPoint p0, int p1);

		ipmms azymh(Socket p0, int p1);

		Task<ctavj<SSH_OPEN_RESULT, ybfch>> vckdq(string p0, int p1);
	}
}
