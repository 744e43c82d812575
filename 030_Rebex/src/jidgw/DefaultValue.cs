/*
 * Enum whose only member, Default, has the underlying value zero.
 */
namespace jidgw
{
    internal enum DefaultValue
    {
        Default
    }
}
