/*
 * SFTP packet type codes: the handshake and request types use 1 to 23, and the reply types use 101
 * to 105.
 */
using System;
using Rebex.IO;

namespace Rebex.Net.Protocols
{
    internal enum SftpPacketType
    {
        Init = 1,
        Version = 2,
        Open = 3,
        Close = 4,
        Read = 5,
        Write = 6,
        LinkStat = 7,
        FileStat = 8,
        SetStat = 9,
        FileSetStat = 10,
        OpenDirectory = 11,
        ReadDirectory = 12,
        Remove = 13,
        MakeDirectory = 14,
        RemoveDirectory = 15,
        RealPath = 16,
        Stat = 17,
        Rename = 18,
        ReadLink = 19,
        SymbolicLink = 20,
        Link = 21,
        Block = 22,
        Unblock = 23,
        /// <summary>
        /// Reply codes start at 101, leaving a gap after the request codes.
        /// </summary>
        Status = 101,
        Handle = 102,
        Data = 103,
        Name = 104,
        Attributes = 105,
    }
}
