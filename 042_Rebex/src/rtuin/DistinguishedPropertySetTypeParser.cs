/*
 * Maps a property-set name such as "Meeting" or "Sharing" to its ackxw member through a string
 * switch, and throws InvalidOperationException when the name is not one of the listed cases.
 */
namespace rtuin {
    internal class DistinguishedPropertySetTypeParser {
        public static ackxw Parse(string value) {
            string key = value;
            // Comparison is exact, so "meeting", or " Meeting" with a leading space, is not
            // matched and falls through to the throw.
            switch (key) {
            case "Meeting":
                return ackxw.ubvpg;
            case "Appointment":
                return ackxw.xcskw;
            case "Common":
                return ackxw.mzpwf;
            case "PublicStrings":
                return ackxw.keorj;
            case "Address":
                return ackxw.hokay;
            case "InternetHeaders":
                return ackxw.opfbe;
            case "CalendarAssistant":
                return ackxw.ilmrb;
            case "UnifiedMessaging":
                return ackxw.azqnz;
            case "Task":
                return ackxw.ldvhv;
            case "Sharing":
                return ackxw.mpwat;
            }
            throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'DistinguishedPropertySetType\'.", value));
        }
    }
}
