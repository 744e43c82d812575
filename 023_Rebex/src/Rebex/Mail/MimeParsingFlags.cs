/*
 * Defines six combinable bit flags, each a distinct power of two.
 */
namespace Rebex.Mail
{
    using System;

    /// <summary>
    /// Values can be OR-ed together, so Option1 | Option3 equals 5.
    /// </summary>
    [Flags]
    internal enum MimeParsingFlags
    {
        Option1 = 1,
        Option2 = 2,
        Option3 = 4,
        Option4 = 8,
        Option5 = 16,
        Option6 = 32
    }
}
