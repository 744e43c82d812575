#nullable enable
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Rebex.Net.Tls13.InternalImplementation;

/// <summary>
/// Represents successful or error result of an operation.
/// </summary>
/// <typeparam name="T0">Type of successful operation result.</typeparam>
[System.Diagnostics.DebuggerStepThrough]
internal struct Tls13Result<T0> : IEquatable<Tls13Result<T0>>
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Miscellaneous", "RCS1169:Make field read-only.")]
#pragma warning disable S2933 // Fields used between methods should be "readonly"
    [RebexComputed]
    private T0? result;
#pragma warning restore S2933 // Fields used between methods should be "readonly"

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Miscellaneous", "RCS1169:Make field read-only.")]
#pragma warning disable S2933 // Fields used between methods should be "readonly"
    [RebexComputed]
    private Tls13Error? error;
#pragma warning restore S2933 // Fields used between methods should be "readonly"

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Miscellaneous", "RCS1169:Make field read-only.")]
#pragma warning disable S2933 // Fields used between methods should be "readonly"
    [RebexComputed]
    private bool isError;
#pragma warning restore S2933 // Fields used between methods should be "readonly"

    private const string ErrorString = "Error - {0}";
    private const string ValueString = "Value - {0}";

    private const string UninitializedInstance =
        "Detected use of the uninitialized instance of the Tls13result.";

    private const string NoValueErrorString = "Tls13Result does not have value.";
    private const string NoErrorValueString = "Tls13Result does not have error.";

    /// <summary>
    /// Creates new instance of result wrapping an error value.
    /// </summary>
    /// <param name="error">The error value to wrap.</param>
    public Tls13Result(Tls13Error error)
    {
        // An error result must carry an error, so null is rejected here; Error can then return it
        // without a null check.
        if (error == null)
        {
            throw new ArgumentNullException(nameof(error));
        }

        this.error = error;
        isError = true;
    }

    /// <summary>
    /// Creates new instance of result wrapping a successful result value.
    /// </summary>
    /// <param name="result">The successful result value to wrap.</param>
    public Tls13Result(T0 result)
    {
        // A success value may itself be null when T0 allows it; isError alone tells the two cases
        // apart.
        this.result = result;
        isError = false;
    }

    /// <summary>
    /// Gets the wrapped successful operation result.
    /// </summary>
    public T0 Result
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get
        {
            // Reading Result on an error throws instead of returning a default value.
            if (IsError)
            {
                throw new InvalidOperationException(NoValueErrorString);
            }

            return result!;
        }
    }

    /// <summary>
    /// Gets the wrapped error value of the failed operation.
    /// </summary>
    public Tls13Error Error
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get
        {
            // Reading Error on a success throws, so callers must check IsError or use MatchResult
            // or Match.
            if (!isError)
            {
                throw new InvalidOperationException(NoErrorValueString);
            }

            return error!;
        }
    }

    /// <summary>
    /// Gets a value indicating whether the instance is error.
    /// </summary>
    public bool IsError
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => isError;
    }

    /// <summary>
    /// Gets a value indicating whether the instance is success.
    /// </summary>
    public bool IsSuccess
    {
        get => !isError;
    }

    /// <summary>
    /// Applies <paramref name="fnError"/> if the instance is error and <paramref name="fnSuccess"/> in case the instance is success value.
    /// </summary>
    /// <param name="fnError">The function to apply on error value.</param>
    /// <param name="fnSuccess">The function to apply on successful value.</param>
    /// <typeparam name="TR">Result of both functions.</typeparam>
    /// <returns>The result of either <paramref name="fnError"/> or <paramref name="fnSuccess"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public TR MatchResult<TR>(Transform<Tls13Error, TR> fnError, Transform<T0, TR> fnSuccess)
    {
        // Exactly one function runs, picked by isError; the other is never invoked.
        if (IsError)
        {
            return fnError(Error!);
        }

        return fnSuccess(Result!);
    }

    /// <summary>
    /// Applies <paramref name="fnError"/> if the instance is error and <paramref name="fnSuccess"/>
    /// in case the instance is success value without any result value.
    /// </summary>
    /// <param name="fnError">The function to apply on error value.</param>
    /// <param name="fnSuccess">The function to apply on successful value.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Match(Action<Tls13Error> fnError, Action<T0> fnSuccess)
    {
        if (IsError)
        {
            fnError(Error!);
        }
        else
        {
            fnSuccess(Result!);
        }
    }

    /// <summary>
    /// Creates new instance of <see cref="Tls13Result{T0}"/> out of an error value.
    /// </summary>
    /// <param name="error">The error value to wrap.</param>
    /// <returns>Instance of <see cref="Tls13Result{T0}"/> wrapping an error value.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static implicit operator Tls13Result<T0>(Tls13Error error) => new(error);

    /// <summary>
    /// Creates new instance of <see cref="Tls13Result{T0}"/> out of a successful operation result value.
    /// </summary>
    /// <param name="result">The result value to wrap.</param>
    /// <returns>Instance of <see cref="Tls13Result{T0}"/> wrapping a successful value.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static implicit operator Tls13Result<T0>(T0 result) => new(result);

    /// <summary>
    /// Tries to extract error or successful result value from <see cref="Either{TLeft,TRight}"/> wrapped instance of <see cref="Tls13Error"/> and <typeparamref name="T0"/>.
    /// </summary>
    /// <param name="either">The <see cref="Either{TLeft,TRight}"/> to cast.</param>
    /// <returns>
    /// Instance of <see cref="Tls13Result{T0}"/> wrapping in either error or successful result value.
    /// </returns>
    /// <exception cref="ArgumentNullException"><paramref name="either"/> is null.</exception>
    public static implicit operator Tls13Result<T0>(Either<Tls13Error, T0> either)
    {
        // Either is a reference type here, so a null instance is rejected before Match is called.
        if (either == null)
        {
            throw new ArgumentNullException(nameof(either));
        }

        // The success branch returns T0, which converts through the implicit operator from T0.
        return either.Match<Tls13Result<T0>>(error => new Tls13Result<T0>(error), result => result!);
    }

    /// <summary>
    /// Implicitly casts <see cref="Tls13Result{T0}"/> to <see cref="Either{Tls13Error,T0}"/>,
    /// which wraps inside either error or successful operation result.
    /// </summary>
    /// <param name="tls13Result">The <see cref="Tls13Result{T0}"/> to cast.</param>
    /// <returns>Returns <see cref="Either{Tls13Error,T0}"/> wrapping in its underlying wrapped value of <see cref="Tls13Error"/> or <typeparamref name="T0"/>.</returns>
    public static implicit operator Either<Tls13Error, T0>(Tls13Result<T0> tls13Result) => tls13Result.MatchResult<Either<Tls13Error, T0>>(error => error, result => result!);

    /// <summary>
    /// Checks for equality between the instance and <see cref="Tls13Result{T0}"/>.
    /// </summary>
    /// <param name="obj">Tested result.</param>
    /// <returns><c>True</c> when the obj has the same type and the values are equal, <c>False</c> if otherwise.</returns>
    public override bool Equals(object? obj)
    {
        if (obj is null)
            return false;

        if (obj.GetType() != GetType())
            return false;

        return Equals((Tls13Result<T0>)obj);
    }

    /// <summary>
    /// Checks for equality between the instance and <see cref="Tls13Result{T0}"/>.
    /// </summary>
    /// <param name="other">Tested result.</param>
    /// <returns><c>True</c> when the values are equal, <c>False</c> if otherwise.</returns>
    public bool Equals(Tls13Result<T0> other)
    {
        // Instances differ when only one holds an error; otherwise an error compares errors and a
        // success compares values.
        if (isError != other.isError)
            return false;

        return IsError
            ? Equals(error, other.error)
            : EqualityComparer<T0>.Default.Equals(result, other.result);
    }

    /// <summary>
    /// Gets the hash code of the result wrapper.
    /// </summary>
    /// <returns>The hash code.</returns>
    public override int GetHashCode()
    {
        unchecked
        {
            // The hash combines both fields; for an error result, result holds the default of T0,
            // and for a success error is null and adds 0.
            return (EqualityComparer<T0>.Default.GetHashCode(result!) * 397)
                 ^ (error != null ? error.GetHashCode() : 0);
        }
    }

    /// <summary>
    /// Returns <c>true</c> if <paramref name="left"/> equals <paramref name="right"/>, <c>false</c> if otherwise.
    /// </summary>
    /// <param name="left">Left object.</param>
    /// <param name="right">Right object.</param>
    /// <returns><c>true</c> if they are equal, <c>false</c> if otherwise.</returns>
    public static bool operator ==(Tls13Result<T0> left, Tls13Result<T0> right)
    {
        // This calls the static object.Equals, which boxes both structs and ends in the override
        // above.
        return Equals(left, right);
    }

    /// <summary>
    /// Returns <c>false</c> if <paramref name="left"/> equals <paramref name="right"/>, <c>true</c> if otherwise.
    /// </summary>
    /// <param name="left">Left object.</param>
    /// <param name="right">Right object.</param>
    /// <returns><c>false</c> if they are equal, <c>true</c> if otherwise.</returns>
    public static bool operator !=(Tls13Result<T0> left, Tls13Result<T0> right)
    {
        return !Equals(left, right);
    }

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>
    /// A string that represents the current object.
    /// </returns>
    public override string ToString() =>
        MatchResult(error => string.Format(ErrorString, error), result => string.Format(ValueString, result))!;
}
