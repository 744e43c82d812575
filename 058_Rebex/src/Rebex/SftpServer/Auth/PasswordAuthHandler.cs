/*
 * Decides whether an SSH client's credentials let it log in as one configured user, logging each
 * outcome with a "name@ip" tag built once in the constructor. TryAuthenticateUser routes by
 * credential type. Username/password credentials follow the user's password mode: either a hash
 * check against the stored PwHash or a Windows logon. GSS credentials are compared against the
 * user's configured public keys. Every path returns Successful, Rejected or Error, and only the
 * Windows logon path can hand back impersonation data, which then owns the logon token.
 */
using System;
using System.Linq;
using System.Net;
using System.Security.Principal;
using Microsoft.Win32.SafeHandles;
using Rebex.Networking.SecureTransport;
using Rebex.Security.Authentication;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Users;
using Serilog;

namespace Rebex.SftpServer.Auth;

internal class PasswordAuthHandler
{
    private ILogger m_logger;
    private VerifyPasswordHashDelegate m_verifyHashDelegate;
    /// <summary>
    /// The one user this handler checks against; every check reads its settings and none of them
    /// changes it.
    /// </summary>
    private RuntimeUserConfigModel m_userModel;
    private readonly string m_clientIdString;

    public PasswordAuthHandler(ILogger logger, VerifyPasswordHashDelegate verifyHashDelegate,
        RuntimeUserConfigModel userModel, IPAddress clientIp)
    {
        m_logger = logger;
        m_verifyHashDelegate = verifyHashDelegate;
        m_userModel = userModel;
        m_clientIdString = $"{m_userModel.Name}@{clientIp}";
    }

    /// <summary>
    /// Any credential type other than the two handled here yields Error without touching the user
    /// model. impersonationData is set to null first so every return path leaves it assigned, and
    /// only the password path may replace it.
    /// </summary>
    public PublicKeyCredentialValidationResult TryAuthenticateUser(
#pragma warning disable CA1801
        SecretDataCredentials credentials,
#pragma warning restore CA1801
        out UserImpersonationData? impersonationData)
    {
        ArgumentNullException.ThrowIfNull(credentials);
        impersonationData = null;
        switch (credentials)
        {
            case UsernamePasswordCredentials passwordCredentials:
                return TryAuthenticateUserThroughPassword(passwordCredentials, m_verifyHashDelegate, out impersonationData);
            case SshGssClientCredentials gssCredentials:
                return TryAuthenticateUserThroughGss(gssCredentials);
            default:
                return PublicKeyCredentialValidationResult.Error;
        }
    }

    PublicKeyCredentialValidationResult VerifyPasswordAuthByLocalDb(
        UsernamePasswordCredentials credentials,
        VerifyPasswordHashDelegate verifyHashDelegate)
    {
        // Auth is never Disabled here because the caller returns earlier. A missing hash therefore
        // gives Rejected when password auth is Required and Error for any other mode.
        if (m_userModel.PwHash == null)
        {
            if (m_userModel.Auth == AuthenticationMode.Required)
            {
                m_logger.Warning("{ClientId} supplied a password but password is not set for the user.", m_clientIdString);
                return PublicKeyCredentialValidationResult.Rejected;
            }

            m_logger.Warning("{ClientId} supplied a password but password authentication is disabled for the user.", m_clientIdString);
            return PublicKeyCredentialValidationResult.Error;
        }

        // The comparison is left to the injected delegate, which receives the whole model and the
        // plaintext password.
        if (!verifyHashDelegate.Invoke(m_userModel, credentials.Password))
        {
            m_logger.Warning("{ClientId} supplied a password but the password doesn't match.", m_clientIdString);
            return PublicKeyCredentialValidationResult.Rejected;
        }

        m_logger.Information("{ClientId} authenticated using password.", m_clientIdString);
        return PublicKeyCredentialValidationResult.Successful;
    }

