/*
 * Receives each raw Socket via OnSocket, plus log entries with level, detail and exception.
 */
namespace pynbi
{
    internal interface ISocketObserver
    {
        void OnSocket(System.Net.Sockets.Socket socket);

        void Log(
            Rebex.LogLevel level,
            string detail,
            System.Exception exception
            );
    }
}
