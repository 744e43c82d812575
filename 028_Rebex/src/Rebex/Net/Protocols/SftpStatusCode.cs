/*
 * SFTP status codes carried in Status replies, where 0 means success.
 */
using Rebex.IO;

namespace Rebex.Net.Protocols
{
    internal enum SftpStatusCode : uint
    {
        Ok = 0u,
        EndOfFile = 1u,
        NoSuchFile = 2u,
        PermissionDenied = 3u,
        Failure = 4u,
        BadMessage = 5u,
        NoConnection = 6u,
        ConnectionLost = 7u,
        OperationUnsupported = 8u,
        InvalidHandle = 9u,
        /// <summary>
        /// BadHandle has the same value, 9, as InvalidHandle, so either name matches that code.
        /// </summary>
        BadHandle = 9u,
        NoSuchPath = 10u,
        FileAlreadyExists = 11u,
        WriteProtect = 12u,
        NoMedia = 13u,
    }
}
