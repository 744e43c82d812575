/*
 * Unsigned constants 0 through 14; yssdw is an alias sharing dqlxm's value 9.
 */
namespace wvwnv {
    internal enum fpzoc : uint {
        zwses = 0,
        bvgro = 1,
        turrc = 2,
        qcfej = 3,
        rueyt = 4,
        evdpk = 5,
        rgakt = 6,
        aarpm = 7,
        qgcfp = 8,
        dqlxm = 9,
        yssdw = dqlxm,
        ulqbt = 10,
        aekwu = 11,
        kyjzk = 12,
        eseyg = 13,
        ptcwm = 14,
    }
}
