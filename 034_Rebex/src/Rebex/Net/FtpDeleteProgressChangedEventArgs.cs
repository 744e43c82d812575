/*
 * Passes a delete-progress state and path unchanged to the base event arguments.
 */
namespace Rebex.Net {
    public class FtpDeleteProgressChangedEventArgs : IO.DeleteProgressChangedEventArgs {
        internal FtpDeleteProgressChangedEventArgs(IO.DeleteProgressState state, jmfbx.nrxaq path)
            : base(state, path) {
        }
    }
}
