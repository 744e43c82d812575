using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps the lobby bypass setting to alvodor.eizlh. There are two accepted values.
    /// </summary>
    internal class LobbyBypassTypeParser
    {

        /// <summary>
        /// Ordinal comparison. "disabled" in lower case is rejected.
        /// </summary>
        public static alvodor.eizlh Parse(string value)
        {
            switch (value)
            {
                case "Disabled":
                    return alvodor.eizlh.xzxex;
                case "EnabledForGatewayParticipants":
                    return alvodor.eizlh.wmium;
                // Unknown settings throw rather than defaulting to "Disabled".
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'LobbyBypassType'.", value));
            }
        }
    }
}
