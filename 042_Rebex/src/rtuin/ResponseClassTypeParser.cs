/*
 * Maps "Success", "Warning" or "Error" to lwrbc members by exact match; any other text, including
 * null or lowercase forms, throws InvalidOperationException.
 */
namespace rtuin {
    internal class ResponseClassTypeParser {
        public static lwrbc Parse(string value) {
            string key = value;
            switch (key) {
            case "Success":
                return lwrbc.zbraw;
            case "Warning":
                return lwrbc.bwkse;
            case "Error":
                return lwrbc.sygoc;
            }
            throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'ResponseClassType\'.", value));
        }
    }
}
