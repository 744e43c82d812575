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
	void wchok(Socket socket);

	ValueTask vwigl(Socket socket);

	void aaxhv(LogLevel level, string message, System.Exception ex);
}
