/*
 * Ushort-backed enum with seventeen named values. qlfna is zero and the others are distinct codes,
 * including a run from 2052 to 2059. Members are declared out of numeric order, so declaration
 * order does not match value order.
 */
namespace cyveno
{
    internal enum vrzcv : ushort
    {
        #region Dependencies

        qlfna = 0,
        tztes = 1025,
        debuy = 1281,
        vhxeq = 1537,
        nkwsf = 1027,
        neisv = 1283,
        cginu = 1539,
        umdld = 2052,
        mgzti = 2053,
        yqyih = 2054,
        cnwky = 2055,
        fomin = 2056,
        oqbip = 2057,
        wwnzd = 2058,
        iembd = 2059,
        gkcjg = 513,
        wgakt = 515


        #endregion
    }
}
