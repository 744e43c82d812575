/*
 * Maps five property-selector strings to iwhqa members.
 */
using System;

namespace gnyis
{
    internal class UserConfigurationPropertyTypeParser
    {
        public static iwhqa Parse(string value)
        {
            switch (value)
            {
                case "Id":
                    return iwhqa.ydbxw;
                case "Dictionary":
                    return iwhqa.piviw;
                case "XmlData":
                    return iwhqa.lsqvc;
                case "BinaryData":
                    return iwhqa.eajbl;
                // "All" is its own key and returns jtvzh. A list such as "Id Dictionary" is one
                // unmatched string, so it throws instead of being split.
                case "All":
                    return iwhqa.jtvzh;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'UserConfigurationPropertyType'.", value));
            }
        }
    }
}
