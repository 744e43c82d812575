/*
 * An int-backed enum with six consecutive members, 0 through 5.
 */
namespace ityul
{
    internal enum sonix : int
    {
        hjwkk = 0,
        sezbf = 1,
        ivzpy = 2,
        ffzez = 3,
        lrdph = 4,
        cjkgx = 5
    }
}
