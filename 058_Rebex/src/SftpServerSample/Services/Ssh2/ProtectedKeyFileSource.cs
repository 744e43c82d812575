namespace SftpServerSample.Services.Ssh2;

/// <summary>
/// key source read from a file that may be protected by a password
/// </summary>
public sealed record ProtectedKeyFileSource(string Path, string? Password, yhibi xyhsa) : vagpw(xyhsa);
