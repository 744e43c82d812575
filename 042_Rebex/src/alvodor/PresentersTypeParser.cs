using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps the presenter setting to alvodor.aifir. "Internal" and "Everyone" here are distinct from
    /// the access-level members of the same names.
    /// </summary>
    internal class PresentersTypeParser
    {

        /// <summary>
        /// Case-sensitive. Only three values are accepted.
        /// </summary>
        public static alvodor.aifir Parse(string value)
        {
            switch (value)
            {
                case "Disabled":
                    return alvodor.aifir.nigwu;
                case "Internal":
                    return alvodor.aifir.kvkgp;
                case "Everyone":
                    return alvodor.aifir.kctlt;
                // Unknown text throws and names PresentersType.
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'PresentersType'.", value));
            }
        }
    }
}
