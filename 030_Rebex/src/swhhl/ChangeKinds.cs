/*
 * Bit flags for which parts changed; All is Content, Cursor and Size combined (1 | 2 | 4 = 7).
 */
using System;

namespace swhhl
{
    [Flags]
    internal enum ChangeKinds
    {
        None = 0,
        Content = 1,
        Cursor = 2,
        Size = 4,
        All = 7
    }
}
