/*
 * Builds a fixed product-info record: Tls component, build 9649, targeting .NET Standard 2.1.
 */
namespace ockpw
{
    internal static class AssemblyProductInfo
    {
        public static zpnxv GetProductInfo()
        {
            return new zpnxv(thwwd.DotNetStandard21, "Tls", 9649, "7.0.9649", ".NET Standard 2.1", deaga.Component);
        }
    }
}
