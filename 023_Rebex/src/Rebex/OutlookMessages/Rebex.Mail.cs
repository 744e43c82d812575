/*
 * Declares internal enums whose members carry explicit or implicitly continuing integer values;
 * one is a bit-flag set and one is a signed three-way comparison result.
 */
namespace Rebex.OutlookMessages
{
    internal enum ItemKind
    {
        Kind1 = 1,
        Kind2,
        Kind3,
        Kind4,
        Kind5,
        Kind6,
        Kind7,
        Kind8,
        Kind9,
        Kind10,
        Kind11,
        Kind12
    }

    internal enum LevelKind
    {
        Low = 1,
        Normal,
        High
    }

    internal enum StateKind
    {
        State0,
        State1,
        State2,
        /// <summary>
        /// Setting 4 leaves no member with value 3, so State5 and State6 become 5 and 6.
        /// </summary>
        State4 = 4,
        State5,
        State6
    }

    internal enum FormatKind
    {
        Format0,
        Format1,
        Format2,
        Format3
    }

    /// <summary>
    /// Each value is a distinct power of two, so members combine by bitwise OR; Option1 | Option3
    /// gives 5.
    /// </summary>
    [System.Flags]
    internal enum OptionFlags
    {
        Option1 = 1,
        Option2 = 2,
        Option3 = 4,
        Option4 = 8,
        Option5 = 16,
        Option6 = 32
    }

    internal enum ComparisonResult
    {
        /// <summary>
        /// The values follow the sign of a comparison result.
        /// </summary>
        Less = -1,
        Equal = 0,
        Greater = 1
    }
}
