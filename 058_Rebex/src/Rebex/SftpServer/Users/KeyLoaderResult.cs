namespace Rebex.SftpServer.Users;

/// <summary>
/// Used when loading keys failed.
/// </summary>
/// <param name="Error">Error message describing the failure.</param>
public sealed record KeyLoaderResultError(string Error) : KeyLoaderResult;

/// <summary>
/// Used when keys were loaded from a directory.
/// </summary>
/// <param name="Path">Key path for referencing.</param>
/// <param name="Keys">Public keys loaded</param>
public sealed record KeyLoaderResultDirectory(string Path, PublicKey[] Keys) : KeyLoaderResult;
