/*
 * Supplies a hard-coded product version record, built fresh on every call.
 */
namespace oqizh {
    static class ProductVersionInfo {
        public static pyupa GetVersion() {
            // The numeric build 9083 also appears as the last part of the version string.
            return new pyupa(
                (nivij) 8,
                "FileTransfer",
                9083,
                "7.0.9083",
                ".NET 8.0",
                kjila.Hivizo
            );
        }

    }
}
