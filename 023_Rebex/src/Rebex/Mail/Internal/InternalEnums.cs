/*
 * Declares six int-backed internal enums of named constants with no behavior, so their meaning
 * comes only from the code that reads them.
 */
namespace Rebex.Mail.Internal
{
    /// <summary>
    /// Members run from 1 to 19 with no zero member, so a default or uninitialized value is 0 and
    /// matches no name.
    /// </summary>
    internal enum ElementKind : int
    {
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
        Kind6 = 6,
        Kind7 = 7,
        Kind8 = 8,
        Kind9 = 9,
        Kind10 = 10,
        Kind11 = 11,
        Kind12 = 12,
        Kind13 = 13,
        Kind14 = 14,
        Kind15 = 15,
        Kind16 = 16,
        Kind17 = 17,
        Kind18 = 18,
        Kind19 = 19,
    }

    internal enum TriState : int
    {
        /// <summary>
        /// Zero is named here, so a default value of this type equals None.
        /// </summary>
        None = 0,
        First = 1,
        Second = 2,
    }

    internal enum ProcessingMode : int
    {
        Default = 0,
        Mode1 = 1,
        Mode2 = 2,
        /// <summary>
        /// Numbering jumps from 2 to 4, so casting 3 to this type gives an unnamed value.
        /// </summary>
        Mode4 = 4,
        Mode5 = 5,
        Mode6 = 6,
    }

    internal enum ItemState : int
    {
        Initial = 0,
        State1 = 1,
        State2 = 2,
        State3 = 3,
    }

    internal enum ItemOption : int
    {
        None = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
    }

    internal enum SelectionMode : int
    {
        None = 0,
        Single = 1,
        Multiple = 2,
    }
}
