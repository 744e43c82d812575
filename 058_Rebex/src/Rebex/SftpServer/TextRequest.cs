// ReSharper disable once CheckNamespace
namespace Rebex.SftpServer;

/// <summary>
/// Request carrying a single text value
/// </summary>
public sealed record TextRequest( string Text ) : CrossDomainRequest;
