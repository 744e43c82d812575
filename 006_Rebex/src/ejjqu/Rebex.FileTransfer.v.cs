/*
 * Builds a new vhdzp describing the FileTransfer product on each call.
 */
using ejjqu;

namespace ejjqu {
    internal static class ProductVersionInfo
    {
        public static vhdzp Create()
        {
            return new vhdzp((dvrbe)8, "FileTransfer", 9797, "8.0.9797", ".NET Standard 2.1", (gggos)1);
        }
    }
}
