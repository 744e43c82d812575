/*
 * Converts a flags enum of listing facts to and from text names. Parse ORs together the bit for
 * each ';'-separated name it finds in the case-insensitive byName table. GetName uses the reverse
 * byFact table. FormatOptions and FormatFeature build strings from the same tables. All fixes the
 * order in which facts are written, and ServerExtensions follows that order when it builds fact
 * lines.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Rebex;
namespace ralridex
{
    internal static class FactSet
    {
        public static readonly xnkgv Default = (xnkgv)15;
        /// <summary>
        /// Sets the write order for FormatOptions and AppendFacts. Each entry also has a byFact
        /// name, so GetName does not throw for these values.
        /// </summary>
        public static readonly xnkgv[] All = new[]{
            xnkgv.hlzyr,
            xnkgv.foztt,
            xnkgv.trbnb,
            xnkgv.usejr,
            xnkgv.ccwdr,
        };

        /// <summary>
        /// Keys are compared ignoring case, so Parse accepts names in any letter case. byFact must
        /// carry the same name for each fact, or parsing and formatting disagree.
        /// </summary>
        private static readonly Dictionary<string, xnkgv> byName = new Dictionary<string, xnkgv>(StringComparer.OrdinalIgnoreCase)
        {
            { cf.cu(227), xnkgv.hlzyr },
            { cf.cu(230), xnkgv.foztt },
            { cf.cu(159), xnkgv.trbnb },
            { cf.cu(148), xnkgv.ccwdr },
            { cf.cu(143), xnkgv.usejr },
        };

        private static readonly Dictionary<xnkgv, string> byFact = new Dictionary<xnkgv, string>()
        {
        { xnkgv.hlzyr, cf.cu(227) },
        { xnkgv.foztt, cf.cu(230) },
        { xnkgv.trbnb, cf.cu(159) },
        { xnkgv.ccwdr, cf.cu(148) },
        { xnkgv.usejr, cf.cu(143) }
    };

        /// <summary>
        /// Returns true only when every bit of fact is set in facts, so a zero fact always counts
        /// as included. Example: facts 0b0110 and fact 0b0010 give (0b0110 &amp; 0b0010) == 0b0010,
        /// which is true.
        /// </summary>
        public static bool Includes(xnkgv facts, xnkgv fact)
        {
            return (facts & fact) == fact;
        }

        public static xnkgv Parse(string text)
        {
            xnkgv rv = (xnkgv)0;
            // Names not in byName are skipped, including the empty pieces left by a trailing or
            // doubled ';'. A repeated name ORs in the same bit again, and an empty text returns 0.
            foreach (string name in text.Split(';'))
            {
                if (byName.TryGetValue(name, out var useMask))
                    rv = rv | useMask;
            }

            return rv;
        }

        public static string FormatFeature(xnkgv facts)
        {
            var sb = new StringBuilder();
            // Writes every known name whether or not the mask holds it, adds '*' after the ones it
            // holds, and ends each name with ';'.
            foreach (var pair in byName)
            {
                sb.Append(pair.Key);
                if ((facts & pair.Value) == pair.Value)
                    sb.Append('*');
                sb.Append(';');
            }

            return sb.ToString();
        }

        /// <summary>
        /// Only the facts in All that the mask holds are listed, in All's order; an empty mask
        /// also means no space follows the prefix.
        /// </summary>
        public static string FormatOptions(xnkgv facts)
        {
            // Starts from a fixed prefix; the separating space is added only when at least one bit
            // is set.
            var sb = new StringBuilder(cf.cu(199));
            if (facts != 0)
                sb.Append(' ');

            foreach (xnkgv useMask in All)
            {
                if (!Includes(facts, useMask))
                    continue;
                sb.Append(useMask.GetName());
                sb.Append(';');
            }

            return sb.ToString();
        }

        /// <summary>
        /// Resolves only single facts listed in byFact; a combined mask or an unknown value throws
        /// NotSupportedException with its number in the message.
        /// </summary>
        public static string GetName(this xnkgv fact)
        {
            if (byFact.TryGetValue(fact, out var s))
                return s;

            throw new NotSupportedException($"{cf.cu(241)}{(int)fact}{cf.cu(18568)}");
        }
    }
}
