using System;
using System.Globalization;
using System.Net;
using System.Numerics;

namespace Rebex.GlassSftp.Internal;

/// <summary>
/// Specializations for <see cref="ArgumentParser"/>.
/// </summary>
// ReSharper disable once InconsistentNaming
public static class ArgumentParser
{
    const string InvalidRangeErrorMessage = "Invalid range";

    /// <summary>
    /// Parses a port number from a string.
    /// </summary>
    /// <param name="span">The string to parse.</param>
    /// <returns>
    ///   If parsing succeeded, a <see cref="Result{TValue}.Ok"/> value is returned with the port number value.<br/>
    ///   Otherwise, a <see cref="Result{TValue}.Failure"/> value is returned with an error message.
    /// </returns>
    /// <remarks>
    /// Allows leading and trailing whitespace.<br/>
    /// Allows redundant leading zeros, eg. "001336"
    /// </remarks>
    static Result<int> ParsePortNumber(ReadOnlySpan<char> span)
    {
        // Only whitespace is allowed around the digits; a sign, thousands separator or other
        // symbol fails the parse. The invariant culture keeps the result independent of the
        // server's locale.
        bool parseResult = Int32.TryParse(
            span,
            NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite,
            CultureInfo.InvariantCulture,
            out int result
        );

        if (parseResult)
        {
            // Both bounds are checked here, so only values from 0 to 65535 are returned as Ok.
            if (result < IPEndPoint.MinPort || result > IPEndPoint.MaxPort)
            {
                return Result<int>.Failure($"{result} is not a valid port number");
            }

            return Result<int>.Ok(result);
        }

        // This second parse only picks the error message: digits too long for an int get "outside
        // of the 32-bit integer range", anything else gets "not a valid integer".
        if (BigInteger.TryParse(span, out _))
        {
            return Result<int>.Failure($"\"{span.ToString()}\" is outside of the 32-bit integer range");
        }

        return Result<int>.Failure($"\"{span.ToString()}\" is not a valid integer");
    }

    /// <summary>
    /// Parses a <see cref="Int16"/> range from text.
    /// </summary>
    /// <param name="input">The text to parse.</param>
    /// <returns>
    ///   If parsing succeeded, a <see cref="Result{TValue}.Ok"/> value is returned with the numeric range value.<br/>
    ///   Otherwise, a <see cref="Result{TValue}.Failure"/> value is returned with an error message.
    /// </returns>
    /// <remarks>
    /// Forms of valid ranges:
    /// <list type="bullet">
    ///     <item>
    ///         <term>Single value</term>
    ///         <description>
    ///             <example>
    ///                 <c>11337</c>: Parses into a range with equal boundaries 
    ///             </example>
    ///         </description>
    ///     </item>
    ///     <item>
    ///         <term>Proper range</term>
    ///         <description>
    ///             <example>
    ///                 <c>11337-11437</c>: Parses into a range with boundaries from 11337 to 11437
    ///             </example>
    ///         </description>
    ///     </item>
    /// </list>
    /// 
    /// Invalid ranges:
    /// <list type="bullet">
    ///     <item>
    ///         <term>Reverse range</term>
    ///         <description>
    ///             <example>
    ///                 <c>11337-11227</c>: Parse fails
    ///             </example>
    ///         </description>
    ///     </item>
    /// </list>
    /// 
    /// Properties of the parsing:
    /// <list type="bullet">
    ///     <item>
    ///         <description>Allows leading and trailing whitespace</description>
    ///     </item>
    ///     <item>
    ///         <description>Allows redundant leading zeros, eg. "001336"</description>
    ///     </item>
    ///     <item>
    ///         <description>Allows whitespace around the dash separator, eg. "1337- 1438", "1337 -1438", "1337 - 1438"</description>
    ///     </item>
    /// </list>
    /// </remarks>
    public static Result<UInt16Range> UInt16Range(ReadOnlySpan<char> input)
    {
        // Trimming first keeps the dash-position checks below consistent, so "  -5" and "5-  " are
        // caught as leading or trailing dashes.
        ReadOnlySpan<char> inputSpan = input.Trim();
        
        if (inputSpan.Length == 0)
        {
            return Result<UInt16Range>.Failure(InvalidRangeErrorMessage);
        }

        int dashIndex = MemoryExtensions.IndexOf(inputSpan, '-');

        // "-A" => Failure
        if (dashIndex == 0)
        {
            // "-5" parses as a port after the dash, so the message suggests the "A-A" form. Input
            // like "-x" gets the generic message instead.
            return ParsePortNumber(inputSpan[1..]).IsOk
                ? Result<UInt16Range>.Failure($"Word \"{inputSpan.ToString()}\" is not a valid range, use \"A-A\".")
                : Result<UInt16Range>.Failure(InvalidRangeErrorMessage);
        }

        // "A-" => Failure
        if (dashIndex == inputSpan.Length - 1)
        {
            return Result<UInt16Range>.Failure(InvalidRangeErrorMessage);
        }

        // "A" => "A - A"
        if (dashIndex == -1)
        {
            // A single value becomes a range with equal bounds, e.g. "22" gives 22 to 22.
            return ParsePortNumber(inputSpan)
                .Select(x => Internal.UInt16Range.Create(x, x));
        }

        // "A - A - A" => Failure
        if (MemoryExtensions.LastIndexOf(inputSpan, '-') != dashIndex)
        {
            return Result<UInt16Range>.Failure(InvalidRangeErrorMessage);
        }
        
        // Whitespace around the dash is allowed because ParsePortNumber accepts leading and
        // trailing whitespace on each half.
        Result<int> firstNumber = ParsePortNumber(inputSpan[..dashIndex]);

        if (firstNumber.IsError)
        {
            return firstNumber.Cast<UInt16Range>();
        }

        Result<int> secondNumber = ParsePortNumber(
            inputSpan[(dashIndex + 1)..]
        );
        
        if (secondNumber.IsError)
        {
            return secondNumber.Cast<UInt16Range>();
        }

        // Both results were checked above, so these calls do not throw.
        int first = firstNumber.GetValueOrThrow();
        int second = secondNumber.GetValueOrThrow();
        
        // Equal bounds pass, so "80-80" is a valid one-port range.
        if (first > second)
        {
            return Result<UInt16Range>.Failure(
                $"Numeric range is invalid, first value ({first}) is greater than the second value ({second})"
            );
        }

        return Result<UInt16Range>.Ok(Internal.UInt16Range.Create(first, second));
    }

    /// <summary>
    /// Takes a comma-separated list, e.g. "22, 1000-1010". Empty entries are dropped, so ",," gives
    /// an Ok empty array. The first bad entry fails the whole list.
    /// </summary>
    public static Result<UInt16Range[]> UInt16RangeList(string input)
    {
        ArgumentNullException.ThrowIfNull(input);

        // TrimEntries runs before RemoveEmptyEntries, so entries holding only whitespace are
        // dropped as well.
        string[] splits = input.Split(
            ',',
            StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries
        );

        UInt16Range[] result = new UInt16Range[splits.Length];

        for (int i = 0; i < splits.Length; i++)
        {
            Result<UInt16Range> parseResult = UInt16Range(splits[i]);

            if (parseResult.IsError)
            {
                return parseResult.Cast<UInt16Range[]>();
            }

            result[i] = parseResult.GetValueOrThrow();
        }
        
        return Result<UInt16Range[]>.Ok(result);
    }
}
