/*
 * Defines two enums whose first members, Unspecified and Idle, are their zero defaults.
 */
namespace States
{
    internal enum Category { Unspecified, Primary, Secondary, Tertiary }
    internal enum Phase { Idle, Busy, Done }
}
