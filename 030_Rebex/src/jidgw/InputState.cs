/*
 * Three input states: Normal, Escape and Sequence, with Normal as zero.
 */
namespace jidgw
{
    internal enum InputState
    {
        Normal,
        Escape,
        Sequence
    }
}
