/*
 * Decides one SSH authentication attempt for a single, already resolved user and client address.
 * Authenticate dispatches on the request type. Password requests go either to a local hash check
 * through the supplied delegate or to a Windows logon, and public-key requests are matched against
 * the user's configured keys. Any other request type tells the server to continue with another
 * method. Each outcome is Authenticated, Rejected or ContinueWithAlternateAuthentication and is
 * logged with a prefix built once from the username and address. A Windows logon may hand back a
 * ClientContext that owns the token.
 */
using System;
using System.Linq;
using System.Net;
using Microsoft.Win32.SafeHandles;
using Rebex.SftpServer;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Users;
using Serilog;

namespace DorviFen.Interactive.Util;

internal class UserAuthenticator
{
    private readonly ILogger _logger;
    private readonly AuthenticateFSUserDelegate _authenticate;
    private readonly RuntimeUser _user;

    /// <summary>
    /// Precomputed "name from address" prefix reused in every log entry.
    /// </summary>
    private readonly string _userInfo;

    public UserAuthenticator(ILogger logger, AuthenticateFSUserDelegate authenticate, RuntimeUser user,
        IPAddress remote)
    {
        _logger = logger;
        _authenticate = authenticate;
        _user = user;
        _userInfo = $"{user.Username} from {remote}";
    }

    public AuthenticationResult Authenticate(RequestAuthParams authParams, out ClientContext? context)
    {
        // Assigned first so the out value stays null for public-key requests and unrecognized
        // request types, which never create a context.
        context = null;
        ArgumentNullException.ThrowIfNull(authParams);

        switch (authParams)
        {
            case RequestAuthParamsPassword passwd:
                return AuthenticatePassword(passwd, _authenticate, out context);
            case RequestAuthParamsPublicKey pubkey: return AuthenticatePublicKey(pubkey);
        }

        return AuthenticationResult.ContinueWithAlternateAuthentication;
    }

    private AuthenticationResult AuthenticateLocalPassword(RequestAuthParamsPassword request,
        AuthenticateFSUserDelegate authenticateFsUser)
    {
        // A missing hash rejects in Required mode; in any other enabled mode the client may still
        // try another method.
        if (_user.PasswordHash is null)
        {
            if (_user.PasswordAuthenticationMode == AuthenticationMode.Required)
            {
                _logger.Warning(
                    "{userInfo} - No password hash for user. Denying authentication ",
                    _userInfo);
                return AuthenticationResult.Rejected;
            }

            _logger.Warning(
                "{userInfo} - No password hash for user. Trying other authentication methods",
                _userInfo);
            return AuthenticationResult.ContinueWithAlternateAuthentication;
        }

        // The supplied delegate, not this class, checks the password; a false result rejects
        // without offering other methods.
        if (authenticateFsUser(_user, request.Password) == false)
        {
            _logger.Warning("{userInfo} - Invalid password", _userInfo);
            return AuthenticationResult.Rejected;
        }

        _logger.Information("{userInfo} - Successfully authenticated by password",
            _userInfo);
        return AuthenticationResult.Authenticated;
    }

    private AuthenticationResult AuthenticateWindowsPassword(RequestAuthParamsPassword request,
        out ClientContext? context)
    {
        context = null;
        if (_user.WindowsAccount is null)
        {
            _logger.Warning("{userInfo} - Windows account mode enabled but account is missing",
                _userInfo);
            return AuthenticationResult.ContinueWithAlternateAuthentication;
        }

        // An account name that does not parse to a SID rejects the attempt instead of deferring to
        // another method.
        if (!AccountSid.TryParse(_user.WindowsAccount, out var accSid))
        {
            _logger.Warning("{userInfo} - Invalid Windows account {sid}",
                _userInfo, _user.WindowsAccount);
            return AuthenticationResult.Rejected;
        }

        // A failed Windows logon rejects the attempt outright.
        if (!LogonByWindowsUser.TryGetUserToken(accSid, request.Password, _user.PasswordAuth,
                out SafeAccessTokenHandle? tokenHandle))
        {
            _logger.Warning("{userInfo} - Failed to get impersonating token for user {sid}",
                _userInfo, _user.WindowsAccount);
            return AuthenticationResult.Rejected;
        }

        // The new ClientContext takes ownership of the token, and the caller must dispose it, only
        // when keys are to be included from this account. Otherwise the token is disposed here at
        // once because nothing else holds it.
        if (_user.IncludeKeysFrom && tokenHandle != null)
            context = new ClientContext(tokenHandle, accSid, request.Password);
        else
            tokenHandle?.Dispose();

        _logger.Information("{userInfo} - Successfully authenticated by Windows account {sid}",
            _userInfo, _user.WindowsAccount);
        return AuthenticationResult.Authenticated;
    }

    private AuthenticationResult AuthenticatePassword(RequestAuthParamsPassword request,
        AuthenticateFSUserDelegate authenticateFsUser, out ClientContext? context)
    {
        ArgumentNullException.ThrowIfNull(request);
        context = null;

        if (_user.PasswordAuthenticationMode == AuthenticationMode.Disabled)
        {
            _logger.Warning("{userInfo} - Password authentication mode disabled",
                _userInfo);
            return AuthenticationResult.ContinueWithAlternateAuthentication;
        }

        // Every backend other than Local takes the Windows logon path.
        if (_user.PasswordAuth == PasswordAuthMode.Local)
            return AuthenticateLocalPassword(request, authenticateFsUser);

        return AuthenticateWindowsPassword(request, out context);
    }

    private AuthenticationResult AuthenticatePublicKey(RequestAuthParamsPublicKey request)
    {
        ArgumentNullException.ThrowIfNull(request);

        if (_user.PublicKeyAuthenticationMode == AuthenticationMode.Disabled)
        {
            _logger.Warning("{userInfo} - Public Key authentication mode disabled", _userInfo);
            return AuthenticationResult.ContinueWithAlternateAuthentication;
        }

        // An empty key list rejects only in Required mode; otherwise the client may try another
        // method.
        if (_user.PublicKey.Length == 0)
        {
            _logger.Warning("{userInfo} - No public keys for user. Denying authentication",
                _userInfo);

            if (_user.PublicKeyAuthenticationMode == AuthenticationMode.Required)
                return AuthenticationResult.Rejected;
            else
                return AuthenticationResult.ContinueWithAlternateAuthentication;
        }

        // Accepts when any configured key matches the offered key through UserPublicKey.Match.
        if (_user.PublicKey.Any(x => x.Match(request.Key)))
        {
            _logger.Information("{userInfo} public key {fingerprint} accepted",
                _userInfo, request.Key.Fingerprint);
            return AuthenticationResult.Authenticated;
        }

        _logger.Warning(
            "{userInfo} public key (type={type}, fingerprint={fingerprint}) does not match configured keys",
            _userInfo, request.Key.KeyAlgorithm, request.Key.KeySize, request.Key.Fingerprint);

        // A key that matches no configured key rejects outright rather than deferring to another
        // method.
        return AuthenticationResult.Rejected;
    }
}
