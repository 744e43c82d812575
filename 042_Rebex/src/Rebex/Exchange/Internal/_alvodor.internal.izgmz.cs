/*
 * Converts a client extension type string to ClientExtensionType through an exact, case-sensitive
 * switch. Only "Default", "Private" and "MarketPlace" are accepted, and anything else, null
 * included, throws InvalidOperationException.
 */
namespace Rebex.Exchange.Internal
{
    class ClientExtensionTypeParser
    {
        public static ClientExtensionType Parse(string p0)
        {
            switch ( p0 )
            {
                case "Default":
                    return ClientExtensionType.Default;
                case "Private":
                    return ClientExtensionType.Private;
                // The capital P is required, so "Marketplace" throws.
                case "MarketPlace":
                    return ClientExtensionType.MarketPlace;
                default:
                    throw new System.InvalidOperationException( StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ClientExtensionTypeType'.", (object)p0 ) );
            }
        }
    }
}
