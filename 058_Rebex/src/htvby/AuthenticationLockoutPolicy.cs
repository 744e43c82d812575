using System.Diagnostics.CodeAnalysis;

namespace htvby;

/// <summary>
/// Authentication lockout policy.
/// </summary>
public class AuthenticationLockoutPolicy
{
    /// <summary>
    /// Gets the number of failed authentication attempts after which the user account is locked.
    /// </summary>
    public int? Threshold { get; }

    /// <summary>
    /// Gets the duration how long is the user account locked after the number of failed authentication attempts reaches threshold.
    /// </summary>
    public System.TimeSpan LockoutDuration { get; }

    /// <summary>
    /// Gets the period after which the failed authentication attempts counter is reset if the user previously failed the authentication.
    /// </summary>
    public System.TimeSpan ResetCounterPeriod { get; }

    /// <summary>
    /// A null threshold is accepted and stored as is; only a negative count is rejected, so zero
    /// passes.
    /// </summary>
    public AuthenticationLockoutPolicy(int? threshold, System.TimeSpan lockoutDuration, System.TimeSpan resetCounterPeriod)
    {
        if (threshold.HasValue && threshold.Value < 0)
            throw new System.ArgumentException(ai.ay(484));
        if (lockoutDuration <= System.TimeSpan.Zero)
            throw new System.ArgumentException(ai.ay(393));
        if (resetCounterPeriod <= System.TimeSpan.Zero)
            throw new System.ArgumentException(ai.ay(348));
        // The reset period may equal the lockout duration but never be shorter, so a counter
        // cannot be cleared while the account is still locked. For example, 15 minutes of lockout
        // with a 10 minute reset is rejected.
        if (resetCounterPeriod < lockoutDuration)
            throw new System.ArgumentException(ai.ay(273));
        this.Threshold = threshold;
        this.LockoutDuration = lockoutDuration;
        this.ResetCounterPeriod = resetCounterPeriod;
    }
    
    /// <summary>
    /// Gets the default authentication lockout policy.
    /// </summary>
    public static AuthenticationLockoutPolicy Default
    {
        get => AuthenticationLockoutPolicy.defaultPolicy;
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static readonly AuthenticationLockoutPolicy defaultPolicy = new AuthenticationLockoutPolicy(dmxgl.ycngg, dmxgl.wujkn, dmxgl.hxtiw);
}
