/*
 * Flattens the Endpoints object of a ConfigurationState into EndPoint arrays; each method returns
 * null, not an empty array, when Endpoints is null.
 */
using System.Linq;
using System.Net;

namespace qdhhk
{
    public static class ConfigurationStateExtensions
    {
        public static EndPoint[]? GetSftpEndPoints(this ConfigurationState state) =>
            state.Endpoints?.fjlpm.Select(h => h.kbyks).ToArray();

        public static EndPoint[]? GetAdminEndPoints(this ConfigurationState state) =>
            state.Endpoints?.dtwxg.rdzmr.Select(h => h.yjjef).ToArray();
    }
}
