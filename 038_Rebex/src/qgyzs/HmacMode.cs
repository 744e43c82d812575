/*
 * Public flags where All is -1, which sets every bit, including unnamed ones.
 */
namespace qgyzs
{
    using System;

    [Flags]
    public enum HmacMode
    {
        None = 0,
        Mode2 = 2,
        Mode4 = 4,
        Mode8 = 8,
        All = -1
    }
}
