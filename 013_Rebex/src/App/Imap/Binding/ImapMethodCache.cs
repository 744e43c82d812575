/*
 * Looks up, once, the public overloads of Rebex.Net.Imap that the rest of the program may call
 * through reflection, and keeps each as a MethodInfo in a static readonly field. The static
 * constructor fills every field before the class is first used, so callers read the fields and
 * never repeat the lookup. The runtime runs that constructor only once, even when several threads
 * touch the class at the same time. Each lookup names a method and a parameter-type list, which is
 * what separates overloads sharing one name, such as the many GetMessage and StoreMessage
 * variants.
 */
namespace App.Imap.Binding
{
	using System;
	using System.Reflection;


	/// <summary>
	/// Holds only static state. The private constructor stops instances from being made and sealed
	/// stops subclasses, so the fields are reached only through the type name.
	/// </summary>
	internal sealed class ImapMethodCache
	{
		/// <summary>
		/// Each field is assigned once in the static constructor. It is null when Type.GetMethod
		/// finds no public method with that name and parameter list, so a caller that invokes it
		/// fails at the call, not at start-up.
		/// </summary>
		public static readonly MethodInfo ConnectWithSecurityMethod;
		public static readonly MethodInfo SecureMethod;
		public static readonly MethodInfo ConnectMethod;
		/// <summary>
		/// CopyMessage takes an ImapMessageSet, the same set type used by the set-based Delete,
		/// Purge, GetMessageList, Search, SetMessageFlags and Undelete lookups.
		/// </summary>
		public static readonly MethodInfo CopyMessageMethod;
		public static readonly MethodInfo CreateFolderMethod;
		public static readonly MethodInfo DeleteFolderMethod;
		public static readonly MethodInfo DeleteMessageSetMethod;
		/// <summary>
		/// The Int32 and String variants of one method differ only in that first parameter type, as
		/// here and for GetMailMessage, GetMimeMessage, GetMessageInfo and UndeleteMessage. The
		/// field names tag the Int32 form Number and the String form Uid.
		/// </summary>
		public static readonly MethodInfo DeleteMessageByNumberMethod;
		public static readonly MethodInfo DeleteMessageByUidMethod;
		public static readonly MethodInfo DisconnectMethod;
		public static readonly MethodInfo PurgeMethod;
		public static readonly MethodInfo GetFolderInfoMethod;
		public static readonly MethodInfo FolderExistsMethod;
		public static readonly MethodInfo GetFolderListMethod;
		public static readonly MethodInfo GetMailMessageByNumberMethod;
		public static readonly MethodInfo GetMailMessageByUidMethod;
		/// <summary>
		/// The eight GetMessage fields cover every mix of an Int32 or String first argument, a
		/// Stream or String second argument, and whether an Int64 and Int32 pair follows. The Range
		/// fields are the four-argument forms.
		/// </summary>
		public static readonly MethodInfo GetMessageNumberToStreamMethod;
		public static readonly MethodInfo GetMessageUidToStreamMethod;
		public static readonly MethodInfo GetMessageNumberToStringMethod;
		public static readonly MethodInfo GetMessageUidToStringMethod;
		public static readonly MethodInfo GetMessageNumberToStreamRangeMethod;
		public static readonly MethodInfo GetMessageUidToStreamRangeMethod;
		public static readonly MethodInfo GetMessageNumberToStringRangeMethod;
		public static readonly MethodInfo GetMessageUidToStringRangeMethod;
		public static readonly MethodInfo GetMessageHeadersNumberMethod;
		public static readonly MethodInfo GetMessageHeadersUidMethod;
		public static readonly MethodInfo GetMessagePartNumberMethod;
		public static readonly MethodInfo GetMessagePartUidMethod;
		public static readonly MethodInfo GetMessagePartNumberToStreamMethod;
		public static readonly MethodInfo GetMessagePartUidToStreamMethod;
		public static readonly MethodInfo GetMessageInfoNumberMethod;
		public static readonly MethodInfo GetMessageInfoUidMethod;
		public static readonly MethodInfo GetMessageListMethod;
		public static readonly MethodInfo GetMimeMessageNumberMethod;
		public static readonly MethodInfo GetMimeMessageUidMethod;
		public static readonly MethodInfo CheckForUpdatesMethod;
		public static readonly MethodInfo LoginWithCredentialsMethod;
		public static readonly MethodInfo LoginWithAuthenticationMethod;
		public static readonly MethodInfo LoginWithGssApiMethod;
		public static readonly MethodInfo ReadResponseMethod;
		public static readonly MethodInfo RenameFolderMethod;
		public static readonly MethodInfo RequestCheckpointMethod;
		public static readonly MethodInfo SearchMethod;
		public static readonly MethodInfo SelectFolderMethod;
		public static readonly MethodInfo SendCommandMethod;
		public static readonly MethodInfo SetMessageFlagsMethod;
		public static readonly MethodInfo StoreRawMessageMethod;
		public static readonly MethodInfo StoreMessageMimeMethod;
		public static readonly MethodInfo StoreMessageMailMethod;
		public static readonly MethodInfo StoreMessageFieldsMethod;
		public static readonly MethodInfo StoreMessageStreamMethod;
		public static readonly MethodInfo StoreMessageStringMethod;
		public static readonly MethodInfo SubscribeMethod;
		public static readonly MethodInfo UndeleteMessageSetMethod;
		public static readonly MethodInfo UndeleteMessageByNumberMethod;
		public static readonly MethodInfo UndeleteMessageByUidMethod;
		public static readonly MethodInfo UnselectFolderMethod;
		public static readonly MethodInfo UnsubscribeMethod;

