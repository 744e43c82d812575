/*
 * Holds two AuthenticationMethods constants built from the raw values 8 and 16.
 */
using Rebex.Net.Servers;

namespace wvwnv {
    internal static class iuioc {
        public const Rebex.Net.Servers.AuthenticationMethods nkddd = (Rebex.Net.Servers.AuthenticationMethods)8;
        public const Rebex.Net.Servers.AuthenticationMethods yigjh = (Rebex.Net.Servers.AuthenticationMethods)16;
    }
}
