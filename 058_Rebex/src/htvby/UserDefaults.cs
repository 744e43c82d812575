using System.Text.RegularExpressions;
using Rebex.Security.Cryptography;

namespace htvby;

/// <summary>
/// Represents default values for creating users.
/// </summary>
public class UserDefaults
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool enabled;

    /// <summary>
    /// Gets or sets a value indicating whether the new users are enabled by default.
    /// </summary>
    public bool Enabled
    {
        get => this.enabled;
        set => this.enabled = value;
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Rebex.Security.Cryptography.HashingAlgorithmId passwordHashAlgorithm = (Rebex.Security.Cryptography.HashingAlgorithmId)5;

    /// <summary>
    /// Gets or sets password hash algorithm.
    /// </summary>
    public Rebex.Security.Cryptography.HashingAlgorithmId PasswordHashAlgorithm
    {
        get => this.passwordHashAlgorithm;
        set => this.passwordHashAlgorithm = value;
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int passwordSaltSize = 20;

    /// <summary>
    /// Gets or sets value indicating the size of salt in bytes.
    /// </summary>
    public int PasswordSaltSize
    {
        get => this.passwordSaltSize;
        set => this.passwordSaltSize = value;
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Text.RegularExpressions.Regex? usernamePattern;

    /// <summary>
    /// Gets or sets the username validity check.
    /// </summary>
    public System.Text.RegularExpressions.Regex? UsernamePattern
    {
        get => this.usernamePattern;
        set => this.usernamePattern = value;
    }
}
