/*
 * Public flags enum holding zero, four single bits, and one value that combines all four.
 */
using System;

namespace juqbu
{
    [Flags]
    public enum iztoe
    {
        pzvxt = 0,
        sdevi = 1,
        oqsmy = 2,
        bhprl = 4,
        abwdc = 8,
        htwpy = 15, // oqsmy | bhprl | abwdc | sdevi
    }
}
