/*
 * Finds reflection handles for public Rebex.Net.Imap methods, each chosen by method name plus an
 * exact list of parameter types, so that a single overload is picked. The handles are static and
 * read-only, so every caller shares the same MethodInfo objects instead of repeating the lookup.
 * Overloads with the same method name are kept apart by a digit or "r" suffix on the field name.
 * If no public method matches a signature, GetMethod returns null and the field stays null, which
 * only shows when that handle is used.
 */
using System;
using System.IO;
using System.Reflection;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Net;

namespace Imap.Internal
{
    using Imap = Rebex.Net.Imap;

    /// <summary>
    /// The static readonly fields are set by the type initializer in declaration order before first
    /// use.
    /// </summary>
    internal sealed class ImapMethodCache
    {
        /// <summary>
        /// Picks the four-parameter Connect taking a string, an int, TlsParameters and
        /// ImapSecurity; the shorter type list of the Connect field below selects a different
        /// overload.
        /// </summary>
        public static readonly MethodInfo ConnectSecure = typeof(Imap).GetMethod("Connect", new Type[] { typeof(string), typeof(int), typeof(TlsParameters), typeof(ImapSecurity) });
        public static readonly MethodInfo Secure = typeof(Imap).GetMethod("Secure", new Type[] { typeof(TlsParameters) });
        public static readonly MethodInfo Connect = typeof(Imap).GetMethod("Connect", new Type[] { typeof(string), typeof(int) });
        /// <summary>
        /// CopyMessage, CopyMessage1 and CopyMessage2 differ only in the type of the first
        /// parameter: ImapMessageSet, Int32 or string, each followed by a string.
        /// </summary>
        public static readonly MethodInfo CopyMessage = typeof(Imap).GetMethod("CopyMessage", new Type[] { typeof(ImapMessageSet), typeof(string) });
        public static readonly MethodInfo CopyMessage1 = typeof(Imap).GetMethod("CopyMessage", new Type[] { typeof(Int32), typeof(string) });
        public static readonly MethodInfo CopyMessage2 = typeof(Imap).GetMethod("CopyMessage", new Type[] { typeof(string), typeof(string) });
        public static readonly MethodInfo CreateFolder = typeof(Imap).GetMethod("CreateFolder", new Type[] { typeof(string) });
        public static readonly MethodInfo DeleteFolder = typeof(Imap).GetMethod("DeleteFolder", new Type[] { typeof(string) });
        /// <summary>
        /// The DeleteMessage and UndeleteMessage families follow the same pattern: ImapMessageSet,
        /// Int32 or String as the single parameter.
        /// </summary>
        public static readonly MethodInfo DeleteMessage = typeof(Imap).GetMethod("DeleteMessage", new Type[] { typeof(ImapMessageSet) });
        public static readonly MethodInfo DeleteMessage1 = typeof(Imap).GetMethod("DeleteMessage", new Type[] { typeof(Int32) });
        public static readonly MethodInfo DeleteMessage2 = typeof(Imap).GetMethod("DeleteMessage", new Type[] { typeof(String) });
        /// <summary>
        /// Type.EmptyTypes selects the overload with no parameters; Purge, ReadResponse and
        /// RequestCheckpoint are looked up the same way.
        /// </summary>
        public static readonly MethodInfo Disconnect = typeof(Imap).GetMethod("Disconnect", Type.EmptyTypes);
        public static readonly MethodInfo Purge = typeof(Imap).GetMethod("Purge", Type.EmptyTypes);
        public static readonly MethodInfo GetFolderInfo = typeof(Imap).GetMethod("GetFolderInfo", new Type[] { typeof(string) });
        public static readonly MethodInfo FolderExists = typeof(Imap).GetMethod("FolderExists", new Type[] { typeof(string) });
        public static readonly MethodInfo GetFolderList = typeof(Imap).GetMethod("GetFolderList", new Type[] { typeof(string), typeof(ImapFolderListMode), typeof(bool) });
        /// <summary>
        /// typeof(int) and typeof(Int32) name the same type, so the mixed spellings in these lists
        /// do not change which overload matches.
        /// </summary>
        public static readonly MethodInfo GetMailMessage = typeof(Imap).GetMethod("GetMailMessage", new Type[] { typeof(Int32) });
        public static readonly MethodInfo GetMailMessage1 = typeof(Imap).GetMethod("GetMailMessage", new Type[] { typeof(string) });
        /// <summary>
        /// GetMessage0 to GetMessage3 cover the four combinations of an Int32 or string first
        /// argument with a Stream or string second argument.
        /// </summary>
        public static readonly MethodInfo GetMessage0 = typeof(Imap).GetMethod("GetMessage", new Type[] { typeof(Int32), typeof(Stream) });
        public static readonly MethodInfo GetMessage1 = typeof(Imap).GetMethod("GetMessage", new Type[] { typeof(string), typeof(Stream) });
        public static readonly MethodInfo GetMessage2 = typeof(Imap).GetMethod("GetMessage", new Type[] { typeof(int), typeof(string) });
        public static readonly MethodInfo GetMessage3 = typeof(Imap).GetMethod("GetMessage", new Type[] { typeof(string), typeof(string) });
        /// <summary>
        /// The "r" variants repeat those four signatures with an Int64 and an Int32 added at the
        /// end, so each one names a separate overload.
        /// </summary>
        public static readonly MethodInfo GetMessage0r = typeof(Imap).GetMethod("GetMessage", new Type[] { typeof(Int32), typeof(Stream), typeof(Int64), typeof(Int32) });
        public static readonly MethodInfo GetMessage1r = typeof(Imap).GetMethod("GetMessage", new Type[] { typeof(string), typeof(Stream), typeof(Int64), typeof(Int32) });
        public static readonly MethodInfo GetMessage2r = typeof(Imap).GetMethod("GetMessage", new Type[] { typeof(int), typeof(string), typeof(Int64), typeof(Int32) });
        public static readonly MethodInfo GetMessage3r = typeof(Imap).GetMethod("GetMessage", new Type[] { typeof(string), typeof(string), typeof(Int64), typeof(Int32) });
        public static readonly MethodInfo GetMessageHeaders = typeof(Imap).GetMethod("GetMessageHeaders", new Type[] { typeof(Int32), typeof(Stream) });
        public static readonly MethodInfo GetMessageHeaders1 = typeof(Imap).GetMethod("GetMessageHeaders", new Type[] { typeof(string), typeof(Stream) });
        /// <summary>
        /// GetMessageInfo and GetMessageInfo1 differ only in the first argument, Int32 or string;
        /// both end in ImapListFields.
        /// </summary>
        public static readonly MethodInfo GetMessageInfo = typeof(Imap).GetMethod("GetMessageInfo", new Type[] { typeof(Int32), typeof(ImapListFields) });
        public static readonly MethodInfo GetMessageInfo1 = typeof(Imap).GetMethod("GetMessageInfo", new Type[] { typeof(string), typeof(ImapListFields) });
        public static readonly MethodInfo GetMessageList = typeof(Imap).GetMethod("GetMessageList", new Type[] { typeof(ImapMessageSet), typeof(ImapListFields) });
        public static readonly MethodInfo GetMimeMessage = typeof(Imap).GetMethod("GetMimeMessage", new Type[] { typeof(int) });
        public static readonly MethodInfo GetMimeMessage1 = typeof(Imap).GetMethod("GetMimeMessage", new Type[] { typeof(string) });
        public static readonly MethodInfo CheckForUpdates = typeof(Imap).GetMethod("CheckForUpdates", new Type[] { typeof(Int32) });
        /// <summary>
        /// The Login handles match three overloads: two strings plus ImapAuthentication,
        /// ImapAuthentication alone, and GssApiProvider alone.
        /// </summary>
        public static readonly MethodInfo Login = typeof(Imap).GetMethod("Login", new Type[] { typeof(string), typeof(string), typeof(ImapAuthentication) });
        public static readonly MethodInfo Login1 = typeof(Imap).GetMethod("Login", new Type[] { typeof(ImapAuthentication) });
        public static readonly MethodInfo Login2 = typeof(Imap).GetMethod("Login", new Type[] { typeof(GssApiProvider) });
        public static readonly MethodInfo ReadResponse = typeof(Imap).GetMethod("ReadResponse", Type.EmptyTypes);
        public static readonly MethodInfo RenameFolder = typeof(Imap).GetMethod("RenameFolder", new Type[] { typeof(string), typeof(string) });
        public static readonly MethodInfo RequestCheckpoint = typeof(Imap).GetMethod("RequestCheckpoint", Type.EmptyTypes);
        /// <summary>
        /// An array type in the list matches a parameter declared with that array type, including a
        /// params array such as the trailing ImapSearchParameter[] here.
        /// </summary>
        public static readonly MethodInfo Search = typeof(Imap).GetMethod("Search", new Type[] { typeof(ImapMessageSet), typeof(ImapListFields), typeof(ImapSearchParameter[]) });
        public static readonly MethodInfo SelectFolder = typeof(Imap).GetMethod("SelectFolder", new Type[] { typeof(string), typeof(bool) });
        /// <summary>
        /// In the same way, typeof(object[]) matches the trailing object array of SendCommand.
        /// </summary>
        public static readonly MethodInfo SendCommand = typeof(Imap).GetMethod("SendCommand", new Type[] { typeof(string), typeof(object[]) });
        public static readonly MethodInfo SetMessageFlags = typeof(Imap).GetMethod("SetMessageFlags", new Type[] { typeof(ImapMessageSet), typeof(ImapFlagAction), typeof(ImapMessageFlags), typeof(String[]) });
        public static readonly MethodInfo StoreRawMessage = typeof(Imap).GetMethod("StoreRawMessage", new Type[] { typeof(string), typeof(Stream), typeof(ImapMessageFlags), typeof(MailDateTime) });
        /// <summary>
        /// StoreMessage through StoreMessage4 differ only in what comes between the leading string
        /// and the trailing ImapMessageFlags: a MimeMessage, a MailMessage, four strings, a Stream,
        /// or a single string.
        /// </summary>
        public static readonly MethodInfo StoreMessage = typeof(Imap).GetMethod("StoreMessage", new Type[] { typeof(string), typeof(MimeMessage), typeof(ImapMessageFlags) });
        public static readonly MethodInfo StoreMessage1 = typeof(Imap).GetMethod("StoreMessage", new Type[] { typeof(string), typeof(MailMessage), typeof(ImapMessageFlags) });
        public static readonly MethodInfo StoreMessage2 = typeof(Imap).GetMethod("StoreMessage", new Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(ImapMessageFlags) });
        public static readonly MethodInfo StoreMessage3 = typeof(Imap).GetMethod("StoreMessage", new Type[] { typeof(string), typeof(Stream), typeof(ImapMessageFlags) });
        public static readonly MethodInfo StoreMessage4 = typeof(Imap).GetMethod("StoreMessage", new Type[] { typeof(string), typeof(string), typeof(ImapMessageFlags) });
        public static readonly MethodInfo Subscribe = typeof(Imap).GetMethod("Subscribe", new Type[] { typeof(string) });
        public static readonly MethodInfo UndeleteMessage = typeof(Imap).GetMethod("UndeleteMessage", new Type[] { typeof(ImapMessageSet) });
        public static readonly MethodInfo UndeleteMessage1 = typeof(Imap).GetMethod("UndeleteMessage", new Type[] { typeof(Int32) });
        public static readonly MethodInfo UndeleteMessage2 = typeof(Imap).GetMethod("UndeleteMessage", new Type[] { typeof(String) });
        /// <summary>
        /// Matches the UnselectFolder overload that takes a single Boolean.
        /// </summary>
        public static readonly MethodInfo UnselectFolder = typeof(Imap).GetMethod("UnselectFolder", new Type[] { typeof(Boolean) });
        public static readonly MethodInfo Unsubscribe = typeof(Imap).GetMethod("Unsubscribe", new Type[] { typeof(String) });

        /// <summary>
        /// Private and empty, so no instance can be created; all handles are reached through the
        /// type.
        /// </summary>
        private ImapMethodCache()
        {
        }
    }
}
