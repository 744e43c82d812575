/*
 * Turns a location source string into a LocationSource member, with one case for each accepted
 * spelling. The comparison is ordinal and case-sensitive, so the input must match the listed text
 * exactly.
 */
namespace Rebex.Exchange.Internal
{
    class LocationSourceParser
    {
        public static LocationSource Parse(string p0)
        {
            switch ( p0 )
            {
                case "None":
                    return LocationSource.None;
                case "LocationServices":
                    return LocationSource.LocationServices;
                case "PhonebookServices":
                    return LocationSource.PhonebookServices;
                case "Device":
                    return LocationSource.Device;
                case "Contact":
                    return LocationSource.Contact;
                case "Resource":
                    return LocationSource.Resource;
                // Unknown text, null or a differently cased name such as "device" throws. The
                // message names 'LocationSourceType', not the enum that is returned.
                default:
                    throw new System.InvalidOperationException( StringUtil.Format("Could not parse string enum value '{0}' to enum type 'LocationSourceType'.", (object)p0 ) );
            }
        }
    }
}
