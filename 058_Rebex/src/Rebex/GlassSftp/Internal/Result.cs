using System;
using System.Diagnostics;

namespace Rebex.GlassSftp.Internal;

/// <summary>
/// Class that represents either a result value or a failure state.
/// </summary>
/// <typeparam name="TValue">Type of the result value.</typeparam>
public readonly struct Result<TValue>
{
    /// <summary>
    /// The payload is meaningful only when isOk is true. Failures store default.
    /// </summary>
    readonly TValue payload;

    readonly string? errorMessage;
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    readonly bool isOk;

    /// <summary>
    /// Private, so Ok and Failure are the only ways to build a result. A default(Result&lt;T&gt;)
    /// is a failure whose error message is null.
    /// </summary>
    Result(bool isOk, TValue payload, string? errorMessage)
    {
        this.isOk = isOk;
        this.payload = payload;
        this.errorMessage = errorMessage;
    }

    /// <summary>
    /// Whether the result represents a success or failure.
    /// </summary>
    public bool IsError => !this.IsOk;
    
    /// <summary>
    /// Whether the result represents a success or failure.
    /// </summary>
    public bool IsOk => this.isOk;

    public static Result<TValue> Ok(TValue payload)
        => new(isOk: true, payload: payload, errorMessage: null);
    
    public static Result<TValue> Failure(string message)
        => new(isOk: false, payload: default!, errorMessage: message);
    
    /// <summary>
    /// Apply <paramref name="map"/> function on the container value (if there was success), otherwise return self.
    /// </summary>
    /// <param name="map">A function that takes a container value, converts it, and returns a new result.</param>
    /// <typeparam name="TNewValue">The type of the new value contained inside the returned result.</typeparam>
    /// <returns>
    /// The same failure as the result on the which this method is invoked,
    /// if the result was a success, then return the result of the <paramref name="map"/> function.
    /// </returns>
    public Result<TNewValue> AndThen<TNewValue>(
        Func<TValue, Result<TNewValue>> map
    )
    {
        // A failure passes through with only its message carried over. map is never called.
        if (IsOk)
        {
            return map(this.payload);
        }

        return Result<TNewValue>.Failure(this.errorMessage!);
    }

    /// <summary>
    /// Apply <paramref name="errorCreator"/> function on the container value (any value there is),
    /// and throw error with the result of the function (if there was a failure).
    /// Else, do nothing.
    /// </summary>
    /// <param name="errorCreator">The function to use for building the returned error value instance</param>
    /// <exception cref="Exception"><paramref name="errorCreator"/> result as the thrown error/></exception>
    public void ThrowIfFailure(Func<string, Exception> errorCreator)
    {
        if (IsError)
        {
            throw errorCreator(this.errorMessage!);
        }
    }

    /// <returns>The error message of the failure.</returns>
    /// <exception cref="InvalidOperationException">When result was a success.</exception>
    public string GetErrorMessageOrThrow()
    {
        if (IsOk)
        {
            throw new InvalidOperationException($"Result type was not a failure and so the error message could not be retrieved.");
        }

        return this.errorMessage!;
    }
    
    /// <returns>Container value.</returns>
    /// <exception cref="InvalidOperationException">When result was a failure.</exception>
    public TValue GetValueOrThrow()
    {
        if (IsError)
        {
            throw new InvalidOperationException($"Result type was a failure and so the value could not be retrieved.");
        }

        return this.payload;
    }

    /// <returns>Container value (if any), otherwise <paramref name="defaultValue"/>.</returns>
    public TValue GetValueOrDefault(TValue defaultValue)
    {
        if (IsOk)
        {
            return this.payload;
        }

        return defaultValue;
    }

    /// <returns>Container value (if any), otherwise, calls <see cref="ThrowIfFailure"/> and lets it determine the error message or thrown exception type.</returns>
    /// <exception cref="Exception">Result of <paramref name="errorCreator"/> when result was a failure.</exception>
    public TValue ThrowIfFailureAndReturnValue(
        Func<string, Exception> errorCreator
    )
    {
        // After this call returns, the result is known to be Ok, so the payload is valid.
        ThrowIfFailure(errorCreator);
        
        return this.payload;
    }

    /// <summary>
    /// Do nothing with container value (either, none), but execute <paramref name="action"/> on the unchecked exception message (on failure).
    /// </summary>
    /// <param name="action">Action with the result's unchecked exception message</param>
    public void OnError(Action<string> action)
    {
        if (IsOk)
        {
            return;
        }
        
        action(this.errorMessage!);
    }

    /// <summary>
    /// Cast a failure result type as another result type, only works on failures.
    /// </summary>
    public Result<T> Cast<T>()
    {
        // Casting a success would drop its payload, so it throws instead.
        if (IsOk)
        {
            throw new InvalidOperationException($"Result type was not a failure and so the value could not be cast.");
        }

        return Result<T>.Failure(this.errorMessage!);
    }

    public Result<TNewValue> Select<TNewValue>(Func<TValue, TNewValue> selector)
    {
        // The error message carries over as it is, and the selector runs only on success.
        return new Result<TNewValue>(
            isOk: this.isOk,
            payload: IsOk ? selector(GetValueOrThrow()) : default!,
            errorMessage: this.errorMessage
        );
    }
}
