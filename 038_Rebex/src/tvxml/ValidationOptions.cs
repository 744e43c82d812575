/*
 * Five single-bit validation options on a long base, plus None.
 */
using System;
namespace tvxml
{
    [Flags]
    public enum ValidationOptions : long
    {
        None = 0L,
        Option1 = 1L,
        Option2 = 2L,
        Option4 = 4L,
        Option8 = 8L,
        Option16 = 16L
    }
}
