/*
 * Wraps one OptionAttribute for a target type and decides whether a parsed zzeav token names it,
 * by short or long name, with switches for case and dashes.
 */
using System;
using System.Reflection;
using Rebex.CmdParse;

namespace euvou
{
    public class OptionDescriptor : TypedDescriptor
    {
        private readonly OptionAttribute option;
        public OptionAttribute Option => this.option;

        public OptionDescriptor(OptionAttribute attr, System.Type type) : base(type)
        {
            this.option = attr ?? throw new ArgumentNullException(nameof(attr));
        }

        public PropertyInfo Property => this.Option.Property;
        public bool Required => this.Option.Required;

        /// <summary>
        /// The same 10 and 1 as CommandBinder's RequiredOptionWeight and OptionalOptionWeight.
        /// </summary>
        internal int Weight => this.Required ? 10 : 1;

        public bool Matches(zzeav token, bool caseSensitive, bool ignoreDashes)
        {
            if (token == null)
            {
                throw new ArgumentNullException(nameof(token));
            }

            switch (token.oklcp)
            {
                case lmzzz.gwale:
                    // Short names always compare exactly and ordinally against ShortName as a
                    // one-character string, whatever the case setting.
                    return string.Equals(token.cgnsw, this.Option.ShortName.ToString(), StringComparison.Ordinal);
                case lmzzz.pitph:
                    if (this.Option.LongName == null)
                    {
                        return false;
                    }

                    var comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
                    // With ignoreDashes every '-' is removed from both sides first, so token
                    // "dryrun" matches LongName "dry-run"; other token kinds throw
                    // NotSupportedException.
                    return ignoreDashes
                        ? string.Equals(token.cgnsw.Replace("-", ""), this.Option.LongName.Replace("-", ""), comparison)
                        : string.Equals(token.cgnsw, this.Option.LongName, comparison);
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
