/*
 * Seven single-bit option flags, with no named member for zero.
 */
namespace tjfzh;

[System.Flags]
internal enum TerminalOptionFlags
{
    Option1 = 1,
    Option2 = 2,
    Option3 = 4,
    Option4 = 8,
    Option5 = 16,
    Option6 = 32,
    Option7 = 64,
}
