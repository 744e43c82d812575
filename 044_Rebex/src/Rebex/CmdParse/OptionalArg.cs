/*
 * Distinguishes three states of an optional argument: missing, present without a value, or present
 * with a value.
 */
namespace Rebex.CmdParse;

public struct OptionalArg<T>
{
    internal OptionalArg(bool isPresent, bool hasValue, T value) =>
        (_isPresent, _hasValue, _value) = (isPresent, hasValue, value);

    public static OptionalArg<T> FromArgument(T value) =>
        new OptionalArg<T>(true, true, value);

    public static OptionalArg<T> WithoutValue => _withoutValue;
    /// <summary>
    /// The default struct has both flags false, so it reports neither presence nor a value.
    /// </summary>
    public static OptionalArg<T> Missing => default;

    public bool IsPresent => _isPresent;
    public bool HasValue => _hasValue;
    public T? ValueOrDefault => _value;

    bool _isPresent;
    bool _hasValue;
    T? _value;

    static readonly OptionalArg<T> _withoutValue = new OptionalArg<T>(true, false, default);
}
