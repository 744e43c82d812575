/*
 * Byte-based input contract with connection and end-of-stream state, polling, reading, pushing
 * bytes back, clearing and refilling, plus character decoding through the exposed Encoding.
 */
using System.Text;
using Rebex.TerminalEmulation;

namespace TerminalInternals;

internal interface IInputChannel
{
    bool IsConnected { get; }
    bool IsEndOfStream { get; }
    int Available { get; }
    int Poll(int count);
    int Read(byte[] buffer, int offset, int count);
    /// <summary>
    /// Unread takes the same buffer, offset and count triple as Read.
    /// </summary>
    void Unread(byte[] buffer, int offset, int count);
    bool TryReadChar(out char ch, out int sequenceLength);
    int? PendingByte { get; }
    void Clear();
    bool Refill();
    Encoding Encoding { get; }
}
