/*
 * Holds the authentication lockout policy, which the constructor requires to be non-null and which
 * cannot be replaced afterwards because its property has only a getter.
 */
using System.Diagnostics.CodeAnalysis;

namespace htvby;

/// <summary>
/// Represents authentication settings.
/// </summary>
public class AuthenticationConfig
{
    public AuthenticationConfig(AuthenticationLockoutPolicy lockoutPolicy)
    {
        if (lockoutPolicy is null)
            throw new System.ArgumentNullException(ai.ay(647));
        this.LockoutPolicy = lockoutPolicy;
    }

    public AuthenticationLockoutPolicy LockoutPolicy { get; }
}
