/*
 * Maps a sensitivity string to its SensitivityChoicesType member by exact, case-sensitive string
 * comparison, returning from the first case that matches.
 */
namespace Rebex.Exchange.Internal
{
    class SensitivityChoicesParser
    {
        public static Rebex.Exchange.SensitivityChoicesType Parse(string value)
        {
            switch ( value )
            {
                case "Normal":
                    return Rebex.Exchange.SensitivityChoicesType.Normal;
                case "Personal":
                    return Rebex.Exchange.SensitivityChoicesType.Personal;
                case "Private":
                    return Rebex.Exchange.SensitivityChoicesType.Private;
                case "Confidential":
                    return Rebex.Exchange.SensitivityChoicesType.Confidential;
                // Anything else throws InvalidOperationException rather than returning a fallback
                // member, including null, empty text or "normal" in lower case.
                default:
                    throw new System.InvalidOperationException( StringUtil.Format("Could not parse string enum value '{0}' to enum type 'SensitivityChoicesType'.", value ) );
            }
        }
    }
}
