/*
 * Process-wide switches held in mutable static fields, so a change applies to every later read
 * across all connections.
 */
namespace Rebex.Net.Tls13.Utils
{
    internal static class Tls13FeatureToggles
    {
        /// <summary>
        /// The fields are neither volatile nor locked, so a change made while other threads run is
        /// not synchronized with them.
        /// </summary>
        public static bool UseArrayViewPool = true;
        public static bool UsePooledResources = true;
        public static bool Handshake_NamedGroups_AllowFfDh = true;
        public static bool Handshake_EnablePostHandshakeAuth = true;
        public static bool ZeroMemoryBeforeReturnPoolResources = true;
        public static bool UsePacketStreamPool = false;
        public static bool UseBigEndianReaderPool = false;
        public static bool TlsSocket12_PreferTaskBasedCore = false;
        public static bool Client_Early_Release_Handshake_Resources = false;
        public static bool Server_Early_Release_Handshake_Resources = true;
        public static bool AllowAsyncOperationResultInIO = true;
        public static bool UseTlsSimpleDataFlowChannel = true;
    }
}
