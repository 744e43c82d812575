/*
 * Disposable decryptor combining olprj and oooxf whose keys are replaced through UpdateKeys with
 * hmdoc.
 */
namespace njybm {
    internal interface IRecordDecryptor : olprj, oooxf, System.IDisposable {
        void UpdateKeys(hmdoc keys);
    }
}
