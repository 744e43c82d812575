/*
 * Maps "Disabled", "Enabled" and "Unknown" to oepqc members; "Unknown" is just one of these exact
 * tokens, so other text throws InvalidOperationException instead of yielding whmba.
 */
namespace rtuin {
    internal class TranscriptionEnabledSettingParser {
        public static oepqc Parse(string value) {
            string key = value;
            switch (key) {
            case "Disabled":
                return oepqc.tamvh;
            case "Enabled":
                return oepqc.octwt;
            case "Unknown":
                return oepqc.whmba;
            }
            throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'UMMailboxTranscriptionEnabledSetting\'.", value));
        }
    }
}
