/*
 * Lists three integrity-check choices: a plain checksum, CRC-16 or CRC-32.
 */
namespace Rebex.TerminalEmulation.Internal
{
    internal enum ChecksumMode
    {
        Checksum,
        Crc16,
        Crc32
    }
}
