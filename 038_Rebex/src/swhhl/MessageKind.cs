/*
 * Signed message codes: four negative values, then sparse positive values between 1 and 30.
 */
namespace swhhl {
    internal enum MessageKind {
        ValueMinus4 = -4,
        ValueMinus3 = -3,
        ValueMinus2 = -2,
        ValueMinus1 = -1,

        Value1 =  1,

        Value2 =  2,
        Value3 =  3,
        Value4 =  4,
        Value5 =  5,
        Value6 =  6,

        /// <summary>
        /// Declared before Value10, but declaration order does not change any numeric value.
        /// </summary>
        Value12 =  12,

        Value10 = 10,

        Value16 = 16,
        Value17 = 17,

        Value19 = 19,
        Value20 = 20,

        Value22 = 22,
        Value23 = 23,

        Value24 = 24,

        Value25 = 25,
        Value26 = 26,
        Value27 = 27,
        Value28 = 28,

        Value30 = 30,
    }
}
