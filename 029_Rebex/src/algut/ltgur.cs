/*
 * Exposes a host key algorithm, a name, a size and two objects, plus byte producers: gzqvz returns
 * bytes from bytes, a string and a bool.
 */
using Rebex.Common;

namespace algut;

internal interface ltgur
{
	byte[] gzqvz(byte[] p0, string p1, bool p2);

	byte[] kdumb();

	Rebex.Net.SshHostKeyAlgorithm lqsie {get;}

	string yaugo {get;}

	int nebwk {get;}

	dmtfv dxjao {get;}

	jynae odhss {get;}

	byte[] iyygl(string p0);

	bool ccscw {get;}
}
