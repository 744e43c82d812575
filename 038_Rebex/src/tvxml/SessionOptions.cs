/*
 * Seven single-bit session options on a long base, plus None for no bits set.
 */
using System;
namespace tvxml
{
    [Flags]
    public enum SessionOptions : long
    {
        None = 0L,
        Option1 = 1L,
        Option2 = 2L,
        Option4 = 4L,
        Option8 = 8L,
        Option16 = 16L,
        Option32 = 32L,
        Option64 = 64L,
    }
}
