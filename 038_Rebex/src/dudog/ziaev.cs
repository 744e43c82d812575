/*
 * Declares a block-transform contract: uuqbi gives a size, and two methods write from an input
 * offset into an output offset.
 */
namespace dudog {

    internal interface ziaev {
        int uuqbi { get; }
        void ozeab(byte[] input, int inputOffset, byte[] output, int outputOffset);
        void cdzit(byte[] input, int inputOffset, byte[] output, int outputOffset);
    }
}