		/// <summary>
		/// Private so the class cannot be instantiated; every member is static.
		/// </summary>
		private ImapMethodCache()
		{
		}

		/// <summary>
		/// Runs before the first access to any field. If a lookup throws, for example with
		/// AmbiguousMatchException, the exception surfaces as a TypeInitializationException on this
		/// and every later access to the class, because a failed static constructor is not retried.
		/// </summary>
		static ImapMethodCache()
		{
			// This is the four-parameter Connect that also takes TlsParameters and an ImapSecurity
			// value. The two-parameter Connect below is a separate overload and needs its own type
			// list.
			ConnectWithSecurityMethod = typeof(Rebex.Net.Imap).GetMethod("Connect", new Type[] { typeof(System.String), typeof(System.Int32), typeof(Rebex.Net.TlsParameters), typeof(Rebex.Net.ImapSecurity) });
			SecureMethod = typeof(Rebex.Net.Imap).GetMethod("Secure", new Type[] { typeof(Rebex.Net.TlsParameters) });
			ConnectMethod = typeof(Rebex.Net.Imap).GetMethod("Connect", new Type[] { typeof(System.String), typeof(System.Int32) });
			CopyMessageMethod = typeof(Rebex.Net.Imap).GetMethod("CopyMessage", new Type[] { typeof(Rebex.Net.ImapMessageSet), typeof(System.String) });
			CreateFolderMethod = typeof(Rebex.Net.Imap).GetMethod("CreateFolder", new Type[] { typeof(System.String) });
			DeleteFolderMethod = typeof(Rebex.Net.Imap).GetMethod("DeleteFolder", new Type[] { typeof(System.String) });
			DeleteMessageSetMethod = typeof(Rebex.Net.Imap).GetMethod("DeleteMessage", new Type[] { typeof(Rebex.Net.ImapMessageSet) });
			DeleteMessageByNumberMethod = typeof(Rebex.Net.Imap).GetMethod("DeleteMessage", new Type[] { typeof(System.Int32) });
			DeleteMessageByUidMethod = typeof(Rebex.Net.Imap).GetMethod("DeleteMessage", new Type[] { typeof(System.String) });
			// An empty Type array selects the parameterless overload; passing null instead would
			// throw ArgumentNullException.
			DisconnectMethod = typeof(Rebex.Net.Imap).GetMethod("Disconnect", new Type[] { });
			PurgeMethod = typeof(Rebex.Net.Imap).GetMethod("Purge", new Type[] { typeof(Rebex.Net.ImapMessageSet) });
			GetFolderInfoMethod = typeof(Rebex.Net.Imap).GetMethod("GetFolderInfo", new Type[] { typeof(System.String) });
			FolderExistsMethod = typeof(Rebex.Net.Imap).GetMethod("FolderExists", new Type[] { typeof(System.String) });
			GetFolderListMethod = typeof(Rebex.Net.Imap).GetMethod("GetFolderList", new Type[] { typeof(System.String), typeof(Rebex.Net.ImapFolderListMode), typeof(System.Boolean) });
			GetMailMessageByNumberMethod = typeof(Rebex.Net.Imap).GetMethod("GetMailMessage", new Type[] { typeof(System.Int32) });
			GetMailMessageByUidMethod = typeof(Rebex.Net.Imap).GetMethod("GetMailMessage", new Type[] { typeof(System.String) });
			GetMessageNumberToStreamMethod = typeof(Rebex.Net.Imap).GetMethod("GetMessage", new Type[] { typeof(System.Int32), typeof(System.IO.Stream) });
			GetMessageUidToStreamMethod = typeof(Rebex.Net.Imap).GetMethod("GetMessage", new Type[] { typeof(System.String), typeof(System.IO.Stream) });
			GetMessageNumberToStringMethod = typeof(Rebex.Net.Imap).GetMethod("GetMessage", new Type[] { typeof(System.Int32), typeof(System.String) });
			GetMessageUidToStringMethod = typeof(Rebex.Net.Imap).GetMethod("GetMessage", new Type[] { typeof(System.String), typeof(System.String) });
			GetMessageNumberToStreamRangeMethod = typeof(Rebex.Net.Imap).GetMethod("GetMessage", new Type[] { typeof(System.Int32), typeof(System.IO.Stream), typeof(System.Int64), typeof(System.Int32) });
			GetMessageUidToStreamRangeMethod = typeof(Rebex.Net.Imap).GetMethod("GetMessage", new Type[] { typeof(System.String), typeof(System.IO.Stream), typeof(System.Int64), typeof(System.Int32) });
			GetMessageNumberToStringRangeMethod = typeof(Rebex.Net.Imap).GetMethod("GetMessage", new Type[] { typeof(System.Int32), typeof(System.String), typeof(System.Int64), typeof(System.Int32) });
			GetMessageUidToStringRangeMethod = typeof(Rebex.Net.Imap).GetMethod("GetMessage", new Type[] { typeof(System.String), typeof(System.String), typeof(System.Int64), typeof(System.Int32) });
			// The header and part lookups follow the same Int32 versus String split on the first
			// parameter. The Stream-taking GetMessagePart forms are separate three-parameter
			// overloads.
			GetMessageHeadersNumberMethod = typeof(Rebex.Net.Imap).GetMethod("GetMessageHeaders", new Type[] { typeof(System.Int32), typeof(System.IO.Stream) });
			GetMessageHeadersUidMethod = typeof(Rebex.Net.Imap).GetMethod("GetMessageHeaders", new Type[] { typeof(System.String), typeof(System.IO.Stream) });
			GetMessagePartNumberMethod = typeof(Rebex.Net.Imap).GetMethod("GetMessagePart", new Type[] { typeof(System.Int32), typeof(System.String) });
			GetMessagePartUidMethod = typeof(Rebex.Net.Imap).GetMethod("GetMessagePart", new Type[] { typeof(System.String), typeof(System.String) });
			GetMessagePartNumberToStreamMethod = typeof(Rebex.Net.Imap).GetMethod("GetMessagePart", new Type[] { typeof(System.Int32), typeof(System.String), typeof(System.IO.Stream) });
			GetMessagePartUidToStreamMethod = typeof(Rebex.Net.Imap).GetMethod("GetMessagePart", new Type[] { typeof(System.String), typeof(System.String), typeof(System.IO.Stream) });
			GetMessageInfoNumberMethod = typeof(Rebex.Net.Imap).GetMethod("GetMessageInfo", new Type[] { typeof(System.Int32), typeof(Rebex.Net.ImapListFields) });
			GetMessageInfoUidMethod = typeof(Rebex.Net.Imap).GetMethod("GetMessageInfo", new Type[] { typeof(System.String), typeof(Rebex.Net.ImapListFields) });
			GetMessageListMethod = typeof(Rebex.Net.Imap).GetMethod("GetMessageList", new Type[] { typeof(Rebex.Net.ImapMessageSet), typeof(Rebex.Net.ImapListFields) });
			GetMimeMessageNumberMethod = typeof(Rebex.Net.Imap).GetMethod("GetMimeMessage", new Type[] { typeof(System.Int32) });
			GetMimeMessageUidMethod = typeof(Rebex.Net.Imap).GetMethod("GetMimeMessage", new Type[] { typeof(System.String) });
			// CheckForUpdates is resolved only with an Int32 parameter; no other overload of it is
			// captured.
			CheckForUpdatesMethod = typeof(Rebex.Net.Imap).GetMethod("CheckForUpdates", new Type[] { typeof(System.Int32) });
			// Login has three overloads here. They are told apart by parameter count and by
			// whether the single parameter is ImapAuthentication or GssApiProvider.
			LoginWithCredentialsMethod = typeof(Rebex.Net.Imap).GetMethod("Login", new Type[] { typeof(System.String), typeof(System.String), typeof(Rebex.Net.ImapAuthentication) });
			LoginWithAuthenticationMethod = typeof(Rebex.Net.Imap).GetMethod("Login", new Type[] { typeof(Rebex.Net.ImapAuthentication) });
			LoginWithGssApiMethod = typeof(Rebex.Net.Imap).GetMethod("Login", new Type[] { typeof(Rebex.Net.GssApiProvider) });
			ReadResponseMethod = typeof(Rebex.Net.Imap).GetMethod("ReadResponse", new Type[] { });
			RenameFolderMethod = typeof(Rebex.Net.Imap).GetMethod("RenameFolder", new Type[] { typeof(System.String), typeof(System.String) });
			RequestCheckpointMethod = typeof(Rebex.Net.Imap).GetMethod("RequestCheckpoint", new Type[] { });
			// Reflection sees an array parameter as a plain array type, whether it is declared
			// params or not. So ImapSearchParameter[] must be listed here, as must SendCommand's
			// Object[] and the String[] of the flag and store lookups. An invoker must then pass
			// those values as one array argument.
			SearchMethod = typeof(Rebex.Net.Imap).GetMethod("Search", new Type[] { typeof(Rebex.Net.ImapMessageSet), typeof(Rebex.Net.ImapListFields), typeof(Rebex.Net.ImapSearchParameter[]) });
			SelectFolderMethod = typeof(Rebex.Net.Imap).GetMethod("SelectFolder", new Type[] { typeof(System.String), typeof(System.Boolean) });
			SendCommandMethod = typeof(Rebex.Net.Imap).GetMethod("SendCommand", new Type[] { typeof(System.String), typeof(System.Object[]) });
			SetMessageFlagsMethod = typeof(Rebex.Net.Imap).GetMethod("SetMessageFlags", new Type[] { typeof(Rebex.Net.ImapMessageSet), typeof(Rebex.Net.ImapFlagAction), typeof(Rebex.Net.ImapMessageFlags), typeof(System.String[]) });
			// StoreRawMessage differs from the StoreMessage forms below by also taking a
			// MailDateTime.
			StoreRawMessageMethod = typeof(Rebex.Net.Imap).GetMethod("StoreRawMessage", new Type[] { typeof(System.String), typeof(System.IO.Stream), typeof(Rebex.Net.ImapMessageFlags), typeof(Rebex.Mime.Headers.MailDateTime), typeof(System.String[]) });
			// The five StoreMessage overloads share a String first parameter and end with
			// ImapMessageFlags and String[]. What lies between separates them: a MimeMessage, a
			// MailMessage, four Strings, a Stream or one String. The fields and string forms use
			// only String there, so their lists differ only in length.
			StoreMessageMimeMethod = typeof(Rebex.Net.Imap).GetMethod("StoreMessage", new Type[] { typeof(System.String), typeof(Rebex.Mime.MimeMessage), typeof(Rebex.Net.ImapMessageFlags), typeof(System.String[]) });
			StoreMessageMailMethod = typeof(Rebex.Net.Imap).GetMethod("StoreMessage", new Type[] { typeof(System.String), typeof(Rebex.Mail.MailMessage), typeof(Rebex.Net.ImapMessageFlags), typeof(System.String[]) });
			StoreMessageFieldsMethod = typeof(Rebex.Net.Imap).GetMethod("StoreMessage", new Type[] { typeof(System.String), typeof(System.String), typeof(System.String), typeof(System.String), typeof(System.String), typeof(Rebex.Net.ImapMessageFlags), typeof(System.String[]) });
			StoreMessageStreamMethod = typeof(Rebex.Net.Imap).GetMethod("StoreMessage", new Type[] { typeof(System.String), typeof(System.IO.Stream), typeof(Rebex.Net.ImapMessageFlags), typeof(System.String[]) });
			StoreMessageStringMethod = typeof(Rebex.Net.Imap).GetMethod("StoreMessage", new Type[] { typeof(System.String), typeof(System.String), typeof(Rebex.Net.ImapMessageFlags), typeof(System.String[]) });
			SubscribeMethod = typeof(Rebex.Net.Imap).GetMethod("Subscribe", new Type[] { typeof(System.String) });
			UndeleteMessageSetMethod = typeof(Rebex.Net.Imap).GetMethod("UndeleteMessage", new Type[] { typeof(Rebex.Net.ImapMessageSet) });
			UndeleteMessageByNumberMethod = typeof(Rebex.Net.Imap).GetMethod("UndeleteMessage", new Type[] { typeof(System.Int32) });
			UndeleteMessageByUidMethod = typeof(Rebex.Net.Imap).GetMethod("UndeleteMessage", new Type[] { typeof(System.String) });
			// UnselectFolder takes a single Boolean, unlike the parameterless Disconnect,
			// ReadResponse and RequestCheckpoint lookups.
			UnselectFolderMethod = typeof(Rebex.Net.Imap).GetMethod("UnselectFolder", new Type[] { typeof(System.Boolean) });
			UnsubscribeMethod = typeof(Rebex.Net.Imap).GetMethod("Unsubscribe", new Type[] { typeof(System.String) });

		}
	}
}
