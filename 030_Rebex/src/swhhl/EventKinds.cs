/*
 * Event categories whose values are distinct single bits, so OR-ed combinations stay
 * distinguishable.
 */
namespace swhhl
{
    internal enum EventKinds
    {
        Key = 0x01,
        Mouse = 0x02,
        Focus = 0x04,
        Resize = 0x08
    }
}
