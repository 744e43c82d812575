/*
 * ssmaj receives a log, a session object id and an optional Exception, and returns a bool. In
 * szgae, several calls return extra results through out parameters. rmzux returns a Task of urmvg
 * over SSH_OPEN_RESULT and zroni.
 */
using Rebex.Net.Protocols.Ssh.Packets;

using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Sockets;

using System.Threading.Tasks;

namespace rumfr
{
	internal delegate bool ssmaj(lvfmi log, int sessionObjectId, System.Exception? error);

	internal interface sftmy
	{
		Task<int> qznrg();

		string ttzpe { get; }
	}

	internal interface szgae
	{
		object wjsmn();

		zroni lfgkg(string p0, string p1, out string p2);

		bool htewa(string p0, int p1);

		bool qzanr(Socket p0, out int p1);

		void pahmd(EndPoint p0, int p1);

		tndfy cxlbi(Socket p0, int p1);

		Task<urmvg<SSH_OPEN_RESULT, zroni>> rmzux(string p0, int p1);
	}
}
