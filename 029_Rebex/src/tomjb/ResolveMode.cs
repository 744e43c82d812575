/*
 * Int address-resolution preference: Default 0, IPv4 1 or IPv6 2.
 */
namespace tomjb;

internal enum ResolveMode : int
{
    Default = 0,
    IPv4 = 1,
    IPv6 = 2
}
