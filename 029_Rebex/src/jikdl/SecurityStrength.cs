/*
 * Integer security levels from 0 to 15 plus an unknown marker, numbered consecutively.
 */
namespace jikdl
{
    /// <summary>
    /// セキュリティ強度のレベルを表します。
    /// </summary>
    internal enum SecurityStrength : int
    {
        /// <summary>
        /// Unknown is -1, so it compares lower than every defined level.
        /// </summary>
        Unknown = -1,
        Level0 = 0,
        Level1 = 1,
        Level2 = 2,
        Level3 = 3,
        Level4 = 4,
        Level5 = 5,
        Level6 = 6,
        Level7 = 7,
        Level8 = 8,
        Level9 = 9,
        Level10 = 10,
        Level11 = 11,
        Level12 = 12,
        Level13 = 13,
        Level14 = 14,
        Level15 = 15
    }
}
