/*
 * Marks whether a buffer has no owner, is shared with others, or is owned outright.
 */
namespace pndmn {
    internal enum BufferOwnership {
        None=0,Shared=1,Owned=2
    }
}
