/*
 * Maps a client extension "provided to" string to ClientExtensionProvidedTo. It accepts only
 * "Everyone" and "SpecificUsers" exactly as cased, and any other input, including null, throws
 * InvalidOperationException.
 */
namespace Rebex.Exchange.Internal
{
    class ClientExtensionProvidedToParser
    {
        public static ClientExtensionProvidedTo Parse(string p0)
        {
            switch ( p0 )
            {
                case "Everyone":
                    return ClientExtensionProvidedTo.Everyone;
                case "SpecificUsers":
                    return ClientExtensionProvidedTo.SpecificUsers;
                default:
                    throw new System.InvalidOperationException( StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ClientExtensionProvidedToType'.", (object)p0 ) );
            }
        }
    }
}
