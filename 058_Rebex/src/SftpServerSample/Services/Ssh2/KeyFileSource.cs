namespace SftpServerSample.Services.Ssh2;

/// <summary>
/// key source read from a file
/// </summary>
public sealed record KeyFileSource(string Path, bool Flag, yhibi xyhsa) : vagpw(xyhsa);
