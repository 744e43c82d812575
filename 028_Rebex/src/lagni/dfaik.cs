/*
 * Defines uint status codes from 0 to 14 and an interface resolving a path within a session and
 * context.
 */
namespace lagni {
    internal enum StatusCode : uint {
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
        /// Shares value 9 with InvalidHandle, so both names compare equal.
        /// </summary>
        InvalidHandleAlias = 9u,
        NoSuchPath = 10u,
        FileAlreadyExists = 11u,
        WriteProtect = 12u,
        NoMedia = 13u,
        NoSpaceOnFilesystem = 14u,
    }

    internal interface IRequestResolver {
        lkhad Resolve(hbqvb session, string path, wsqhv context);
    }
}
