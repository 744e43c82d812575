/*
 * Four key option bits on a long base, with no zero member.
 */
using System;
namespace tvxml
{
    [Flags]
    public enum KeyOptions : long
    {
        Option1 = 1L,
        Option2 = 2L,
        Option4 = 4L,
        Option8 = 8L,
    }
}
