/*
 * Converts five property-name strings into omqpx members and throws InvalidOperationException for
 * any other value.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class UserConfigurationPropertyTypeParser {
        
        public static omqpx Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                // "Id" must be written with a lower-case "d"; "ID" throws.
                case "Id":
                    return omqpx.tzxxu;
                case "Dictionary":
                    return omqpx.lxwbe;
                case "XmlData":
                    return omqpx.tsnbq;
                case "BinaryData":
                    return omqpx.aynlz;
                // "All" is an ordinary label returning omqpx.pycmn; each call parses one name, so
                // a list such as "Id Dictionary" throws.
                case "All":
                    return omqpx.pycmn;
                }
            }
            // Null, empty and unlisted names arrive here.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'UserConfigurationPropertyType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
