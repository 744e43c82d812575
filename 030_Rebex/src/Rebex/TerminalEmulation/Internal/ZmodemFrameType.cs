/*
 * Maps ZMODEM frame types to numeric codes; members are declared out of order, so only their
 * explicit values fix the codes, and zero names no member.
 */
namespace Rebex.TerminalEmulation.Internal
{
    internal enum ZmodemFrameType
    {
        Finish = 8,
        Abort = 7,
        Data = 10,
        StandardError = 0x13,
        File = 4,
        EndOfFile = 11,
        Reposition = 9,
        Cancel = 0x10,
        Challenge = 14,
        Complete = 15,
        Ack = 3,
        Crc = 13,
        ReceiverInit = 1,
        Command = 0x12,
        Nak = 6,
        Skip = 5,
        SenderInit = 2,
        FreeCount = 0x11,
        FileError = 12
    }
}
