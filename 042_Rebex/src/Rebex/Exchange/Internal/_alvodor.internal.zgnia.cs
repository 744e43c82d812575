/*
 * Converts a client extension scope string to ClientExtensionScope by exact, case-sensitive
 * matching against four spellings, and throws InvalidOperationException on anything else.
 */
namespace Rebex.Exchange.Internal
{
    class ClientExtensionScopeParser
    {
        public static ClientExtensionScope Parse(string p0)
        {
            switch ( p0 )
            {
                // "None" and "Default" are both real inputs that map to distinct members, and
                // neither one is returned for unrecognized text.
                case "None":
                    return ClientExtensionScope.None;
                case "User":
                    return ClientExtensionScope.User;
                case "Organization":
                    return ClientExtensionScope.Organization;
                case "Default":
                    return ClientExtensionScope.Default;
                default:
                    throw new System.InvalidOperationException( StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ClientExtensionScopeType'.", (object)p0 ) );
            }
        }
    }
}
