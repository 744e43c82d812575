/*
 * Builds command-line strings for passing arguments to a process, joining arguments with single
 * spaces. An argument is wrapped in quotes only when it is empty or contains a space or a double
 * quote. Inside quotes, embedded quotes are escaped and backslashes are doubled only when they
 * come before a quote or the end. A separate extension method turns a value and optional message
 * into a thrown exception.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace qgyzs
{
  public class CommandLineBuilder
  {
    /// <summary>
    /// Only a space and a double quote trigger quoting. Tabs and other whitespace do not.
    /// </summary>
    private static readonly char[] CharsRequiringQuotes = new char[] { ' ', '"' };
    private readonly StringBuilder builder = new StringBuilder();

    public CommandLineBuilder()
    {
    }

    /// <summary>
    /// Builds the command line argument string to pass to a process.
    /// </summary>
    public static string Build(params string[] args)
    {
      var sb = new CommandLineBuilder();
      sb.AppendArguments(args);
      return sb.ToString();
    }

    public CommandLineBuilder AppendArgument(string arg)
    {
      if (arg == null) throw new ArgumentNullException(nameof(arg));
      AppendSeparator();

      QuoteArgument(arg, builder);

      return this;
    }

    public CommandLineBuilder AppendArguments(params string[] args)
    {
      foreach (var arg in args)
        AppendArgument(arg);

      return this;
    }

    public CommandLineBuilder AppendChar(char c)
    {
      builder.Append(c);
      return this;
    }

    public CommandLineBuilder AppendRaw(string text, bool addSeparator = true)
    {
      if (addSeparator)
        AppendSeparator();

      builder.Append(text);
      return this;
    }

    public void AppendSeparator()
    {
      // Adds a space only after existing text that does not already end in one, which avoids
      // leading or doubled separators.
      if (builder.Length > 0 && builder[^1] != ' ')
      {
        builder.Append(' ');
      }
    }

    /// <summary>
    /// Quotes the specified string if the string is empty or contains a space or a double quote. Quotes are escaped properly.
    /// </summary>
    /// <param name="arg">String that should be quoted</param>
    /// <param name="builder">Builder the argument is appended to</param>
    public static void QuoteArgument(string arg, StringBuilder builder)
    {
      if (arg == null) throw new ArgumentNullException(nameof(arg));
      // An empty argument is quoted too, so it appears as "" and stays a distinct argument.
      if (arg.IndexOfAny(CharsRequiringQuotes) != -1 || arg.Length == 0)
      {
        builder.Append('"');
        for (var i = 0; i < arg.Length; i++)
        {
          switch (arg[i])
          {
            case '"':
              builder.Append("\\\"");
              break;
            case '\\':
              // Each backslash checks the run of backslashes that starts at itself. For example, a
              // b\ becomes "a b\\", so the trailing backslash cannot escape the closing quote.
              var followedByDoubleQuote = IsFollowedByQuoteOrEnd(arg.AsSpan()[i..]);
              builder.Append(followedByDoubleQuote ? "\\\\" : "\\");
              break;
            default:
              builder.Append(arg[i]);
              break;
          }
        }

        builder.Append('"');
      }
      else
      {
        builder.Append(arg);
      }
    }

    public override string ToString() => builder.ToString();

    /// <summary>
    /// Skips consecutive backslashes from the start of the span, then reports whether they reach
    /// the end or a double quote.
    /// </summary>
    private static bool IsFollowedByQuoteOrEnd(ReadOnlySpan<char> arg)
    {
      var count = 0;
      while (count < arg.Length && arg[count] == '\\')
        count++;

      return count == arg.Length || count < arg.Length && arg[count] == '"';
    }
  }

  public static class ErrorExtensions
  {
    /// <summary>
    /// DoesNotReturn lets flow analysis treat code after a call as unreachable, since the method
    /// always throws.
    /// </summary>
    [DoesNotReturn]
    public static void ThrowError(this ydhak p, string msg = null)
    {
      throw new pbjov(p, msg);
    }
  }
}
