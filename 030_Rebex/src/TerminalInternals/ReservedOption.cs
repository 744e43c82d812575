/*
 * Single-member enum whose only value, Default, equals 0.
 */
namespace TerminalInternals
{
    internal enum ReservedOption
    {
        Default
    }
}
