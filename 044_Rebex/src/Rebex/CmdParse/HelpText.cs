using System;
using System.Linq;
using System.Text;

namespace Rebex.CmdParse
{
    public static class HelpText
    {
        /// <summary>
        /// Every word is followed by one space, which is why the results end with a trailing space.
        /// </summary>
        private static StringBuilder AppendWord(this StringBuilder sb, string word)
        {
            sb.Append(word);
            sb.Append(' ');
            return sb;
        }


        public static string Usage(Type t, string exeFileName)
        {
            var meta = OptionClassMetadata.CreateFrom(t);
            var builder = new StringBuilder();
            builder.AppendWord(exeFileName);

            foreach (var verbAttr in meta.VerbAttributes)
            {
                switch (verbAttr)
                {
                    case VerbAttribute v:
                        builder.AppendWord(v.Name);
                        break;
                    case VariableVerbAttribute variableVerb:
                        builder.Append('<');
                        builder.Append(variableVerb.Name);
                        builder.Append("> ");
                        break;
                    default:
                        throw new NotSupportedException();
                }
            }

            if (meta.Options.Any())
            {
                builder.Append("[<options>] ");
            }

            foreach (var valueAttr in meta.ValueAttributes)
            {
                // Optional values are wrapped in square brackets, e.g. "[<out>] ".
                if (valueAttr.Required)
                    builder.Append("<" + valueAttr.Name + "> ");
                else
                    builder.Append("[<" + valueAttr.Name + ">] ");
            }
            return builder.ToString();
        }


        public static string VerbCommand(Type t, string exeFileName)
        {
            var meta = OptionClassMetadata.CreateFrom(t);
            var builder = new StringBuilder();
            builder.AppendWord(exeFileName);

            // TakeWhile stops at the first variable verb, so any fixed verbs after it are left
            // out.
            foreach (var verbAttr in meta.VerbAttributes.TakeWhile(va => va is VerbAttribute))
            {
                builder.AppendWord(verbAttr.Name);
            }
            return builder.ToString();
        }
    }
}
