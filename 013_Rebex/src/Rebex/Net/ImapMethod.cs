/*
 * Holds reflection handles to specific overloads of Imap methods, each found by name plus an exact
 * parameter-type list. The runtime runs these field initializers in declaration order the first
 * time the class is touched, and the fields cannot change after that. Type.GetMethod with a Type
 * array returns null, not an exception, when no public method has that exact signature. A renamed
 * or re-typed Imap overload therefore shows up as a null field here, not as an error at load time.
 * The private constructor leaves the static fields as the only way to use the class.
 */
using System;
using System.Reflection;

namespace Rebex.Net
{
	/// <summary>
	/// A collection of <b>MethodInfo</b> structures describing public methods of the <b>Imap</b> class.
	/// </summary>
	internal sealed class ImapMethod
	{
		/// <summary>
		/// Picks the four-argument Connect taking string, int, TlsParameters and ImapSecurity. It
		/// stays distinct from the two-argument Connect because GetMethod matches the whole
		/// parameter list, not just the name.
		/// </summary>
		public static readonly MethodInfo ConnectSecure = typeof(Imap).GetMethod("Connect", new Type[] { typeof(string), typeof(int), typeof(TlsParameters), typeof(ImapSecurity) });
		public static readonly MethodInfo Secure        = typeof(Imap).GetMethod("Secure", new Type[] { typeof(TlsParameters) });
		public static readonly MethodInfo Connect       = typeof(Imap).GetMethod("Connect", new Type[] { typeof(string), typeof(int) });

