/*
 * Turns an SFTP authentication request into typed credentials: a password-only request yields
 * password credentials, and a key-only request yields public-key credentials.
 */
using System;
using System.Security.Cryptography;

using Rebex.SftpServer.Server;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer;

public abstract record AuthenticationCredentials(CredentialType Type)
{
    /// <summary>
    /// If both or neither of password and key are set, no pattern matches and NotSupportedException
    /// is thrown.
    /// </summary>
    public static AuthenticationCredentials Create(SftpAuthenticationRequestEventArgs args) => args switch
    {
        { Password: { } password, PublicKey: null } => new PasswordCredentials(password),
        { Password: null, PublicKey: { } publicKey } => new PublicKeyCredentials(publicKey),
        _ => throw new NotSupportedException()
    };
}
