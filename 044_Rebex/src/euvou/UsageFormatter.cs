/*
 * Builds usage text and a command prefix for a type from its TypeMetadata, writing each word
 * followed by one space.
 */
using System;
using System.Linq;
using System.Text;
using Rebex.CmdParse;

namespace euvou
{
    public static class UsageFormatter
    {
        /// <summary>
        /// Appends the word and one space, returning the builder so calls can chain.
        /// </summary>
        private static StringBuilder AppendWord(this StringBuilder builder, string word)
        {
            builder.Append(word);
            builder.Append(' ');
            return builder;
        }

        public static string FormatUsage(Type type, string command)
        {
            var metadata = TypeMetadata.Create(type);
            var builder = new StringBuilder();
            builder.AppendWord(command);
            foreach (var verb in metadata.Verbs)
            {
                switch (verb)
                {
                    case VerbAttribute fixedVerb:
                        builder.AppendWord(fixedVerb.oluac);
                        break;
                    case VariableVerbAttribute variableVerb:
                        builder.Append('<');
                        builder.Append(variableVerb.oluac);
                        builder.Append("> ");
                        break;
                    default:
                        throw new NotSupportedException();
                }
            }

            if (metadata.Options.Any())
            {
                builder.Append("[<options>] ");
            }

            foreach (var value in metadata.Values)
            {
                if (value.Required)
                {
                    builder.Append("<" + value.cnoel + "> ");
                }
                else
                {
                    builder.Append("[<" + value.cnoel + ">] ");
                }
            }

            return builder.ToString();
        }

        public static string FormatCommand(Type type, string command)
        {
            euvou.TypeMetadata metadata = TypeMetadata.Create(type);
            StringBuilder builder = new StringBuilder();
            builder.AppendWord(command);
            // Only the leading run of VerbAttribute verbs is written; the first verb that is not
            // one ends the run, so later fixed verbs are left out.
            foreach (var verb in metadata.Verbs.TakeWhile(item => item is VerbAttribute))
            {
                builder.AppendWord(verb.oluac);
            }

            return builder.ToString();
        }
    }
}
