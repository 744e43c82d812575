/*
 * An enum with a single member, Default, explicitly set to zero.
 */
namespace tjfzh;

internal enum ReservedKind
{
    Default = 0,
}
