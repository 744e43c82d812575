/*
 * Int-backed enum with values 0 to 2 and 4 to 6; no member is named for the value 3.
 */
using Rebex;

namespace cyveno
{
    internal enum wsqai : int
    {
        #region Dependencies

        oxfyw = 0,
        gekqa = 1,
        rzaqe = 2,
        lvifp = 4,
        nskpb = 5,
        liphv = 6

        #endregion
    }
}
