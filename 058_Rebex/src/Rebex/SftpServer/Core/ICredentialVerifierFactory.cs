/*
 * Factory contract that builds a CredentialVerifier from a Serilog logger, a user session and a
 * credential.
 */
using Serilog;

namespace Rebex.SftpServer.Core;
using ILogger = Serilog.ILogger;

public interface ICredentialVerifierFactory
{
    CredentialVerifier Create(ILogger log, UserSession session, Credential credential);
}
