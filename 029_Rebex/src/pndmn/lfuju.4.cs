/*
 * Holds BufferSize, 0x4000 (16384) bytes, which both the memory and stream sources pass on.
 */
namespace pndmn {
    partial class lfuju {
        private const int BufferSize = 0x4000;
    }
}
