/*
 * Extends pctcd with an ljmxw value, a dykbu<int> and three further operations.
 */
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh.Packets;

namespace sjqkt;

internal interface bmsag : pctcd
{
	ljmxw zfykw { get; }

	dykbu<int> xwktz { get; }

	Task ucrek();

	void wnfnz();

	sdolh kpddb();
}
