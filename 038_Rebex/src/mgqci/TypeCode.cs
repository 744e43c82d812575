/*
 * Public codes with explicit values; declaration order differs from numeric order, and 6 and 8 are
 * absent.
 */
using System;

namespace mgqci
{
    public enum TypeCode
    {
        Code1 = 1,
        Code3 = 3,
        Code4 = 4,
        Code5 = 5,
        Code7 = 7,

        Code2 = 2,
        Code9 = 9,
    }
}
