using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps an address index to alvodor.hjgic. Unlike the key parser, it accepts "None" as a real
    /// value.
    /// </summary>
    internal class PhysicalAddressIndexTypeParser
    {

        /// <summary>
        /// Exact match. Empty text does not map to "None"; it throws.
        /// </summary>
        public static alvodor.hjgic Parse(string value)
        {
            switch (value)
            {
                case "None":
                    return alvodor.hjgic.llvhj;
                case "Business":
                    return alvodor.hjgic.eudmg;
                case "Home":
                    return alvodor.hjgic.rhjny;
                case "Other":
                    return alvodor.hjgic.bktxv;
                // Unmatched text throws with PhysicalAddressIndexType in the message.
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'PhysicalAddressIndexType'.", value));
            }
        }
    }
}