    PublicKeyCredentialValidationResult VerifyPasswordByWindowsAcc(
        UsernamePasswordCredentials credentials,
        out UserImpersonationData? impersonationData)
    {
        impersonationData = null;
        if (m_userModel.WindowsAccount == null)
        {
            m_logger.Warning(
                "{ClientId} supplied a password but Windows account is not associated for the user.",
                m_clientIdString);
            return PublicKeyCredentialValidationResult.Error;
        }

        // An account name that TargetUser cannot resolve counts as a failed login (Rejected),
        // while having no account configured at all returned Error above.
        if (!TargetUser.TryParse(m_userModel.WindowsAccount, out var windowsAccount))
        {
            m_logger.Warning(
                "{ClientId} supplied a password for Windows authentication as {WinAccount} but the account does not exist.",
                m_clientIdString,
                m_userModel.WindowsAccount);
            return PublicKeyCredentialValidationResult.Rejected;
        }

        // The logon is given the user's PwAuthMode, so ActiveDirectory and WindowsLocal users go
        // through the same call.
        if (!WindowsLogon.TryLogon(windowsAccount, credentials.Password, m_userModel.PwAuthMode,
                out var accessToken))
        {
            m_logger.Warning(
                "{ClientId} supplied a password for Windows authentication as {WinAccount} but the password doesn't match.",
                m_clientIdString,
                m_userModel.WindowsAccount);
            return PublicKeyCredentialValidationResult.Rejected;
        }

        // The token is kept only when impersonation is enabled, and UserImpersonationData then
        // owns it, so whoever receives that object must dispose it. Otherwise the token is
        // disposed here so the handle is not left open.
        if (m_userModel.UseUserImpersonation && accessToken != null)
            impersonationData = new UserImpersonationData(accessToken, windowsAccount, credentials.Password);
        else
            accessToken?.Dispose();

        m_logger.Information(
            "{ClientId} authenticated as {WinAccount} using password with Windows authentication.",
            m_clientIdString,
            m_userModel.WindowsAccount);
        return PublicKeyCredentialValidationResult.Successful;
    }

    PublicKeyCredentialValidationResult TryAuthenticateUserThroughPassword(
        UsernamePasswordCredentials cred,
        VerifyPasswordHashDelegate verifyHashDelegate,
        out UserImpersonationData? impersonationData)
    {
        if (cred == null) throw new ArgumentNullException(nameof(cred));
        impersonationData = null;
        // A Disabled password mode returns Error before any mode-specific check, which is why the
        // local and Windows checks below never see Disabled.
        if (m_userModel.Auth == AuthenticationMode.Disabled)
        {
            m_logger.Warning(
                "{ClientId} supplied a password but the user has password authentication disabled.",
                m_clientIdString);
            return PublicKeyCredentialValidationResult.Error;
        }

        switch (m_userModel.PwAuthMode)
        {
#pragma warning disable CA1416
            case PasswordAuthMode.Local:
                return VerifyPasswordAuthByLocalDb(cred, verifyHashDelegate);
            case PasswordAuthMode.ActiveDirectory:
            case PasswordAuthMode.WindowsLocal:
            // Any PwAuthMode other than Local, including values outside the named ones, falls
            // through to the Windows logon path.
            default:
                return VerifyPasswordByWindowsAcc(cred, out impersonationData);
#pragma warning restore CA1416
        }
    }

    PublicKeyCredentialValidationResult TryAuthenticateUserThroughGss(
        SshGssClientCredentials? cred)
    {
        if (cred == null) throw new ArgumentNullException(nameof(cred));
        if (m_userModel.PkAuth == AuthenticationMode.Disabled)
        {
            m_logger.Warning(
                "{ClientId} uses public key authentication but the user has PK authentication disabled.",
                m_clientIdString);
            return PublicKeyCredentialValidationResult.Error;
        }

        // With no keys configured, Required yields Rejected and any other enabled mode yields
        // Error, the same split the local password check uses for a missing hash.
        if (m_userModel.PublicKeys.Length == 0)
        {
            m_logger.Warning("{ClientId} supplied key but user has no associated keys", m_clientIdString);
            return (m_userModel.PkAuth == AuthenticationMode.Required)
                ? PublicKeyCredentialValidationResult.Rejected
                : PublicKeyCredentialValidationResult.Error;
        }

        // Succeeds if any configured key matches the client's key. On a mismatch the log records
        // the client key's algorithm, size and fingerprint.
        if (!m_userModel.PublicKeys.Any(x => x.IsConfiguredWith(cred.PublicKey)))
        {
            m_logger.Warning(
                "{ClientId} uses public key authentication but the keys do not match. " +
                "Client public key is {KeyAlgorithmId} {KeySize}-bit {Fingerprint}",
                m_clientIdString,
                cred.PublicKey.KeyAlgorithmId,
                cred.PublicKey.KeySize,
                cred.PublicKey.Fingerprint);
            return PublicKeyCredentialValidationResult.Rejected;
        }

        m_logger.Information(
            "{ClientId} authenticated using public key {Fingerprint}.",
            m_clientIdString,
            cred.PublicKey.Fingerprint);
        return PublicKeyCredentialValidationResult.Successful;
    }
}
