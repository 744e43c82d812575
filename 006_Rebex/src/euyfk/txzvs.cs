/*
 * Builds an osgjz from fixed constant values, creating a new instance on every call.
 */
namespace euyfk
{
    internal static class txzvs
    {
        public static osgjz mkabj()
        {
            return new osgjz(vpifm.FileTransfer, "FileTransfer", 9709, "8.0.9709", ".NET 10", sukiq.Professional);
        }
    }
}
