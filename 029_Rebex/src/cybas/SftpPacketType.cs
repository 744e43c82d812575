/*
 * Integer SFTP packet type codes matching the protocol's numbers; casting an unlisted code gives
 * an unnamed value.
 */
namespace cybas;

internal enum SftpPacketType : int
{
    Init = 1,
    Version = 2,
    Open = 3,
    Close = 4,
    Write = 6,
    Lstat = 7,
    Fstat = 8,
    Setstat = 9,
    Fsetstat = 10, // 0x0000000A
    Opendir = 11, // 0x0000000B
    Mkdir = 14, // 0x0000000E
    Rmdir = 15, // 0x0000000F
    Realpath = 16, // 0x00000010
}
