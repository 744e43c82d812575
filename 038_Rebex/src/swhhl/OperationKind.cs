/*
 * Contiguous int codes from 1 to 20, with no zero member.
 */
namespace swhhl {
    /// <summary>
    /// Because no member is zero, default(OperationKind) holds 0, which matches no name.
    /// </summary>
    internal enum OperationKind : int {
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value7 = 7,
        Value8 = 8,
        Value9 = 9,
        Value10 = 10,
        Value11 = 11,
        Value12 = 12,
        Value13 = 13,
        Value14 = 14,
        Value15 = 15,
        Value16 = 16,
        Value17 = 17,
        Value18 = 18,
        Value19 = 19,
        Value20 = 20,
    }
}
