namespace SftpServerSample.Services.Ssh2;

/// <summary>
/// named group of key sources
/// </summary>
public sealed record KeySourceGroup(string Name, vagpw[] Sources) : sgmky;
