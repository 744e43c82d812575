/*
 * Turns a text token into a bymng member through an exact, case-sensitive switch over ten fixed
 * spellings; for example "Integer32" yields bymng.tlaaw.
 */
using rtuin;

namespace rtuin {
	internal class fjmje {
		public static bymng eurka(string value) {
			switch (value) {
			case "DateTime":
                return bymng.felpp;
			case "Boolean":
                return bymng.nyssj;
			case "Byte":
                return bymng.scsct;
			case "String":
                return bymng.lnfwe;
			case "Integer32":
                return bymng.tlaaw;
			case "UnsignedInteger32":
                return bymng.fvdqa;
			case "Integer64":
                return bymng.nxkny;
			case "UnsignedInteger64":
                return bymng.flksn;
			case "StringArray":
                return bymng.gnirt;
			case "ByteArray":
                return bymng.yiagm;
			}
			// Nothing is returned for unknown text; a lower-case or empty value, or null, lands on
			// this exception.
			throw new System.InvalidOperationException("Could not parse string enum value \'" + value + "\' to enum type \'UserConfigurationDictionaryObjectTypesType\'.");
		}
	}
}
