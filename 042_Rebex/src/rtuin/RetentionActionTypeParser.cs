/*
 * Converts retention action names to pvygk members with an exact string switch, and throws
 * InvalidOperationException for unlisted names.
 */
namespace rtuin {
    internal class RetentionActionTypeParser {
        public static pvygk Parse(string value) {
            string key = value;
            switch (key) {
            // "None" is a real token that returns grutp; an empty string or null matches no case
            // and throws instead of being treated as none.
            case "None":
                return pvygk.grutp;
            case "MoveToDeletedItems":
                return pvygk.obsdv;
            case "MoveToFolder":
                return pvygk.pabzq;
            case "DeleteAndAllowRecovery":
                return pvygk.mfxul;
            case "PermanentlyDelete":
                return pvygk.kzmog;
            case "MarkAsPastRetentionLimit":
                return pvygk.mngup;
            case "MoveToArchive":
                return pvygk.gwxyu;
            }
            throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'RetentionActionType\'.", value));
        }
    }
}
