/*
 * Parses comma-separated port specifications such as "21, 1000-1010" into PortRange values and
 * converts them to the Rebex server type. Parsing reports problems through Result rather than
 * exceptions and stops at the first bad entry. The struct itself only enforces min <= max. Parsing
 * accepts 0, so the 1..65535 bounds are checked only in ToServerPortRange.
 */
using System;
using System.Globalization;
using System.Numerics;
using ServerPortRange = Rebex.Net.PortRange;

namespace DorviFen.Utils;

public readonly struct PortRange
{
    private readonly int _min;
    private readonly int _max;

    private PortRange(int min, int max)
    {
        // Create throws on a reversed range, while TryCreate reports the same case by returning
        // false.
        if (min > max)
            throw new ArgumentException("Min must be less than or equal to max.");

        _min = min;
        _max = max;
    }

    public int Min => _min;

    public int Max => _max;

    public static PortRange Create(int min, int max) => new(min, max);

    public static bool TryCreate(int min, int max, out PortRange range)
    {
        if (min > max)
        {
            // On failure the out value is the default struct, which reads as the range 0-0.
            range = default;
            return false;
        }

        range = new PortRange(min, max);
        return true;
    }

    public override string ToString() => $"{_min}-{_max}";
}

public static class PortRangeExtensions
{
    public static Result<ServerPortRange> ToServerPortRange(this PortRange range)
    {
        // A range starting at 0 is rejected here, and a range ending at 65536 or above is rejected
        // on the next check; "1-65535" passes.
        if (!(range.Min > 0))
            return Result<ServerPortRange>.Fail("Port range start must be greater than 0.");

        if (!(range.Max < 65536))
            return Result<ServerPortRange>.Fail("Port range end must be less than 65536.");

        return Result<ServerPortRange>.Ok(new ServerPortRange(range.Min, range.Max));
    }
}

public static class PortRangeParser
{
    private const string InvalidRange = "Invalid range";

    private static Result<int> ParseNumber(ReadOnlySpan<char> text)
    {
        // Surrounding whitespace is allowed, and the invariant culture makes the parse independent
        // of the machine's number settings.
        if (int.TryParse(text, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, CultureInfo.InvariantCulture, out var number))
        {
            return number < 0
                ? Result<int>.Fail($"Number must be great or equal to 0: {number}")
                : Result<int>.Ok(number);
        }

        // BigInteger tells an out-of-range number such as "99999999999" apart from text that is
        // not a number at all, such as "abc", so each gets its own message.
        if (BigInteger.TryParse(text, out _))
            return Result<int>.Fail($"Number {text} is too large");

        return Result<int>.Fail($"Invalid number: {text}");
    }

    public static Result<PortRange> ParseRange(ReadOnlySpan<char> text)
    {
        text = text.Trim();
        if (text.Length == 0)
            return Result<PortRange>.Fail("Range cannot be empty");

        var dashIndex = text.IndexOf('-');

        // A leading dash means a negative number. "-5" parses after the dash and reports the
        // greater-or-equal-to-zero message, while "-x" reports only "Invalid range".
        if (dashIndex == 0)
        {
            return Result<PortRange>.Fail(ParseNumber(text.Slice(1)).IsSuccess
                ? $"Number must be greater or equal to zero: {text}"
                : InvalidRange);
        }

        // A trailing dash, as in "5-", has no end number.
        if (dashIndex == text.Length - 1)
            return Result<PortRange>.Fail(InvalidRange);

        if (dashIndex != -1)
        {
            // A second dash, as in "1-2-3", makes the whole entry invalid.
            if (text.LastIndexOf('-') != dashIndex)
                return Result<PortRange>.Fail(InvalidRange);

            var startResult = ParseNumber(text.Slice(0, dashIndex));
            if (startResult.IsError)
                return startResult.AsError<PortRange>();

            var endResult = ParseNumber(text.Slice(dashIndex + 1));
            if (endResult.IsError)
                return endResult.AsError<PortRange>();

            var start = startResult.GetValue();
            var end = endResult.GetValue();
            // "10-5" fails with a message naming both numbers.
            if (start > end)
                return Result<PortRange>.Fail($"Start ({start}) cannot be greater than end ({end})");

            return Result<PortRange>.Ok(PortRange.Create(start, end));
        }

        // With no dash, a single port is a one-port range: "22" becomes 22-22.
        return ParseNumber(text).Map(port => PortRange.Create(port, port));
    }

    public static Result<PortRange[]> ParseRanges(string s)
    {
        ArgumentNullException.ThrowIfNull(s, nameof(s));

        // Empty entries are dropped, so "21,,22" yields two ranges and an empty string yields an
        // empty successful array.
        var parts = s.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        var ranges = new PortRange[parts.Length];
        for (var i = 0; i < parts.Length; i++)
        {
            var result = ParseRange(parts[i].AsSpan());
            if (result.IsError)
                return result.AsError<PortRange[]>();

            ranges[i] = result.GetValue();
        }

        return Result<PortRange[]>.Ok(ranges);
    }
}
