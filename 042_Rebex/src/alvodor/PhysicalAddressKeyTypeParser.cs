using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps a postal address kind to alvodor.dppbj. There are three kinds and no "None".
    /// </summary>
    internal class PhysicalAddressKeyTypeParser
    {

        /// <summary>
        /// Case-sensitive. Compare with PhysicalAddressIndexTypeParser, which also accepts "None".
        /// </summary>
        public static alvodor.dppbj Parse(string value)
        {
            switch (value)
            {
                case "Business":
                    return alvodor.dppbj.vuqbq;
                case "Home":
                    return alvodor.dppbj.ghwjo;
                case "Other":
                    return alvodor.dppbj.cprag;
                // Unknown text, including "None", throws here.
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'PhysicalAddressKeyType'.", value));
            }
        }
    }
}
