/*
 * Int flags; Mask48 is 16|32 and Mask768 is 256|512, so each spans a named flag and one unnamed
 * bit.
 */
namespace tomjb;

[global::System.Flags]
internal enum StatusFlags : int
{
    Flag1 = 1,
    Flag2 = 2,
    Flag16 = 16,
    Mask48 = 48,
    Flag256 = 256,
    Mask768 = 768
}
