/*
 * Formats a value of any type TA as a string.
 */
#nullable disable

namespace euyfk;

internal interface IValueFormatter
{
    string Format<TA>(TA value);
}
