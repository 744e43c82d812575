/*
 * Socket and endpoint operations over hosts, ports and raw sockets; rdkfb asynchronously returns a
 * udbvp pairing SSH_OPEN_RESULT with tqbxf.
 */
namespace ipksn
{
	internal interface cbqbk
	{
		object rqiwu();
		tqbxf lfqme(string p0, string p1, out string p2);
		bool jbgwd(string p0, int p1);
		bool dvxbw(System.Net.Sockets.Socket p0, out int p1);
		void uipvk(System.Net.EndPoint p0, int p1);
		owlsp cnmry(System.Net.Sockets.Socket p0, int p1);
		System.Threading.Tasks.Task<udbvp<Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT, tqbxf>> rdkfb(string p0, int p1);
	}
}
