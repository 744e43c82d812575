/*
 * Extends kqzuu with a read-only IsEndOfList flag, typed through the my_bool alias.
 */
using System;

using my_bool = System.Boolean;

namespace lorrelor
{
    internal interface IFolder : kqzuu
    {
        my_bool IsEndOfList { get; }
    }
}
