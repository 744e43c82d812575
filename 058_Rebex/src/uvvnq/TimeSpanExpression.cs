/*
 * Converts a space-separated expression such as "15d 10m" into one TimeSpan by parsing each token
 * and summing the results. Each token is measured from start plus the running total, so month and
 * year lengths depend on where the earlier tokens land.
 */
using System.Linq;
using System;

namespace uvvnq;

/// <summary>
/// Parse given time span expressions "15d 10m 5s" to <see cref="TimeSpan" /> value
/// </summary>
public class TimeSpanExpression
{
    public static TimeSpan Parse(string expression, DateTime start)
    {
        var from = start;
        var message = zhfjq.rlbhi + expression + "' is not a valid time span expression.";

        // Repeated spaces are skipped, and a blank expression yields a zero TimeSpan.
        var result = expression.Split(' ', StringSplitOptions.RemoveEmptyEntries)
            .Aggregate(new TimeSpan(), (total, token) => AddToken(token, total, from.Add(total), message));

        return result;
    }

    private static TimeSpan AddToken(string token, TimeSpan total, DateTime start, string message)
    {
        try
        {
            var parsed = new TimeSpanToken(token);
            var span = parsed.ToTimeSpan(start);
            return total.Add(span);
        }
        catch (ArgumentException exception)
        {
            // A token's ArgumentException is rethrown with a message naming the whole expression,
            // and the token error is kept as the inner exception.
            throw new ArgumentException(message, exception);
        }
    }
}
