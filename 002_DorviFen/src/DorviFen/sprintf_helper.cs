/*
 * Expands a template into a command line by scanning it one character at a time into a
 * StringBuilder. Quoted "$x" forms go through shell_argument.Quote, and bare $x forms are inserted
 * raw. Argument indexes are single digits 0 to 9, and an index past the end of args inserts
 * nothing. Any character that matches no pattern is copied unchanged.
 */
using System.Linq;
using System.Text;

namespace DorviFen;

/// <summary>
/// Utility to process the external shell/commandline arguments
/// </summary>
public class sprintf_helper
{
    /// <summary>
    /// Process the external shell/commandline arguments
    /// <para/>\", \$, \\ - insert the escaped character
    /// <para/>$0, $1, ... - insert N-th argument
    /// <para/>$*, $@ - insert all arguments
    /// <para/>"$0", "$1", ... - insert N-th argument and quote as shell argument
    /// <para/>"$*" - insert all arguments and quote them as one shell argument
    /// <para/>"$@" - insert all arguments and quote each as shell argument
    /// </summary>
    /// <param name="mask1"></param>
    /// <param name="args">['file.path', 'arg1', 'arg2']</param>
    /// <returns></returns>
    public static string sprintf(string mask1, string[] args)
    {
        StringBuilder arguments = new();

        for (int cparse = 0; cparse < mask1.Length; cparse++)
        {
            // A special character in the last position falls to the default case and is copied as
            // is, so a trailing "$" or "\" stays in the output.
            bool isLast = cparse == mask1.Length - 1;

            switch (mask1[cparse])
            {
                case '\\' when !isLast:
                    {
                        var escaped = mask1[++cparse];

                        // Unknown escapes keep their backslash: a backslash followed by n stays as
                        // those two characters, while a backslash followed by $ becomes just "$".
                        if (escaped != '"' && escaped != '$' && escaped != '\\')
                        {
                            arguments.Append('\\');
                        }

                        arguments.Append(escaped);
                        break;
                    }

                case '"' when !isLast:
                    // The quoted form needs four characters, a quote, $, one character and a
                    // quote; anything shorter or shaped differently copies just the quote.
                    if (mask1.Length - cparse < 4 || mask1[cparse + 1] != '$' || mask1[cparse + 3] != '"')
                    {
                        arguments.Append(mask1[cparse]);
                        break;
                    }

                    switch (mask1[cparse + 2])
                    {
                        case '*':
                            {
                                // All arguments after index 0 are joined with spaces and quoted as
                                // one shell argument.
                                var mask1234 = string.Join(' ', args.Skip(1));
                                shell_argument.Quote(mask1234, arguments);
                                cparse += 3;
                                break;
                            }

                        case '@':
                            {
                                // Each argument from index 1 onward is quoted separately, with
                                // single spaces between them.
                                for (int t = 1; t < args.Length; t++)
                                {
                                    if (t > 1) arguments.Append(' ');
                                    shell_argument.Quote(args[t], arguments);
                                }
                                cparse += 3;
                                break;
                            }

                        case var c when c >= '0' && c <= '9':
                            {
                                // With args ["ls", "a b"], the template cmd "$1" yields cmd
                                // followed by "a b" quoted as one argument.
                                var argi = (mask1[cparse + 2] - '0');

                                if (argi < args.Length)
                                {
                                    shell_argument.Quote(args[argi], arguments);
                                }

                                cparse += 3;
                                break;
                            }

                        default:
                            // cparse is not advanced here, so the $ and the following characters
                            // are handled on the next iterations.
                            arguments.Append('\"');
                            break;
                    }
                    break;

                case '$' when !isLast:
                    switch (mask1[cparse + 1])
                    {
                        case '*':
                        case '@':
                            {
                                // Unquoted $* and $@ behave the same: a raw space join with no
                                // quoting, so an argument containing spaces splits into several
                                // words.
                                var mask123 = string.Join(' ', args.Skip(1));
                                arguments.Append(mask123);
                                cparse++;
                                break;
                            }

                        case var c when c >= '0' && c <= '9':
                            {
                                // With args ["a", "b"], the template cmd $1 $9 gives "cmd b "
                                // because index 9 is past the end and inserts nothing.
                                var argi = (mask1[cparse + 1] - '0');

                                if (argi < args.Length)
                                {
                                    arguments.Append(args[argi]);
                                }

                                cparse++;
                                break;
                            }
                        default:
                            // Only the $ is copied; the following character is processed normally
                            // on the next iteration.
                            arguments.Append('$');
                            break;
                    }

                    break;

                default:
                    arguments.Append(mask1[cparse]);
                    break;
            }
        }

        return arguments.ToString();
    }
}
