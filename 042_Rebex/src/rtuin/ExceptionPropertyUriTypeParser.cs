/*
 * Maps attachment, recurrence and time-zone field paths to jwjad members by exact string match,
 * and throws InvalidOperationException for any path not listed.
 */
namespace rtuin {
    internal class ExceptionPropertyUriTypeParser {
        public static jwjad Parse(string value) {
            string key = value;
            // The prefix before the colon is part of the key, so "recurrence:Interval" gives seuof
            // while a bare "Interval" is not accepted.
            switch (key) {
            case "attachment:Name":
                return jwjad.gsiwi;
            case "attachment:ContentType":
                return jwjad.eswzj;
            case "attachment:Content":
                return jwjad.fonxv;
            case "recurrence:Month":
                return jwjad.ltrxw;
            case "recurrence:DayOfWeekIndex":
                return jwjad.svgsl;
            case "recurrence:DaysOfWeek":
                return jwjad.zlqji;
            case "recurrence:DayOfMonth":
                return jwjad.nzkzr;
            case "recurrence:Interval":
                return jwjad.seuof;
            case "recurrence:NumberOfOccurrences":
                return jwjad.xaicg;
            case "timezone:Offset":
                return jwjad.ddrhk;
            }
            // Reached only when no case returned, null input included.
            throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'ExceptionPropertyURIType\'.", value));
        }
    }
}
