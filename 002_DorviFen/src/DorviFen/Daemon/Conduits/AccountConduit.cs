/*
 * Handles SFTP server events for connections, authentication, authorization, logging and session
 * end. Network checks go to an injected predicate, and login decisions come from the event
 * conduit. Per-operation checks go to the authorization conduit, which reads the Scope of the
 * account's Credentials. Authentication attaches a MetaData record holding a credential type and a
 * state object. When the session ends, that state and the credential are disposed and the account
 * is dropped from the expire conduit.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using Rebex.Net;
using Rebex.SftpServer;
using Rebex.SftpServer.EventArg;
using Rebex.FileServer;
using Rebex.SftpServer.Users;
using Rebex.FileAccess;
using Rebex.SftpServer.Providers;
using Rebex.SftpServer.Accounts;
using Rebex.Logging;
using Serilog;
using Serilog.Context;
using Rebex.SftpServer.Authorization;
using Dorvifen.Common.Authentication;
using static Dorvifen.Common.Utility.Exceptions;
using Serilog.Core;
using zclgv;

namespace Dorvifen.Daemon.Conduits;

public sealed class AccountConduit
{
    private readonly Func<IPAddress, bool> _OnNetworkValidation;
    private readonly ExpireConduit _expireConduit;
    private readonly EventConduit _eventConduit;
    private readonly AuthorizationConduit _authorization;

    public AccountConduit(
        Func<IPAddress, bool> ov,
        ExpireConduit xc,
        EventConduit ec,
        AuthorizationConduit ac)
    {
        this._OnNetworkValidation = ov;
        this._expireConduit = xc;
        this._eventConduit = ec;
        this._authorization = ac;
    }

    public void OnAuthentication(object? sender, AuthenticationEventArgs e)
    {
        // On the first attempt there is no MetaData yet, so a record with the default credential
        // type and a null state is used. Later attempts reuse the stored record.
        if (e.Context.State is not MetaData iStateData)
        {
            iStateData = new MetaData(default, default);
        }

        var iState = iStateData;

        var context = Context.Configuration.From(e);

        var logger = new PrefixedLogger(Log.Logger, "[{SessionId}] ", new object[] { e.Context.Id });

        var @event = new Deployment.Event(e.UserName, e.ClientAddress, iState.CredentialType);

        var icfg = _eventConduit.Send(logger, @event, context);

        // The credential type always comes from the conduit's answer. A state that is already
        // stored is kept, and the conduit's state is used only when none exists.
        iState = new MetaData(icfg.CredentialType, iState.State ?? icfg.State);

        // Scoped supplies password credentials tied to the state, and Deferred supplies only the
        // metadata. Hold, Held and PurgedOfPermissions remit without a message, while Decay and
        // EndOfExecution remit with a 430 message. Any other value throws.
        switch (icfg.Interpretation)
        {
            case Deployment.Interpretation.Scoped:
                {
                    // A scoped answer with null credentials throws instead of logging the user in.
                    if (icfg.Credentials is null)
                        throw new InvalidOperationException("Missing credentials for a scoped interpretation.");

                    var cred = Credentials.Password(icfg.Credentials, iState.State);

                    e.Provide(cred, iState);

                    return;
                }
            case Deployment.Interpretation.Deferred:
                {
                    e.Provide(iState);
                    return;
                }
            case Deployment.Interpretation.Hold:
            case Deployment.Interpretation.Held:
            case Deployment.Interpretation.PurgedOfPermissions:
                {
                    e.Remit();
                    return;
                }
            case Deployment.Interpretation.Decay:
                {
                    e.Message = "430 Access denied";
                    e.Remit();
                    return;
                }
            case Deployment.Interpretation.EndOfExecution:
                {
                    e.Message = "430 Invalid or expired credentials";
                    // Break falls through to the Remit call after the switch, so the user is
                    // remitted with this message.
                    break;
                }
            default: throw Pending(new NotSupportedException());
        }

        e.Remit();
    }

    public void OnNetworkValidation(object? sender, NetworkValidationEventArgs e)
    {
        Log.Debug("> {IPAddress} connected", e.RemoteEndPoint);

        // A false result rejects the connection, and a true result leaves IsValid as it was.
        if (!_OnNetworkValidation(e.RemoteEndPoint))
        {
            Log.Information("Blocking connection from unauthorized network {IPAddress}.", e.RemoteEndPoint);

            e.IsValid = false;
        }
    }

    public void OnLogEvent(object? sender, LogEventArgs e)
    {
        const string m = @"Sftp-Log {Message}";
        const string n = @"Sftp-Log {AccountName}";

        // Exceptions the filter rejects are not logged at all. Expected ones become warnings
        // carrying only the message, and the rest become errors that include the exception.
        if (!ExceptionFilter.ShouldLog(e.Exception))
            return;

        if (ExceptionFilter.IsExpected(e.Exception))
            Log.Warning(m, e.Exception?.Message, e.Account?.AccountName, e.LocalPort, e.Account?.ClientAddress);
        else
            Log.Error(e.Exception, n, e.Account?.AccountName, e.LocalPort, e.Account?.ClientAddress);
    }

    public void OnSessionEnd(object? sender, ConnectionEventArgs e)
    {
        const string l = @"Session terminated {User}|{LocalPort}|{RemotePort}|{RemoteIPAddress}|{IsAuthenticated}|{SessionGuid}";

        Log.Debug(l, e.Account.AccountName, e.Account.Id);

        // The state is disposed only when the account carries MetaData, and the credential only
        // when it implements IDisposable.
        if (e.Account.State is MetaData s)
        {
            s.State?.Dispose();
        }

        (e.Account.Credential as IDisposable)?.Dispose();

        _expireConduit.DropForward(e.Account);
    }

    public void OnAccountAuthorization(object? sender, AccountAuthorizationEventArgs e)
    {
        const string m =  @"Authorization for pending {AccountName}";

        Log.Information(m, e.Account.Id, e.Path, e.TargetPath, e.Operation);

        // The cast requires the credential to be a Credentials instance. A true result allows the
        // operation, and anything else denies it.
        if (_authorization.Authorize(e.Operation, e.Path, e.TargetPath, ((Credentials)e.Credential).Scope))
        {
            e.Allow();
            return;
        }

        e.Deny();
    }

    /// <summary>
    /// The properties are init-only and Deconstruct allows positional unpacking, so each change in
    /// OnAuthentication builds a new record.
    /// </summary>
    private record MetaData
    {
        public MetaData(CredentialType credentialType, Ctx.State? state)
        {
            CredentialType = credentialType;

            State = state;
        }

        public void Deconstruct(out CredentialType credentialType, out Ctx.State? state)
        {
            credentialType = this.CredentialType;

            state = this.State;
        }

        public CredentialType CredentialType { get; init; }
        public Ctx.State? State { get; init; }
    }
}
