/*
 * Holds either a success value or an error message, so callers can pass failures upward without
 * exceptions. Bind and Map chain work that runs only on success and carry the first error forward.
 * The getters throw InvalidOperationException when used in the wrong state. A default-constructed
 * Result counts as an error whose message is null.
 */
using System;

namespace DorviFen.Utils;

public readonly struct Result<TValue>
{
    private readonly string? _error;
    private readonly TValue _value;

    private Result(bool isSuccess, TValue value, string? error)
    {
        IsSuccess = isSuccess;
        _value = value;
        _error = error;
    }

    /// <summary>
    /// The implicit conversion lets a method returning Result&lt;T&gt; return a plain T, which is
    /// treated as success.
    /// </summary>
    public static implicit operator Result<TValue>(TValue value) => Ok(value);

    public static Result<TValue> Ok(TValue value) => new(true, value, null);

    public static Result<TValue> Fail(string error) => new(false, default!, error);

    public bool IsError => !IsSuccess;

    public bool IsSuccess { get; }

    public Result<TNewValue> Bind<TNewValue>(Func<TValue, Result<TNewValue>> binder)
    {
        // On failure the binder is never called; only the message is moved into a result of the
        // new type.
        return IsSuccess ? binder(_value) : Result<TNewValue>.Fail(_error!);
    }

    /// <summary>
    /// This returns the error message when the result failed and defaultValue when it succeeded.
    /// </summary>
    public string GetErrorOr(string defaultValue) => IsError ? _error! : defaultValue;

    public void ThrowIfError(Func<string, Exception> exceptionFactory)
    {
        if (IsError)
            throw exceptionFactory(_error!);
    }

    public string GetError()
    {
        if (IsSuccess)
            throw new InvalidOperationException("Result is not in error state");
        return _error!;
    }

    public TValue GetValue()
    {
        if (!IsSuccess)
            throw new InvalidOperationException("Result is not in OK state");
        return _value;
    }

    public TValue GetValueOrDefault(TValue defaultValue) => IsSuccess ? _value : defaultValue;

    public TValue GetValueOrThrow(Func<string, Exception> exceptionFactory)
    {
        ThrowIfError(exceptionFactory);
        return _value;
    }

    public void OnError(Action<string> action)
    {
        if (IsError)
            action(_error!);
    }

    public Result<T> AsError<T>()
    {
        if (!IsError)
            throw new InvalidOperationException("Result is not in error state");
        // AsError converts only failures, re-typing the message; calling it on a success throws
        // InvalidOperationException.
        return Result<T>.Fail(_error!);
    }

    public Result<TNewValue> Map<TNewValue>(Func<TValue, TNewValue> mapper)
    {
        var isSuccess = IsSuccess;
        // The mapper runs only on success. A failure keeps its error and gets a default value,
        // which is never exposed because GetValue checks the state.
        TNewValue value = IsSuccess ? mapper(GetValue()) : default!;
        return new Result<TNewValue>(isSuccess, value, _error);
    }
}

public static class ResultExtensions
{
    public static TValue Unwrap<TValue>(this Result<TValue> result)
    {
        // Unwrap turns a failure into an ArgumentException carrying the error message; on success
        // it returns the value.
        result.ThrowIfError(message => new ArgumentException(message));
        return result.GetValue();
    }
}
