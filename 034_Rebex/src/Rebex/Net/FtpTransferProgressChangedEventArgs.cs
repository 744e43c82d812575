/*
 * Forwards transfer state, path, total bytes transferred and progress percentage unchanged to the
 * base transfer-progress event arguments.
 */
namespace Rebex.Net {
    public class FtpTransferProgressChangedEventArgs : IO.TransferProgressChangedEventArgs {
        internal FtpTransferProgressChangedEventArgs(IO.TransferProgressState state, jmfbx.nrxaq path, long totalBytesTransferred, int progressPercentage)
            : base(state, path, totalBytesTransferred, progressPercentage) {
        }
    }
}
