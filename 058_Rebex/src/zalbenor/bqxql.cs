/*
 * Immutable record that pairs a user with the origin of a login attempt, the credential type used
 * and extra details; the constructor sets four read-only fields once, and each property returns
 * one of them unchanged.
 */
using System.Diagnostics;
using Rebex.SftpServer.Users;

namespace zalbenor;

public class bqxql {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly lrbsp user;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly kfvmv details;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly wzevh origin;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly CredentialType credentialType;

    public bqxql(lrbsp user, wzevh origin, CredentialType credentialType, kfvmv details) {
        this.credentialType = credentialType;
        this.user = user;
        this.origin = origin;
        this.details = details;
    }

    public lrbsp dlgat => user;

    public kfvmv ggsbl => details;

    public wzevh evhfi => origin;

    public CredentialType yyzeh => credentialType;
}
