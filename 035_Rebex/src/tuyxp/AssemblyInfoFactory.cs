/*
 * Builds one fixed dvzki value for Tls, version 8.0.9673, .NET 8.
 */
namespace tuyxp
{
    internal static class AssemblyInfoFactory
    {
        public static dvzki Create()
        {
            return new dvzki(nfwaj.Tls, "Tls", 9673, "8.0.9673", ".NET 8", qxuye.Full);
        }
    }
}
