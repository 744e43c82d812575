using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex;

namespace sjqkt;

/// <summary>
/// Socket hooks. vwigl is the asynchronous counterpart of wchok. aaxhv logs with a level and an
/// optional exception.
/// </summary>
internal interface adsdr
{
	void wchok(Socket p0);

	ValueTask vwigl(Socket p0);

	void aaxhv(LogLevel p0, string p1, System.Exception p2);
}
