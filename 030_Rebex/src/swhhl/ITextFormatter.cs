/*
 * Contract that reports whether formatting is enabled and formats one StringBuilder into another.
 */
using System.Text;

namespace swhhl
{
    internal interface ITextFormatter
    {
        bool IsEnabled { get; }
        void Format(StringBuilder input, StringBuilder output);
    }
}
