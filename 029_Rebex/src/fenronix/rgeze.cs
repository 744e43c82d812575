/*
 * Two exdps operations, one of them taking an object state.
 */
namespace fenronix
{
    internal interface rgeze
    {
        exdps qxsjx(object state);

        exdps ingkg();
    }
}
