/*
 * Wraps one option attribute together with its class type and decides whether a parsed option
 * token names it. Short tokens compare exactly with the short name; long tokens compare with the
 * long name under the parser's case and dash-stripping settings.
 */
using System;
using System.Reflection;
using Rebex.CmdParse.Tokens;

namespace Rebex.CmdParse
{
    public class OptionDescriptor : DescriptorBase
    {
        public OptionDescriptor(OptionAttribute attr, Type type) : base(type)
        {
            OptionAttribute = attr ?? throw new ArgumentNullException(nameof(attr));
        }

        public OptionAttribute OptionAttribute { get; }

        public PropertyInfo PropertyInfo => OptionAttribute.Property;
        public bool Required => OptionAttribute.Required;


        /// <summary>
        /// The same 10 or 0 weight that ClassBindingGenerator gives option binders.
        /// </summary>
        internal int Score => Required ? ClassBindingGenerator.BinderScoreRequiredOption : ClassBindingGenerator.BinderScoreOptionalOption;

        public bool MatchesToken(OptionToken token, bool longNameCaseSensitive, bool stripDashes)
        {
            if (token == null)
                throw new ArgumentNullException(nameof(token));

            switch (token.Prefix)
            {
                case PrefixType.Short:
                    return string.Equals(token.Name, OptionAttribute.ShortName.ToString(), StringComparison.Ordinal);
                case PrefixType.Long:
                    if (OptionAttribute.LongName == null)
                        return false;
                    var sc = longNameCaseSensitive
                        ? StringComparison.Ordinal
                        : StringComparison.OrdinalIgnoreCase;

                    // Stripping removes every dash from both sides before comparing, e.g. token
                    // "dry-run" and long name "dryrun" both become "dryrun" and match.
                    return stripDashes
                        ? string.Equals(token.Name.Replace("-", ""), OptionAttribute.LongName.Replace("-", ""), sc)
                        : string.Equals(token.Name, OptionAttribute.LongName, sc);

                default:
                    throw new NotSupportedException();
            }
        }

    }
}
