/*
 * Builds exceptions and wraps calls so that failures carry an attached display message through
 * aetlv. dpydl and wmnyx strip Spectre markup for the exception's Message but attach the original
 * markup string. tvefg attaches a described message to whatever is thrown and rethrows it, with
 * utkxj and bpjep supplying a fixed or an escaped message.
 */
#nullable disable

using Spectre.Console;
using System;

namespace selmeza
{
    public  static class fkmvi
    {
        public static NotSupportedException dpydl(string message)
            => Create(message, text => new NotSupportedException(text));

        public static InvalidOperationException wmnyx(string message)
            => Create(message, text => new InvalidOperationException(text));

        private static T Create<T>(string message, Func<string, T> factory) where T : Exception
        {
            var ex = factory(Markup.Remove(message));
            ex.aetlv(message);
            return ex;
        }

        public static T tvefg<T>(Func<T> action, Func<Exception, string> describe)
        {
            try
            {
                return action();
            }
            catch (Exception ex)
            {
                ex.aetlv(describe(ex));
                // A bare throw keeps the original stack trace, and the caller sees the exception's
                // own type.
                throw;
            }
        }

        public static T utkxj<T>(Func<T> action, string message)
            => tvefg(action, _ => message);

        public static T bpjep<T>(Func<T> action)
            => tvefg(action, ex => ex.Message.EscapeMarkup());
    }
}
