/*
 * Disposable encryptor combining olprj and oooxf whose keys are replaced through UpdateKeys with
 * qvycy.
 */
namespace njybm {
    internal interface IRecordEncryptor : olprj, oooxf, System.IDisposable {
        void UpdateKeys(qvycy keys);
    }
}
