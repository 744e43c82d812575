/*
 * Exposes its content as a byte array through a single GetBytes call.
 */
namespace swhhl {
    internal interface IBytesProvider {
        byte[] GetBytes();

    }
}
