/*
 * Holds ImapListFields values made by casting raw numbers, kept as constants of an internal static
 * class so other code can combine or compare them with ImapListFields flags.
 */
using Rebex.Net;

namespace txwed
{
    /// <summary>
    /// ListFields mapping
    /// </summary>
    internal static class ImapListFieldsMasks
    {
        public const ImapListFields FolderInfoPreviewFirstSize = (ImapListFields)0x0FFFFFFFL;

        public const ImapListFields FolderInfoPreviewSecondSize = (ImapListFields)0x10000000L;

        public const ImapListFields FolderInfoPreviewNextSize = (ImapListFields)0x20000000L;

        public const ImapListFields FolderInfoMaxFields = (ImapListFields)0x50000000L;
    }
}
