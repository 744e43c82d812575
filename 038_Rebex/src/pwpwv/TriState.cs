/*
 * Defines a one-byte three-way setting whose default zero value means undefined.
 */
namespace pwpwv
{
    internal enum TriState : byte
    {
        Undefined = 0,
        Off = 1,
        On = 2
    }
}
