/*
 * Implicit values 0 to 19 follow declaration order, so inserting or reordering members renumbers
 * every later one.
 */
namespace fenronix
{
    internal enum zcdcn
    {
        fdgip = 0,
        lryjd,
        imdez,
        mdzda,
        bslif,
        hslme,
        exdut,
        tzkul,
        msufo,
        arohl,
        ugecj,
        dzcno,
        budrh,
        deevy,
        cnvhx,
        fagev,
        fwnpu,
        hhieo,
        uluxp,
        aqkkn,
    }
}
