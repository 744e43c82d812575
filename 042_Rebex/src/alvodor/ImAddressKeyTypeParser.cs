/*
 * Maps IM address key text to an alvodor.qchlp member with one static switch of exact cases.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps an IM address slot to alvodor.qchlp. Only slots 1 to 3 are accepted.
    /// </summary>
    internal class ImAddressKeyTypeParser
    {

        public static alvodor.qchlp Parse(string value)
        {
            switch (value)
            {
                case "ImAddress1":
                    return alvodor.qchlp.mmpzp;
                case "ImAddress2":
                    return alvodor.qchlp.pysws;
                case "ImAddress3":
                    return alvodor.qchlp.ekyhb;
                // "ImAddress4", "ImAddress" with no digit, lower-case forms and null all throw
                // here.
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'ImAddressKeyType'.", value));
            }
        }
    }
}
