using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex;

namespace sjqkt;

/// <summary>
/// Socket hooks. ConfigureSocketAsync is the asynchronous counterpart of ConfigureSocket. Log
/// logs with a level and an optional exception.
/// </summary>
internal interface ISocketHandler
{
	void ConfigureSocket(Socket socket);

	ValueTask ConfigureSocketAsync(Socket socket);

	void Log(LogLevel level, string message, System.Exception ex);
}
