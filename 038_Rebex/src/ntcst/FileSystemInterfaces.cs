using System;
using System.Threading.Tasks;

namespace ntcst;

/// <summary>
/// Represents a file system.
/// </summary>
internal interface IFileSystem
{
    IFileSystemEntry OpenEntry(string path, string pattern);

    /// <summary>
    /// The mode and access must be consistent; for example, Truncate needs Write access.
    /// </summary>
    IFileStreamHandle Open(string path, FileCreationMode mode, FileAccessFlags access);

    void DeleteFile(string path);

    void CreateDirectory(string path);

    void DeleteDirectory(string path);

    erpaw GetInfo(string path);

    void SetInfo(string path, erpaw info);

    /// <summary>
    /// Both paths are full paths, and whether an existing target is replaced depends on the
    /// implementation.
    /// </summary>
    void Move(string sourcePath, string targetPath);

    void Copy(string sourcePath, string targetPath);

    ylncn GetDriveInfo();
}

/// <summary>
/// Provides a file system.
/// </summary>
internal interface IFileSystemProvider
{
    IFileSystem FileSystem { get; }
}

/// <summary>
/// Represents an open file system item.
/// </summary>
internal interface IFileSystemItem
{
    /// <summary>
    /// Passing commit as false tells the implementation not to keep the changes.
    /// </summary>
    void Close(bool commit);

    void SetInfo(erpaw info);
}

/// <summary>
/// Represents an open file system entry.
/// </summary>
internal interface IFileSystemEntry : IFileSystemItem
{
    erpaw GetInfo();
}

/// <summary>
/// Represents an open file stream.
/// </summary>
internal interface IFileStreamHandle : IFileSystemItem
{
    long Length { get; }

    int Read(byte[] buffer, int offset, int count);

    void Write(byte[] buffer, int offset, int count);

    /// <summary>
    /// The origin comes first, then the offset, which is the opposite of the order Stream.Seek
    /// uses.
    /// </summary>
    long Seek(SeekReference origin, long offset);

    void Flush();
}

/// <summary>
/// Represents an open file stream with asynchronous operations.
/// </summary>
internal interface IAsyncStreamHandle : swkwz
{
    long Seek(SeekReference origin, long offset);

    ValueTask<int> ReadAsync(byte[] buffer, int offset, int count);

    Task WriteAsync(byte[] buffer, int offset, int count);

    Task FlushAsync();
}

internal enum FileCreationMode : int
{
    CreateNew = 1,
    Create = 2,
    Open = 3,
    OpenOrCreate = 4,
    Truncate = 5,
}

[Flags]
internal enum FileAccessFlags : int
{
    Read = 1,
    Write = 2,
    /// <summary>
    /// ReadWrite is 3, which is Read and Write together.
    /// </summary>
    ReadWrite = 3,
}

internal enum SeekReference : int
{
    /// <summary>
    /// These values match SeekOrigin, so a direct cast works.
    /// </summary>
    Begin = 0,
    Current = 1,
    End = 2,
}

/// <summary>
/// System error codes.
/// </summary>
internal enum Win32Error : int
{
    /// <summary>
    /// These values are Windows system error codes and must keep their numbers exactly.
    /// </summary>
    FileNotFound = 2,
    PathNotFound = 3,
    AccessDenied = 5,
    InvalidHandle = 6,
    NoMoreFiles = 18,
    Seek = 25,
    WriteFault = 29,
    ReadFault = 30,
    SharingViolation = 32,
    HandleDiskFull = 39,
    FileExists = 80,
    InvalidParameter = 87,
    OpenFailed = 110,
    DiskFull = 112,
    InvalidName = 123,
    DirectoryNotEmpty = 145,
    AlreadyExists = 183,
    FileNameTooLong = 206,
    InvalidDirectory = 267,
}
