namespace Rebex
{
    /// <summary>
    /// Codes start at 1, so a default JJB of 0 matches no member. Texts with '{0}' need one format
    /// argument, and CrcMismatch needs four, {0} to {3}. Values 7 to 9, 11, 13 and 14 carry the
    /// same names as in MJB. However, InvalidPassword is 18 here and 19 there, so codes must not be
    /// converted between the two by number.
    /// </summary>
    internal enum JJB {
        /// <summary>
        /// Access to the remote file denied.
        /// </summary>
        AccessToRemoteFileDenied = 1,
        
        /// <summary>
        /// Access to the path '{0}' denied.
        /// </summary>
        AccessToPathDenied = 2,
        
        /// <summary>
        /// Duplicite item.
        /// </summary>
        DuplicateItem = 3,
        
        /// <summary>
        /// Corrupted input stream.
        /// </summary>
        CorruptedInputStream = 4,
        
        /// <summary>
        /// Item not found.
        /// </summary>
        ItemNotFound = 5,
        
        /// <summary>
        /// Invalid path.
        /// </summary>
        InvalidPath = 6,
        
        /// <summary>
        /// Invalid parameter passed to the method.
        /// </summary>
        InvalidParameter = 7,
        
        /// <summary>
        /// Odd name.
        /// </summary>
        OddName = 8,
        
        /// <summary>
        /// Corrupted archive.
        /// </summary>
        CorruptedArchive = 9,
        
        /// <summary>
        /// Corrupted encrypted data - wrong password or corrupted archive.
        /// </summary>
        CorruptedEncryptedData = 10,
        
        /// <summary>
        /// Another operation is pending.
        /// </summary>
        OperationPending = 11,
        
        /// <summary>
        /// Item cannot be changed.
        /// </summary>
        ItemCannotBeChanged = 12,
        
        /// <summary>
        /// Cannot start this operation while the object is in the error state.
        /// </summary>
        ErrorState = 13,
        
        /// <summary>
        /// Content is password-protected - password required.
        /// </summary>
        PasswordRequired = 14,
        
        /// <summary>
        /// Could not find a part of the path '{0}'.
        /// </summary>
        PathPartNotFound = 15,
        
        /// <summary>
        /// Input stream is not opened for reading.
        /// </summary>
        InputNotReadable = 16,
        
        /// <summary>
        /// Output stream is not opened for writing.
        /// </summary>
        OutputNotWritable = 17,
        
        /// <summary>
        /// Specified password is incorrect or encrypted data is corrupted.
        /// </summary>
        InvalidPassword = 18,
        
        /// <summary>
        /// Disc file not found - '{0}'.
        /// </summary>
        DiscFileNotFound = 19,
        
        /// <summary>
        /// Added entry {0} with diferent CRC {1} {2};{3}.
        /// </summary>
        CrcMismatch = 20,
    }

    /// <summary>
    /// Codes also start at 1, so 0 matches no member. Texts with '{0}' need one format argument
    /// when they are formatted.
    /// </summary>
    internal enum MJB {
        /// <summary>
        /// Access denied, disc is full or filename/path is wrong.
        /// </summary>
        AccessDenied = 1,
        
        /// <summary>
        /// Cannot communicate with the remote server.
        /// </summary>
        CommunicationFailed = 2,
        
        /// <summary>
        /// Corrupted data was received from the remote server.
        /// </summary>
        CorruptedServerData = 3,
        
        /// <summary>
        /// Could not initialize the object correctly.
        /// </summary>
        InitializationFailed = 4,
        
        /// <summary>
        /// The remote server cannot complete the requested operation.
        /// </summary>
        ServerCannotComplete = 5,
        
        /// <summary>
        /// Invalid syntax in parameter '{0}'.
        /// </summary>
        InvalidSyntax = 6,
        
        /// <summary>
        /// Invalid parameter passed to the method.
        /// </summary>
        InvalidParameter = 7,
        
        /// <summary>
        /// Odd name.
        /// </summary>
        OddName = 8,
        
        /// <summary>
        /// Corrupted archive.
        /// </summary>
        CorruptedArchive = 9,
        
        /// <summary>
        /// Corrupted data or wrong password.
        /// </summary>
        CorruptedDataOrWrongPassword = 10,
        
        /// <summary>
        /// Another operation is pending.
        /// </summary>
        OperationPending = 11,
        
        /// <summary>
        /// Disk file already exists - '{0}'.
        /// </summary>
        DiskFileExists = 12,
        
        /// <summary>
        /// Cannot start this operation while the object is in the error state.
        /// </summary>
        ErrorState = 13,
        
        /// <summary>
        /// Content is password-protected - password required.
        /// </summary>
        PasswordRequired = 14,
        
        /// <summary>
        /// Corrupted item in '{0}' entry.
        /// </summary>
        CorruptedItem = 15,
        
        /// <summary>
        /// Unsupported compression method '{0}'.
        /// </summary>
        UnsupportedCompression = 16,
        
        /// <summary>
        /// Unsupported encryption method '{0}'.
        /// </summary>
        UnsupportedEncryption = 17,
        
        /// <summary>
        /// Reading from non-readable stream.
        /// </summary>
        StreamNotReadable = 18,
        
        /// <summary>
        /// Invalid decryption password.
        /// </summary>
        InvalidPassword = 19,
        
        /// <summary>
        /// Corrupted archive entry '{0}'.
        /// </summary>
        CorruptedEntry = 20,
        
        /// <summary>
        /// Corrupted archive, invalid jump.
        /// </summary>
        InvalidJump = 21,
        
        /// <summary>
        /// Input and output streams cannot be the same.
        /// </summary>
        SameStreams = 22,
        
        /// <summary>
        /// Zip64 feature is required ({0}). 
        /// </summary>
        Zip64Required = 23,
        
        /// <summary>
        /// Item is encrypted but no password has been provided.
        /// </summary>
        PasswordMissing = 24,
        
        /// <summary>
        /// CRC error in '{0}' entry.
        /// </summary>
        CrcError = 25,
        
        /// <summary>
        /// Item '{0}' is encrypted but current account settings cannot decrypt it.
        /// </summary>
        CannotDecrypt = 26,
    }

    /// <summary>
    /// Unlike JJB and MJB, 0 is a member here, so a default value reads as Valid.
    /// </summary>
    internal enum QJB {
        /// <summary>
        /// Certificate is valid.
        /// </summary>
        Valid = 0,
        
        /// <summary>
        /// Security identity is unknown or unsupported.
        /// </summary>
        UnknownIdentity = 1,
        
        /// <summary>
        /// Invalid or corrupted zip archive file.
        /// </summary>
        CorruptedArchive = 2,
    }

    /// <summary>
    /// Starts at 0, so a default value reads as UnsupportedEncryption. That text and
    /// UnsupportedCompression each need one format argument.
    /// </summary>
    internal enum RJB {
        /// <summary>
        /// Content encrypted using the '{0}' type is not supported.
        /// </summary>
        UnsupportedEncryption = 0,
        
        /// <summary>
        /// Content encrypted using additional cryptography is not supported.
        /// </summary>
        UnsupportedAdditionalEncryption = 1,
        
        /// <summary>
        /// Content compressed using the '{0}' type is not supported.
        /// </summary>
        UnsupportedCompression = 2,
        
        /// <summary>
        /// Content compressed in streaming mode is not supported.
        /// </summary>
        UnsupportedStreamingMode = 3,
    }
}
