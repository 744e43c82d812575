/*
 * Defines internal status values: three category values that are powers of two, and codes whose
 * names give their values in hexadecimal.
 */
namespace ccwsx
{
    internal enum StatusCode : int
    {
        Category1 = 1,
        Category2 = 2,
        Category4 = 4,
        /// <summary>
        /// For example, Code11000 is 0x11000 = 69632, so a new code's name and value should match
        /// the same way.
        /// </summary>
        Code11000 = 69632,
        Code11001 = 69633,
        Code11002 = 69634,
        Code1100B = 69643,
        Code1100C = 69644,
        Code1100D = 69645,
        Code1100E = 69646,
        Code1100F = 69647,
        Code11010 = 69648,
        Code11014 = 69652,
        Code11016 = 69654,
        Code11FFF = 73727,
        Code20001 = 131073,
        Code31001 = 200705,
        Code31002 = 200706,
        Code31003 = 200707,
        Code40001 = 262145,
    }
}
