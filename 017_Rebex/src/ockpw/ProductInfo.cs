/*
 * Returns a new, fixed Telnet product descriptor on each call.
 */
using ockpw;
namespace ockpw;

internal static class ProductInfo
{
    public static zpnxv GetProductInfo()
    {
        return new zpnxv((thwwd)8192, "Telnet", 9649, "7.0.9649", ".NET Standard 2.1", deaga.Open);
    }
}
