/*
 * Converts folder-type text to a ujfjy member with a single string switch; each listed token
 * returns directly, and every other input ends in an InvalidOperationException.
 */
namespace rtuin {
    internal class ElcFolderTypeParser {
        public static ujfjy Parse(string value) {
            string key = value;
            // Tokens must match in full and in case: "SentItems" returns nhhse, but "Sent Items"
            // or "sentitems" is rejected; "All" is an ordinary token mapped to trsmy, not a
            // wildcard over the other cases.
            switch (key) {
            case "Calendar":
                return ujfjy.btezh;
            case "Contacts":
                return ujfjy.lmhvx;
            case "DeletedItems":
                return ujfjy.cewof;
            case "Drafts":
                return ujfjy.ukcyh;
            case "Inbox":
                return ujfjy.zfwlt;
            case "JunkEmail":
                return ujfjy.qzyew;
            case "Journal":
                return ujfjy.zscpn;
            case "Notes":
                return ujfjy.bbukv;
            case "Outbox":
                return ujfjy.yysih;
            case "SentItems":
                return ujfjy.nhhse;
            case "Tasks":
                return ujfjy.ujtbp;
            case "All":
                return ujfjy.trsmy;
            case "ManagedCustomFolder":
                return ujfjy.udafc;
            case "RssSubscriptions":
                return ujfjy.lvmkr;
            case "SyncIssues":
                return ujfjy.ldugw;
            case "ConversationHistory":
                return ujfjy.iojhz;
            case "Personal":
                return ujfjy.kssuw;
            case "RecoverableItems":
                return ujfjy.pbneq;
            case "NonIpmRoot":
                return ujfjy.jcgjc;
            }
            // A null value also lands here, since a string switch matches no constant case for
            // null.
            throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'ElcFolderType\'.", value));
        }
    }
}
