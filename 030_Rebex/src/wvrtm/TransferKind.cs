/*
 * Kinds of transfer: with attributes, without attributes, or reconfiguration.
 */
namespace wvrtm {
    internal enum TransferKind {
        WithAttributes = 0,
        WithoutAttributes = 1,
        Reconfiguration = 2,
    }
}
