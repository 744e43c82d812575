/*
 * Enum numbered 1 to 15 with gaps; hpxct and hbfdg are both 4, so they compare equal and ToString
 * of 4 may give either name.
 */
namespace huxpi
{
    internal enum jqgsb
    {
        xjzff = 1,
        qezme = 2,
        satve = 3,
        hbfdg = 4,
        fhfpc = 6,
        zorxh = 7,
        xcvpg = 8,
        zsdsu = 9,
        dbwym = 10,
        nbkap = 11,
        drggv = 14,
        pwacf = 15,
        hpxct = 4,
    }
}
