using System.Net;
using YamlDotNet.Serialization;

namespace Rebex.SftpServer;

/// <summary>
/// Describes the subject of an authentication request: a name, an IP address and the credential type used.
/// </summary>
public record SftpServer(string Address, IPAddress IpAddress, Users.CredentialType CredentialType);
