/*
 * A long-backed flags enum whose only named member is None, the zero value.
 */
namespace qgyzs
{
    using System;

    [Flags]
    public enum FindOperators : long
    {
        None = 0L
    }
}
