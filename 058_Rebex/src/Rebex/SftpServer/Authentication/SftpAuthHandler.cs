/*
 * Decides SSH sign-in requests for one configured user and answers each with an SshState.
 * Authenticate routes password requests to either a local hashed-password check or a Windows
 * account logon, and public key requests to a match against the user's stored keys. NoAuthMethod
 * means the method is not offered, so the client may try another, while AccessDenied rejects the
 * credentials. Only the Windows logon path can fill the out SshAuthResult, and the caller then
 * owns its token. Every branch logs through the shared logger with the same client prefix.
 */
using Rebex.Net;
using System;
using System.Linq;
using System.Net;
using Microsoft.Win32.SafeHandles;
using Rebex.SftpServer.Authentication;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Credentials;
using Rebex.SftpServer.Users;
using Serilog;

namespace Rebex.SftpServer.Authentication;

using static SshState;

internal class SftpAuthHandler
{
    private readonly string _clientDescription;
    private readonly ILogger _logger;
    private readonly PasswordValidator _passwordValidator;
    private User _user;

    public SftpAuthHandler(ILogger logger, PasswordValidator passwordValidator, User user, IPAddress remoteEndpoint)
    {
        _logger = logger;
        _passwordValidator = passwordValidator;
        _user = user;
        _clientDescription = $"{_user.Name}@{remoteEndpoint}";
    }

    /// <summary>
    /// info is cleared first, so the public key path and any other request type leave it null.
    /// Unknown request types get NoAuthMethod, not AccessDenied.
    /// </summary>
    public SshState Authenticate(SshAuthRequest arg, out SshAuthResult? info)
    {
        ArgumentNullException.ThrowIfNull(arg);
        info = null;
        return arg switch
        {
            SshPasswordRequest password => HandlePassword(password, _passwordValidator, out info),
            SshPublicKeyRequest publicKey => HandlePublicKey(publicKey),
            _ => NoAuthMethod
        };
    }

    /// <summary>
    /// Without a stored password, a Required mode rejects the attempt outright, while other modes
    /// only withdraw the method so the client can fall back to a public key.
    /// </summary>
    private SshState HandleLocalPasswordAttempt(SshPasswordRequest arg, PasswordValidator passwordValidator)
    {
        if (_user.Password is null)
        {
            if (_user.PasswordMode == AuthenticationMode.Required)
            {
                _logger.Warning("[{@Client}] Password authentication is required, but the user has no password.", _clientDescription);
                return AccessDenied;
            }
            _logger.Warning("[{@Client}] Requested password authentication, but the user has no password.", _clientDescription);
            return NoAuthMethod;
        }

        // The validator delegate alone decides whether the cleartext matches the user's stored
        // password.
        if (!passwordValidator.Invoke(_user, arg.Password))
        {
            _logger.Warning("[{@Client}] The password is wrong.", _clientDescription);
            return AccessDenied;
        }

        _logger.Debug("[{@Client}] Password authentication has passed.", _clientDescription);
        return Succeeded;
    }

    /// <summary>
    /// Reached for every PasswordAuth value other than Local.
    /// </summary>
    private SshState HandleAgentAuthAttempt(SshPasswordRequest arg, out SshAuthResult? info)
    {
        info = null;
        // The Windows account must be set
        if (_user.UserName is null)
        {
            _logger.Warning("[{@Client}] The user does not have a Windows account specified.", _clientDescription);
            return NoAuthMethod;
        }

        // A configured but unparseable account name is a configuration fault, so it denies access
        // instead of withdrawing the method.
        if (!WindowsUserId.CanParseUserName(_user.UserName, out var idInfo))
        {
            _logger.Warning("[{@Client}] The Windows account is in an invalid format: {@UserName}", _clientDescription, _user.UserName);
            return AccessDenied;
        }

        // The user must be able to sign in
        if (!LogonUserHandler.LogonUser(idInfo, arg.Password, _user.PasswordAuth, out var hToken))
        {
            _logger.Warning("[{@Client}] Failed to log on to the user from the Windows user: {@UserName}", _clientDescription, _user.UserName);
            return AccessDenied;
        }

        // The token is only kept if the user is impersonated
        if (_user.Impersonate && hToken is not null)
        {
            // The token is handed to the result, and whoever receives info must dispose it. If
            // logon succeeds with a null token, sign-in still succeeds but info stays null.
            info = new SshAuthResult(hToken, idInfo, arg.Password);
        }
        else
        {
            // Without impersonation the token is not needed after the logon check, so it is
            // released at once.
            hToken?.Dispose();
        }

        _logger.Debug("[{@Client}] Logged on to the Windows user: {@UserName}", _clientDescription, _user.UserName);
        return Succeeded;

    }

    private SshState HandlePassword(SshPasswordRequest arg, PasswordValidator passwordValidator, out SshAuthResult? info)
    {
        ArgumentNullException.ThrowIfNull(arg);

        info = null;
        // A disabled password mode withdraws the method before any credential is examined.
        if (_user.PasswordMode == AuthenticationMode.Disabled)
        {
            _logger.Warning("[{@Client}] Requested password authentication, but password authentication is prohibited for the user.", _clientDescription);
            return NoAuthMethod;
        }

        return _user.PasswordAuth switch
        {
            PasswordAuthMode.Local => HandleLocalPasswordAttempt(arg, passwordValidator),
            _ => HandleAgentAuthAttempt(arg, out info)
        };
    }

    private SshState HandlePublicKey(SshPublicKeyRequest keyData)
    {
        ArgumentNullException.ThrowIfNull(keyData);

        if (_user.PublicKeyMode == AuthenticationMode.Disabled)
        {
            _logger.Warning("[{@Client}] Requested public key authentication, but the user creator has not allowed this sign-in method.", _clientDescription);
            return NoAuthMethod;
        }
        // Empty keys deny access only when public key sign-in is Required; otherwise the method is
        // simply not offered.
        if (_user.PublicKeys.Length == 0)
        {
            _logger.Warning("[{@Client}] Requested public key authentication, but the user creator has not provided any public keys yet.", _clientDescription);
            return _user.PublicKeyMode == AuthenticationMode.Required ? AccessDenied : NoAuthMethod;
        }
        // The offered key must equal at least one configured key; on a mismatch, its algorithm,
        // size and fingerprint are logged to help trace the cause.
        if (!_user.PublicKeys.Any(k => k.IsEqual(keyData.PublicKey)))
        {
            _logger.Warning("[{@Client}] Requested public key authentication, but the public keys do not match: {@Algorithm} {@KeySize} {@Fingerprint}",
                _clientDescription, keyData.PublicKey.Algorithm, keyData.PublicKey.KeySize, keyData.PublicKey.Fingerprint);
            return AccessDenied;
        }
        _logger.Debug("[{@Client}] Public key sign-in has succeeded: {@Fingerprint}", _clientDescription, keyData.PublicKey.Fingerprint);
        return Succeeded;
    }
}
