/*
 * Bundles the username, client IP and already accepted credential types for one authentication
 * attempt.
 */
using System.Net;

using Rebex.SftpServer.Users;

namespace Rebex.SftpServer;

public record AuthenticationContext(string Username, IPAddress ClientAddress, CredentialType AcceptedCredentials);
