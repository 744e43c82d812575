/*
 * Declares twenty-seven consecutive members numbered 1 to 27. No member is 0, so
 * default(FieldKind) matches no named value and prints as 0.
 */
using swhhl;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;

namespace swhhl
{
    internal enum FieldKind : int {
        Field1 = 1,
        Field2 = 2,
        Field3 = 3,
        Field4 = 4,
        Field5 = 5,
        Field6 = 6,
        Field7 = 7,
        Field8 = 8,
        Field9 = 9,
        Field10 = 10,
        Field11 = 11,
        Field12 = 12,
        Field13 = 13,
        Field14 = 14,
        Field15 = 15,
        Field16 = 16,
        Field17 = 17,
        Field18 = 18,
        Field19 = 19,
        Field20 = 20,
        Field21 = 21,
        Field22 = 22,
        Field23 = 23,
        Field24 = 24,
        Field25 = 25,
        Field26 = 26,
        Field27 = 27,
    }
}
