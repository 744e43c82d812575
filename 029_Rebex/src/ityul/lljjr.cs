/*
 * A disposable aeult and aalkf, with astwf taking a psylb; ngqea returns it.
 */
namespace ityul
{
    internal interface lljjr : aeult, aalkf, System.IDisposable
    {
        void astwf(psylb value);
    }
}
