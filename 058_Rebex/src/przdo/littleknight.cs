/*
 * Tracks whether SFTP users are blocked, and models credentials and login attempts. mheoe combines
 * two stores: per-user states (eudib), which pqpax fills, and login histories (dcvie), which each
 * login updates under the lockout policy. A user counts as blocked if either source says so. zqvwy
 * and kincm give value equality over a runtime type key plus their fields. jreeg, drwab and xxuxe
 * are jloii variants that decide from user settings whether the presented credential types suffice
 * (yufgu), and in the first two what nxppy returns.
 */
namespace przdo;

public class mheoe(global::przdo.dcvie loginHistories, global::przdo.eudib userStates, global::przdo.afpvu lockoutPolicy) : global::przdo.ojisc
{
    private readonly global::przdo.afpvu lockoutPolicy = lockoutPolicy;
    private readonly global::przdo.dcvie loginHistories = loginHistories;
    private readonly global::przdo.eudib userStates = userStates;

    /// <summary>
    /// Passes bavsv a factory that builds a fresh pzlbl for userName with qmfwm set to until; a
    /// null until is passed on unchanged.
    /// </summary>
    public void pqpax(string userName, global::System.DateTime? until) => userStates.bavsv(userName, _ => new global::przdo.pzlbl(userName)
    {
        qmfwm = until,
    });

    /// <summary>
    /// Clears both sources of blocking: the explicit state is removed, then the failed-login count
    /// is reset.
    /// </summary>
    public void umihs(string userName)
    {
        this.RemoveUserState(userName);
        this.jbchi(userName);
    }

    private void RemoveUserState(string userName) => userStates.kligt(userName);

    /// <summary>
    /// The with-expression copies the history and changes only FailedLoginCount, keeping every
    /// other field.
    /// </summary>
    public void jbchi(string userName) => loginHistories.szoad(userName, history => history with
    {
        FailedLoginCount = 0,
    });

    /// <summary>
    /// Uses ghqij's result directly, unlike IsBlocked, which accepts a null history.
    /// </summary>
    public int szaxm(string userName) => loginHistories.ghqij(userName).FailedLoginCount;

    public bool ysitl(string userName)
        => IsBlocked(userStates.kpbqv(userName), loginHistories.ghqij(userName));

    /// <summary>
    /// Either source blocks on its own; a missing state or history counts as not blocked.
    /// </summary>
    private bool IsBlocked(global::przdo.pzlbl? state, global::Rebex.SftpServer.Users.UserLoginHistory? history)
        => IsBlockedByState(state) || IsBlockedByHistory(history);

    private bool IsBlockedByHistory(global::Rebex.SftpServer.Users.UserLoginHistory? history) => history?.IsLockedOut(this.lockoutPolicy) ?? false;

    private bool IsBlockedByState(global::przdo.pzlbl? state) => state?.zljan() ?? false;

    public void ctuaw(string userName)
    {
        // The login is recorded first and the state removed second, so a successful login also
        // clears a state set by pqpax.
        this.ihwii(userName, true);
        this.RemoveUserState(userName);
    }

    /// <summary>
    /// A failed login only updates the history; the user state is left as it is.
    /// </summary>
    public void uwkfu(string userName) => this.ihwii(userName, false);

    /// <summary>
    /// UpdateLoginHistoryOnLogin gets the same lockoutPolicy that IsBlockedByHistory later checks
    /// against.
    /// </summary>
    public void ihwii(string userName, bool successful) => loginHistories.szoad(userName, history => history.UpdateLoginHistoryOnLogin(this.lockoutPolicy, successful));

    public global::przdo.ngnim? bfaud(string userName)
    {
        global::przdo.pzlbl? state = userStates.kpbqv(userName);
        var history = loginHistories.ghqij(userName);

        // The result is built from both the state and the history even when only one of them
        // blocks; it is null when the user is not blocked.
        return this.IsBlocked(state, history) ? new global::przdo.ngnim(state, history, this.lockoutPolicy) : null;
    }
}

/// <summary>Credentials that can be used to authenticate a user with a credential storage backend. </summary>
public abstract class zqvwy : global::System.IEquatable<global::przdo.zqvwy>
{
    protected zqvwy(global::Rebex.SftpServer.Users.CredentialType credentialType)
        => this.ftwtd = credentialType;

    public abstract global::przdo.zqvwy vdazr();

    /// <summary>
    /// Equality key; a subclass that overrides it is never equal to an instance of another type,
    /// even with the same ftwtd.
    /// </summary>
    protected virtual global::System.Type rnvnw => typeof(global::przdo.zqvwy);

    public global::Rebex.SftpServer.Users.CredentialType ftwtd { get; init; }

