/*
 * Maps one byte array to another through a single Transform call.
 */
namespace swhhl {
    internal interface IByteTransform {
        byte[] Transform(byte[] data);

    }
}
