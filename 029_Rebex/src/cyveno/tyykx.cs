/*
 * Extends bdvos with omxqd, which returns an nlnaw from four differently typed arguments.
 */
namespace cyveno
{
    internal interface tyykx : bdvos
    {
        #region Dependencies

        nlnaw omxqd(lamry p0, int p1, qlkmd p2, mbcov p3);
        #endregion

    }
}
