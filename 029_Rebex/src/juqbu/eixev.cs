/*
 * Enum of twenty consecutive values, 0 through 19; azvfk.odjsa takes two of them.
 */
namespace juqbu
{
    enum eixev
    {
        gglmo = 0,
        ddzyw = 1,
        ilqrs = 2,
        znfnz = 3,
        yyduk = 4,
        oqbxj = 5,
        hgorr = 6,
        fyygz = 7,
        hwtio = 8,
        xgfak = 9,
        btxgb = 10,
        vgqbp = 11,
        lijet = 12,
        oayqc = 13,
        bilko = 14,
        qbwyg = 15,
        lrpfh = 16,
        fvgxe = 17,
        wdciw = 18,
        trhwp = 19,
    }
}
