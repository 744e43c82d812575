/*
 * Combinable placement flags; None is zero and All sets every bit, giving 31.
 */
namespace swhhl {
    using System;

    [Flags]
    internal enum PlacementFlags {
        None = 0,

        Dash = 1,
        EndOfLine = 2,
        NotAtStart = 4,
        NotAtEnd = 8,
        Forced = 16,
        All = Dash|EndOfLine|NotAtStart|NotAtEnd|Forced,
    }
}
