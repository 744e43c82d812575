/*
 * Contract combining read-only collaborators, a settable string, a string-to-string dictionary, a
 * string predicate, a call that takes an sfrxn and returns int, and three stream accessors.
 */
using System.IO;
using System.Net.Sockets;
using Rebex;
using Rebex.Net;
using Rebex.IO;

namespace wvwnv
{
	internal interface pczks
	{
		string qwtnr { get; }
		zruuv sysbt { get; }
		udegh smjaq { get; }
		gtqyn bjzdr { get; }
		string rjcmk { get; set; }
		System.Collections.Generic.Dictionary<string, string> ffbpx { get; }
		bool hsfam { get; }
		ocewb ajtyr { get; }
		int bgzdh(sfrxn p0);
		bool ptqal(string p0);
		Stream bptpi();
		Stream pdsdy();
		Stream bpysv();
	}
}
