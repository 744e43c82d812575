/*
 * Parses one token, made of digits and a single unit letter, and converts it to a TimeSpan. Three
 * units give fixed days, hours or minutes. The other two shift a start date by months or years, so
 * their length varies.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace uvvnq;

/// <summary>
/// Time span expression parsing
/// </summary>
internal class TimeSpanToken
{
    /// <summary>
    /// The pattern is anchored and case-sensitive, so "10m" and "10M" differ, while "10 m" and
    /// "1.5d" fail.
    /// </summary>
    private const string Pattern = @"^(?<count>\d+)(?<identifier>[dhmMy])$";
    private const string CountGroup = "count";
    private const string IdentifierGroup = "identifier";

    private readonly string identifier;
    private readonly int count;

    public TimeSpanToken(string value)
    {
        Match match;

        // The while acts as an if: a failed match throws on the first pass.
        while (!(match = Regex.Match(value, Pattern)).Success)
        {
            throw new ArgumentException(zhfjq.rlbhi + value + zhfjq.rluwx, nameof(value));
        }

        // A digit run beyond int range makes int.Parse throw OverflowException rather than
        // ArgumentException.
        count = int.Parse(match.Groups[CountGroup].Value);
        identifier = match.Groups[IdentifierGroup].Value;
    }

    public TimeSpan ToTimeSpan(DateTime start)
    {
        // An identifier with no matching key throws KeyNotFoundException.
        var span = Converters[identifier](count, start);
        return span;
    }

    /// <summary>
    /// Calendar entries subtract start from the shifted date. For example, one month from 31
    /// January 2023 lands on 28 February, giving 28 days.
    /// </summary>
    private static readonly Dictionary<string, Func<int, DateTime, TimeSpan>> Converters = new()
    {
        { zhfjq.thmls, (amount, _) => new TimeSpan(amount, 0, 0, 0) },
        { zhfjq.hbkmu, (amount, _) => new TimeSpan(0, amount, 0, 0) },
        { zhfjq.wriri, (amount, _) => new TimeSpan(0, 0, amount, 0) },
        { zhfjq.fulim, (amount, start) => start.AddMonths(amount) - start },
        { zhfjq.pklpt, (amount, start) => start.AddYears(amount) - start }
    };
}
