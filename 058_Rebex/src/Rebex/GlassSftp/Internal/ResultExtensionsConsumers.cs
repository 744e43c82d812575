using System;

namespace Rebex.GlassSftp.Internal;

/// <summary>
/// Extension methods for the <see cref="Result{TValue}"/> class.
/// </summary>
public static class ResultExtensionsConsumers
{
    /// <summary>
    /// Return value if the result was a success, else throw an exception.
    /// </summary>
    public static TValue AndUnwrap<TValue>(
        this Result<TValue> and
    )
    {
        // Any failure message is raised as an ArgumentException.
        return and.ThrowIfFailureAndReturnValue(static x => new ArgumentException(x));
    }
}
