/*
 * Turns an exact text token into a member of hgqga, with one switch case per accepted token, and
 * throws InvalidOperationException for anything else.
 */
namespace rtuin {
    internal class DictionaryUriTypeParser {
        public static hgqga Parse(string value) {
            string key = value;
            // Matching is ordinal and case-sensitive on the whole string, so
            // "contacts:PhysicalAddress:City" yields nbmij, while "contacts:PhysicalAddress" or
            // "Contacts:PhoneNumber" reaches the throw.
            switch (key) {
            case "item:InternetMessageHeader":
                return hgqga.cyqjs;
            case "contacts:ImAddress":
                return hgqga.kntmp;
            case "contacts:PhysicalAddress:Street":
                return hgqga.likyv;
            case "contacts:PhysicalAddress:City":
                return hgqga.nbmij;
            case "contacts:PhysicalAddress:State":
                return hgqga.gbwgx;
            case "contacts:PhysicalAddress:CountryOrRegion":
                return hgqga.myrfm;
            case "contacts:PhysicalAddress:PostalCode":
                return hgqga.ykxrv;
            case "contacts:PhoneNumber":
                return hgqga.imixc;
            case "contacts:EmailAddress":
                return hgqga.ockem;
            case "distributionlist:Members:Member":
                return hgqga.yxyun;
            }
            // Reached only when no case returned, which includes a null value; the input is handed
            // to hhbsn.ojryw along with the message text.
            throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'DictionaryURIType\'.", value));
        }
    }
}
