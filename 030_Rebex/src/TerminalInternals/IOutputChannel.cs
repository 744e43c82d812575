/*
 * Output contract that sends text, raw byte ranges and an int mouse buttons value, with an
 * explicit Flush.
 */
namespace TerminalInternals;

internal interface IOutputChannel
{
    bool IsConnected { get; }
    bool IsLocalEcho { get; }
    void SendText(string text);
    void SendData(byte[] buffer, int offset, int count);
    void SendMouse(int buttons);
    void Flush();
}