		/// <summary>
		/// Each lookup names one overload, so adding another overload to Imap with the same name
		/// does not change which method these fields hold.
		/// </summary>
		public static readonly MethodInfo CopyMessage = typeof(Imap).GetMethod("CopyMessage", new Type[] { typeof(ImapMessageSet), typeof(string) });
		public static readonly MethodInfo CreateFolder = typeof(Imap).GetMethod("CreateFolder", new Type[] { typeof(string) });
		public static readonly MethodInfo DeleteFolder = typeof(Imap).GetMethod("DeleteFolder", new Type[] { typeof(string) });
		/// <summary>
		/// Three DeleteMessage overloads are kept apart, one per argument type: ImapMessageSet, int
		/// and string.
		/// </summary>
		public static readonly MethodInfo DeleteMessage = typeof(Imap).GetMethod("DeleteMessage", new Type[] { typeof(ImapMessageSet) });
		public static readonly MethodInfo DeleteMessage1 = typeof(Imap).GetMethod("DeleteMessage", new Type[] { typeof(int) });
		public static readonly MethodInfo DeleteMessage2 = typeof(Imap).GetMethod("DeleteMessage", new Type[] { typeof(string) });
		/// <summary>
		/// Type.EmptyTypes selects the parameterless overload. Passing null for the types instead
		/// would make GetMethod throw ArgumentNullException.
		/// </summary>
		public static readonly MethodInfo Disconnect = typeof(Imap).GetMethod("Disconnect", Type.EmptyTypes);
		public static readonly MethodInfo Purge = typeof(Imap).GetMethod("Purge", new Type[] { typeof(ImapMessageSet) });
		public static readonly MethodInfo GetFolderInfo = typeof(Imap).GetMethod("GetFolderInfo", new Type[] { typeof(string) });
		public static readonly MethodInfo FolderExists                = typeof(Imap).GetMethod("FolderExists", new Type[] { typeof(string) });
		/// <summary>
		/// Matches only the three-parameter GetFolderList, so a shorter overload of the same name
		/// is not what this field holds.
		/// </summary>
		public static readonly MethodInfo GetFolderList = typeof(Imap).GetMethod("GetFolderList", new Type[] { typeof(string), typeof(ImapFolderListMode), typeof(bool) });
		/// <summary>
		/// GetMailMessage, GetMimeMessage and the later single-id lookups come in pairs that differ
		/// only in whether the message argument is an int or a string.
		/// </summary>
		public static readonly MethodInfo GetMailMessage = typeof(Imap).GetMethod("GetMailMessage", new Type[] { typeof(int) });
		public static readonly MethodInfo GetMailMessage1 = typeof(Imap).GetMethod("GetMailMessage", new Type[] { typeof(string) });
		/// <summary>
		/// The first four GetMessage lookups cover each mix of an int or string first argument with
		/// a Stream or string second argument.
		/// </summary>
		public static readonly MethodInfo GetMessage0 = typeof(Imap).GetMethod("GetMessage", new Type[] { typeof(int), typeof(System.IO.Stream) });
		public static readonly MethodInfo GetMessage1 = typeof(Imap).GetMethod("GetMessage", new Type[] { typeof(string), typeof(System.IO.Stream) });
		public static readonly MethodInfo GetMessage2 = typeof(Imap).GetMethod("GetMessage", new Type[] { typeof(int), typeof(string) });
		public static readonly MethodInfo GetMessage3 = typeof(Imap).GetMethod("GetMessage", new Type[] { typeof(string), typeof(string) });
		/// <summary>
		/// Each of these repeats one of the four GetMessage signatures above with a long and an int
		/// appended. GetMethod needs those exact types, so an overload declared with int in place
		/// of long would not match.
		/// </summary>
		public static readonly MethodInfo GetMessage0r = typeof(Imap).GetMethod("GetMessage", new Type[] { typeof(int), typeof(System.IO.Stream), typeof(long), typeof(int) });
		public static readonly MethodInfo GetMessage1r = typeof(Imap).GetMethod("GetMessage", new Type[] { typeof(string), typeof(System.IO.Stream), typeof(long), typeof(int) });
		public static readonly MethodInfo GetMessage2r = typeof(Imap).GetMethod("GetMessage", new Type[] { typeof(int), typeof(string), typeof(long), typeof(int) });
		public static readonly MethodInfo GetMessage3r = typeof(Imap).GetMethod("GetMessage", new Type[] { typeof(string), typeof(string), typeof(long), typeof(int) });
		/// <summary>
		/// GetMessageHeaders is looked up only in its Stream-taking forms, for an int or a string
		/// first argument.
		/// </summary>
		public static readonly MethodInfo GetMessageHeaders = typeof(Imap).GetMethod("GetMessageHeaders", new Type[] { typeof(int), typeof(System.IO.Stream) });
		public static readonly MethodInfo GetMessageHeaders1 = typeof(Imap).GetMethod("GetMessageHeaders", new Type[] { typeof(string), typeof(System.IO.Stream) });
		/// <summary>
		/// Four GetMessagePart overloads take an int or string first argument and a string, and the
		/// last two add a Stream.
		/// </summary>
		public static readonly MethodInfo GetMessagePart = typeof(Imap).GetMethod("GetMessagePart", new Type[] { typeof(int), typeof(string) });
		public static readonly MethodInfo GetMessagePart1 = typeof(Imap).GetMethod("GetMessagePart", new Type[] { typeof(string), typeof(string) });
		public static readonly MethodInfo GetMessagePart2 = typeof(Imap).GetMethod("GetMessagePart", new Type[] { typeof(int), typeof(string), typeof(System.IO.Stream) });
		public static readonly MethodInfo GetMessagePart3 = typeof(Imap).GetMethod("GetMessagePart", new Type[] { typeof(string), typeof(string), typeof(System.IO.Stream) });
		/// <summary>
		/// GetMessageInfo pairs the int or string argument with ImapListFields, while
		/// GetMessageList takes an ImapMessageSet with the same ImapListFields type.
		/// </summary>
		public static readonly MethodInfo GetMessageInfo = typeof(Imap).GetMethod("GetMessageInfo", new Type[] { typeof(int), typeof(ImapListFields) });
		public static readonly MethodInfo GetMessageInfo1 = typeof(Imap).GetMethod("GetMessageInfo", new Type[] { typeof(string), typeof(ImapListFields) });
		public static readonly MethodInfo GetMessageList = typeof(Imap).GetMethod("GetMessageList", new Type[] { typeof(ImapMessageSet), typeof(ImapListFields) });
		public static readonly MethodInfo GetMimeMessage = typeof(Imap).GetMethod("GetMimeMessage", new Type[] { typeof(int) });
		public static readonly MethodInfo GetMimeMessage1 = typeof(Imap).GetMethod("GetMimeMessage", new Type[] { typeof(string) });		
		public static readonly MethodInfo CheckForUpdates = typeof(Imap).GetMethod("CheckForUpdates", new Type[] { typeof(int) });		
		/// <summary>
		/// Three Login overloads are resolved: two strings with ImapAuthentication,
		/// ImapAuthentication alone, and GssApiProvider alone.
		/// </summary>
		public static readonly MethodInfo Login = typeof(Imap).GetMethod("Login", new Type[] { typeof(string), typeof(string), typeof(ImapAuthentication) });
		public static readonly MethodInfo Login1 = typeof(Imap).GetMethod("Login", new Type[] { typeof(ImapAuthentication) });
		public static readonly MethodInfo Login2 = typeof(Imap).GetMethod("Login", new Type[] { typeof(GssApiProvider) });
		/// <summary>
		/// ReadResponse and RequestCheckpoint, like Disconnect, are matched as parameterless
		/// through Type.EmptyTypes.
		/// </summary>
		public static readonly MethodInfo ReadResponse = typeof(Imap).GetMethod("ReadResponse", Type.EmptyTypes);
		public static readonly MethodInfo RenameFolder = typeof(Imap).GetMethod("RenameFolder", new Type[] { typeof(string), typeof(string) });
		public static readonly MethodInfo RequestCheckpoint = typeof(Imap).GetMethod("RequestCheckpoint", Type.EmptyTypes);
		/// <summary>
		/// The ImapSearchParameter[] type also matches a params parameter, since params is declared
		/// as an ordinary array in the method's signature.
		/// </summary>
		public static readonly MethodInfo Search = typeof(Imap).GetMethod("Search", new Type[] { typeof(ImapMessageSet), typeof(ImapListFields), typeof(ImapSearchParameter[]) });		
		public static readonly MethodInfo SelectFolder = typeof(Imap).GetMethod("SelectFolder", new Type[] { typeof(string), typeof(bool) });
		/// <summary>
		/// The object[] entry matches a params object[] parameter, so the command arguments are
		/// passed as one array.
		/// </summary>
		public static readonly MethodInfo SendCommand = typeof(Imap).GetMethod("SendCommand", new Type[] { typeof(string), typeof(object[]) });
		public static readonly MethodInfo SetMessageFlags = typeof(Imap).GetMethod("SetMessageFlags", new Type[] { typeof(ImapMessageSet), typeof(ImapFlagAction), typeof(ImapMessageFlags), typeof(string[]) });
		/// <summary>
		/// StoreRawMessage is matched with fully qualified Stream and MailDateTime types, together
		/// with ImapMessageFlags and a string array.
		/// </summary>
		public static readonly MethodInfo StoreRawMessage = typeof(Imap).GetMethod("StoreRawMessage", new Type[] { typeof(string), typeof(System.IO.Stream), typeof(ImapMessageFlags), typeof(Rebex.Mime.Headers.MailDateTime), typeof(string[]) });
		/// <summary>
		/// Five StoreMessage overloads differ in how the message content is given: MimeMessage,
		/// MailMessage, four strings, Stream or a single string. Each also takes a folder string,
		/// flags and a string array.
		/// </summary>
		public static readonly MethodInfo StoreMessage = typeof(Imap).GetMethod("StoreMessage", new Type[] { typeof(string), typeof(Rebex.Mime.MimeMessage), typeof(ImapMessageFlags), typeof(string[]) });
		public static readonly MethodInfo StoreMessage1 = typeof(Imap).GetMethod("StoreMessage", new Type[] { typeof(string), typeof(Rebex.Mail.MailMessage), typeof(ImapMessageFlags), typeof(string[]) });
		public static readonly MethodInfo StoreMessage2 = typeof(Imap).GetMethod("StoreMessage", new Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(ImapMessageFlags), typeof(string[]) });
		public static readonly MethodInfo StoreMessage3 = typeof(Imap).GetMethod("StoreMessage", new Type[] { typeof(string), typeof(System.IO.Stream), typeof(ImapMessageFlags), typeof(string[]) });
		public static readonly MethodInfo StoreMessage4 = typeof(Imap).GetMethod("StoreMessage", new Type[] { typeof(string), typeof(string), typeof(ImapMessageFlags), typeof(string[]) });
		public static readonly MethodInfo Subscribe = typeof(Imap).GetMethod("Subscribe", new Type[] { typeof(string) });
		/// <summary>
		/// UndeleteMessage mirrors the three DeleteMessage lookups, one each for ImapMessageSet,
		/// int and string.
		/// </summary>
		public static readonly MethodInfo UndeleteMessage = typeof(Imap).GetMethod("UndeleteMessage", new Type[] { typeof(ImapMessageSet) });
		public static readonly MethodInfo UndeleteMessage1 = typeof(Imap).GetMethod("UndeleteMessage", new Type[] { typeof(int) });
		public static readonly MethodInfo UndeleteMessage2 = typeof(Imap).GetMethod("UndeleteMessage", new Type[] { typeof(string) });
		/// <summary>
		/// Only the UnselectFolder overload with a single bool is matched.
		/// </summary>
		public static readonly MethodInfo UnselectFolder = typeof(Imap).GetMethod("UnselectFolder", new Type[] { typeof(bool) });
		public static readonly MethodInfo Unsubscribe = typeof(Imap).GetMethod("Unsubscribe", new Type[] { typeof(string) });

		private ImapMethod()
		{
		}
	}
}
