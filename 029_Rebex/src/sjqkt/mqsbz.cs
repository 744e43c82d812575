/*
 * Operations over strings, ints, sockets and endpoints; rnrbg returns an lxvkn plus an out string,
 * and hztli asynchronously pairs an SSH_OPEN_RESULT with an lxvkn.
 */
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex.Net.Protocols.Ssh.Packets;

namespace sjqkt;

internal interface mqsbz
{
	object glrvm();

	lxvkn rnrbg(string p0, string p1, out string p2);

	bool dxmix(string p0, int p1);

	bool vsqkl(Socket p0, out int p1);

	void xxkle(System.Net.EndPoint p0, int p1);

	obcoo nsnjr(Socket p0, int p1);

	Task<ndqij<SSH_OPEN_RESULT, lxvkn>> hztli(string p0, int p1);
}
