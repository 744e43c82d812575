/*
 * Mixed socket and endpoint operations. exsvf returns a bool with an int out parameter, ougcs
 * returns an aonmg with a string out parameter, and xdmxx asynchronously returns an efvor over
 * SSH_OPEN_RESULT and aonmg.
 */
using Rebex.Common;

namespace algut;

internal interface rcbyu
{
	object duvuz();

	aonmg ougcs(string p0, string p1, out string p2);

	bool ahaxh(string p0, int p1);

	bool exsvf(System.Net.Sockets.Socket p0, out int p1);

	void pxrxm(System.Net.EndPoint p0, int p1);

	whfxr ddzuc(System.Net.Sockets.Socket p0, int p1);

	System.Threading.Tasks.Task<efvor<Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT, aonmg>> xdmxx(string p0, int p1);
}