    /// <summary>
    /// dhsqk wins when both are set. A null source, or one with neither set, throws
    /// NotSupportedException, because property patterns never match null.
    /// </summary>
    public static global::przdo.zqvwy rxtqq(global::przdo.vlzcy? source)
        => source switch
        {
            { dhsqk: not null } => new global::przdo.chlgm(source.dhsqk),
            { dbuqy: not null } => new global::przdo.flxtr(source.dbuqy),
            _ => throw new global::System.NotSupportedException(),
        };

    /// <summary>
    /// Output is two fixed strings, then the member text from zqdha, then a space if that wrote
    /// anything, then a closing brace.
    /// </summary>
    public override string ToString()
    {
        var builder = new global::System.Text.StringBuilder();
        builder.Append(global::af.av(11121));
        builder.Append(global::af.av(11115));
        if (this.zqdha(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    protected virtual bool zqdha(global::System.Text.StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException instead of overflowing when overridden
        // printers recurse deeply.
        global::System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append(global::af.av(11119));
        builder.Append(this.ftwtd.ToString());
        return true;
    }

    public static bool operator !=(global::przdo.zqvwy? left, global::przdo.zqvwy? right) => !(left == right);

    /// <summary>
    /// Two nulls compare equal; a null left operand with a non-null right gives false without
    /// calling Equals.
    /// </summary>
    public static bool operator ==(global::przdo.zqvwy? left, global::przdo.zqvwy? right) =>
        object.ReferenceEquals(left, right) || (left is not null && left.Equals(right));

    /// <summary>
    /// Combines the same members that Equals compares, so equal instances hash alike.
    /// </summary>
    public override int GetHashCode() =>
        global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(this.rnvnw) * -1521134295
        + global::System.Collections.Generic.EqualityComparer<global::Rebex.SftpServer.Users.CredentialType>.Default.GetHashCode(this.ftwtd);

    public override bool Equals(object? obj) => this.Equals(obj as global::przdo.zqvwy);

    public virtual bool Equals(global::przdo.zqvwy? other)
        => object.ReferenceEquals(this, other)
           || (other is not null
               && this.rnvnw == other.rnvnw
               && global::System.Collections.Generic.EqualityComparer<global::Rebex.SftpServer.Users.CredentialType>.Default.Equals(this.ftwtd, other.ftwtd));

    /// <summary>
    /// Copies only ftwtd; subclasses must copy their own fields.
    /// </summary>
    protected zqvwy(global::przdo.zqvwy original)
        => this.ftwtd = original.ftwtd;

    public void bmgoa(out global::Rebex.SftpServer.Users.CredentialType credentialType)
        => credentialType = this.ftwtd;
}

/// <summary>
/// Identifies a login attempt by user name, address and credential type, with value equality over
/// all three plus hpoum.
/// </summary>
public class kincm(string userName, global::System.Net.IPAddress address, global::Rebex.SftpServer.Users.CredentialType credentialType) : global::System.IEquatable<global::przdo.kincm?>
{
    protected virtual global::System.Type hpoum => typeof(global::przdo.kincm);

    public string lflkz { get; init; } = userName;
    public global::System.Net.IPAddress npfpd { get; init; } = address;
    public global::Rebex.SftpServer.Users.CredentialType dxiti { get; init; } = credentialType;

    public override string ToString()
    {
        var builder = new global::System.Text.StringBuilder();
        builder.Append(global::af.av(11023));
        builder.Append(global::af.av(11115));
        if (this.xsmbu(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    protected virtual bool xsmbu(global::System.Text.StringBuilder builder)
    {
        global::System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append(global::af.av(9445)).Append((object)this.lflkz).Append(global::af.av(9425)).Append((object)this.npfpd).Append(global::af.av(9412))
              .Append(this.dxiti.ToString());
        return true;
    }

    public static bool operator !=(global::przdo.kincm? left, global::przdo.kincm? right) => !(left == right);

    public static bool operator ==(global::przdo.kincm? left, global::przdo.kincm? right) =>
        object.ReferenceEquals(left, right) || (left is not null && left.Equals(right));

    /// <summary>
    /// Each step multiplies the running hash by -1521134295 and adds the next field's hash; a null
    /// lflkz or npfpd adds 0 through the default comparer.
    /// </summary>
    public override int GetHashCode() =>
        ((global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(this.hpoum) * -1521134295
          + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this.lflkz)) * -1521134295
         + global::System.Collections.Generic.EqualityComparer<global::System.Net.IPAddress>.Default.GetHashCode(this.npfpd)) * -1521134295
        + global::System.Collections.Generic.EqualityComparer<global::Rebex.SftpServer.Users.CredentialType>.Default.GetHashCode(this.dxiti);

    public override bool Equals(object? obj) => this.Equals(obj as global::przdo.kincm);

    /// <summary>
    /// Addresses are compared with IPAddress.Equals, so two separate instances holding the same
    /// address match.
    /// </summary>
    public virtual bool Equals(global::przdo.kincm? other)
        => object.ReferenceEquals(this, other)
           || (other is not null
               && this.hpoum == other.hpoum
               && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(this.lflkz, other.lflkz)
               && global::System.Collections.Generic.EqualityComparer<global::System.Net.IPAddress>.Default.Equals(this.npfpd, other.npfpd)
               && global::System.Collections.Generic.EqualityComparer<global::Rebex.SftpServer.Users.CredentialType>.Default.Equals(this.dxiti, other.dxiti));

    /// <summary>
    /// Clones through the copy constructor; a subclass that does not override this gets back a
    /// plain kincm.
    /// </summary>
    public virtual global::przdo.kincm ypgds() => new(this);

    protected kincm(global::przdo.kincm original)
        : this(original.lflkz, original.npfpd, original.dxiti)
    {
    }

    public void whzpc(out string userName, out global::System.Net.IPAddress address, out global::Rebex.SftpServer.Users.CredentialType credentialType)
    {
        userName = this.lflkz;
        address = this.npfpd;
        credentialType = this.dxiti;
    }
}

public class jreeg(global::przdo.cnvhp cnvhp, global::przdo.ojisc ojisc, global::przdo.rysbz rysbz) : global::przdo.jloii(cnvhp, ojisc, rysbz)
{
    /// <summary>
    /// Accepts only when a password is among the credentials and ukcgd is not None; a public key
    /// alone never suffices.
    /// </summary>
    protected override bool yufgu(global::przdo.lfjbk userSettings, global::Rebex.SftpServer.Users.CredentialType credentials) =>
        credentials.HasFlag(global::Rebex.SftpServer.Users.CredentialType.Password) &&
        userSettings.ukcgd != global::Rebex.SftpServer.Users.AuthenticationMode.None;

    /// <summary>
    /// True when jcfyf contains one fixed string.
    /// </summary>
    protected override bool nxppy(global::przdo.lfjbk userSettings) => global::System.Linq.Enumerable.Contains(userSettings.jcfyf, global::af.av(9405));
}

public class drwab(global::przdo.cnvhp cnvhp, global::przdo.ojisc ojisc, global::przdo.rysbz rysbz, bool defaultSecondFactor) : global::przdo.jloii(cnvhp, ojisc, rysbz)
{
    /// <summary>
    /// Used only when the user's ircly is null.
    /// </summary>
    private bool secondFactorByDefault = defaultSecondFactor;

    protected override bool yufgu(global::przdo.lfjbk userSettings, global::Rebex.SftpServer.Users.CredentialType credentials) =>
        credentials.HasFlag(global::Rebex.SftpServer.Users.CredentialType.Password) &&
        userSettings.ukcgd != global::Rebex.SftpServer.Users.AuthenticationMode.None;

    /// <summary>
    /// A per-user ircly value overrides the constructor default.
    /// </summary>
    protected override bool nxppy(global::przdo.lfjbk userSettings) => userSettings.ircly ?? this.secondFactorByDefault;
}

public class xxuxe(global::przdo.cnvhp cnvhp, global::przdo.ojisc ojisc, global::przdo.rysbz rysbz) : global::przdo.jloii(cnvhp, ojisc, rysbz)
{
    protected override bool yufgu(global::przdo.lfjbk userSettings, global::Rebex.SftpServer.Users.CredentialType credentials)
    {
        // A Required mode rejects credentials that lack that kind, whichever kind the other rules
        // would accept. Example: public key only with ukcgd Required returns false at the first
        // check.
        var hasPassword = credentials.HasFlag(global::Rebex.SftpServer.Users.CredentialType.Password);

        if (userSettings.ukcgd is global::Rebex.SftpServer.Users.AuthenticationMode.Required && !hasPassword)
            return false;

        var hasPublicKey = credentials.HasFlag(global::Rebex.SftpServer.Users.CredentialType.PublicKey);

        if (userSettings.uekpz is global::Rebex.SftpServer.Users.AuthenticationMode.Required && !hasPublicKey)
            return false;

        // Example: password only, with ukcgd None and uekpz not Required, skips this and returns
        // false below, because no public key was presented.
        if (hasPassword && userSettings.ukcgd is not global::Rebex.SftpServer.Users.AuthenticationMode.None)
            return true;

        return hasPublicKey && userSettings.uekpz is not global::Rebex.SftpServer.Users.AuthenticationMode.None;
    }
}
