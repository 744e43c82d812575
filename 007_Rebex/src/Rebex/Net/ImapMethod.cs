/*
 * Holds reflection handles to public overloads of the Imap class, each found by method name plus
 * the exact, ordered list of parameter types. All lookups run once, as static field initializers,
 * when the class is first used. Type.GetMethod returns null when no public method matches, so a
 * renamed or retyped overload shows up as a null field rather than a compile error. The class has
 * no instance state and exposes no way to create instances.
 */
using System;
using System.IO;
using System.Reflection;
using MailDateTime = Rebex.Mime.Headers.MailDateTime;
using Rebex.Mail;
using Rebex.Mime;

namespace Rebex.Net
{
	#region MethodInfo

	/// <summary>
	/// Every field is static readonly, so each handle is fixed once type initialization finishes
	/// and is never reassigned.
	/// </summary>
	internal sealed class ImapMethod
	{
		/// <summary>
		/// The four-argument Connect overload, which adds TLS parameters and a security mode; the
		/// plain Connect field below matches only (string, int).
		/// </summary>
		public static readonly MethodInfo ConnectSecure =
			typeof(Imap).GetMethod("Connect", new[] { typeof(string), typeof(int), typeof(TlsParameters), typeof(ImapSecurity) });

		public static readonly MethodInfo Secure =
			typeof(Imap).GetMethod("Secure", new[] { typeof(TlsParameters) });

		public static readonly MethodInfo Connect =
			typeof(Imap).GetMethod("Connect", new[] { typeof(string), typeof(int) });

		/// <summary>
		/// Overloads that share a name get numeric suffixes that only tell them apart here:
		/// CopyMessage takes an ImapMessageSet, CopyMessage1 an int, and CopyMessage2 a string,
		/// each followed by a string.
		/// </summary>
		public static readonly MethodInfo CopyMessage =
			typeof(Imap).GetMethod("CopyMessage", new[] { typeof(ImapMessageSet), typeof(string) });

		public static readonly MethodInfo CopyMessage1 =
			typeof(Imap).GetMethod("CopyMessage", new[] { typeof(int), typeof(string) });

		public static readonly MethodInfo CopyMessage2 =
			typeof(Imap).GetMethod("CopyMessage", new[] { typeof(string), typeof(string) });

		public static readonly MethodInfo CreateFolder =
			typeof(Imap).GetMethod("CreateFolder", new[] { typeof(string) });

		public static readonly MethodInfo DeleteFolder =
			typeof(Imap).GetMethod("DeleteFolder", new[] { typeof(string) });

		public static readonly MethodInfo DeleteMessage =
			typeof(Imap).GetMethod("DeleteMessage", new[] { typeof(ImapMessageSet) });

		public static readonly MethodInfo DeleteMessage1 =
			typeof(Imap).GetMethod("DeleteMessage", new[] { typeof(int) });

		public static readonly MethodInfo DeleteMessage2 =
			typeof(Imap).GetMethod("DeleteMessage", new[] { typeof(string) });

		/// <summary>
		/// An empty Type array selects the parameterless overload; passing null instead of the
		/// array would make GetMethod throw ArgumentNullException.
		/// </summary>
		public static readonly MethodInfo Disconnect =
			typeof(Imap).GetMethod("Disconnect", new Type[] { });

		public static readonly MethodInfo Purge =
			typeof(Imap).GetMethod("Purge", new Type[] { });

		public static readonly MethodInfo GetFolderInfo =
			typeof(Imap).GetMethod("GetFolderInfo", new[] { typeof(string) });

		public static readonly MethodInfo FolderExists =
			typeof(Imap).GetMethod("FolderExists", new[] { typeof(string) });

		public static readonly MethodInfo GetFolderList =
			typeof(Imap).GetMethod("GetFolderList", new[] { typeof(string), typeof(ImapFolderListMode), typeof(bool) });

		public static readonly MethodInfo GetMailMessage =
			typeof(Imap).GetMethod("GetMailMessage", new[] { typeof(int) });

		public static readonly MethodInfo GetMailMessage1 =
			typeof(Imap).GetMethod("GetMailMessage", new[] { typeof(string) });


		/// <summary>
		/// GetMessage0 through GetMessage3 cover the four pairings of an int or string first
		/// argument with a Stream or string second argument: 0 is (int, Stream), 1 is (string,
		/// Stream), 2 is (int, string), 3 is (string, string).
		/// </summary>
		public static readonly MethodInfo GetMessage0 =
			typeof(Imap).GetMethod("GetMessage", new[] { typeof(int), typeof(Stream) });

		public static readonly MethodInfo GetMessage1 =
			typeof(Imap).GetMethod("GetMessage", new[] { typeof(string), typeof(Stream) });

		public static readonly MethodInfo GetMessage2 =
			typeof(Imap).GetMethod("GetMessage", new[] { typeof(int), typeof(string) });

		public static readonly MethodInfo GetMessage3 =
			typeof(Imap).GetMethod("GetMessage", new[] { typeof(string), typeof(string) });


		/// <summary>
		/// Each r variant repeats the GetMessage field with the same digit and adds a trailing long
		/// and int; for example, GetMessage2r is (int, string, long, int).
		/// </summary>
		public static readonly MethodInfo GetMessage0r =
			typeof(Imap).GetMethod("GetMessage", new[] { typeof(int), typeof(Stream), typeof(long), typeof(int) });

		public static readonly MethodInfo GetMessage1r =
			typeof(Imap).GetMethod("GetMessage", new[] { typeof(string), typeof(Stream), typeof(long), typeof(int) });

		public static readonly MethodInfo GetMessage2r =
			typeof(Imap).GetMethod("GetMessage", new[] { typeof(int), typeof(string), typeof(long), typeof(int) });

		public static readonly MethodInfo GetMessage3r =
			typeof(Imap).GetMethod("GetMessage", new[] { typeof(string), typeof(string), typeof(long), typeof(int) });


		public static readonly MethodInfo GetMessageHeaders =
			typeof(Imap).GetMethod("GetMessageHeaders", new[] { typeof(int), typeof(Stream) });

		public static readonly MethodInfo GetMessageHeaders1 =
			typeof(Imap).GetMethod("GetMessageHeaders", new[] { typeof(string), typeof(Stream) });


		public static readonly MethodInfo GetMessageInfo =
			typeof(Imap).GetMethod("GetMessageInfo", new[] { typeof(int), typeof(ImapListFields) });

		public static readonly MethodInfo GetMessageInfo1 =
			typeof(Imap).GetMethod("GetMessageInfo", new[] { typeof(string), typeof(ImapListFields) });


		public static readonly MethodInfo GetMessageList =
			typeof(Imap).GetMethod("GetMessageList", new[] { typeof(ImapMessageSet), typeof(ImapListFields) });


		public static readonly MethodInfo GetMimeMessage =
			typeof(Imap).GetMethod("GetMimeMessage", new[] { typeof(int) });

		public static readonly MethodInfo GetMimeMessage1 =
			typeof(Imap).GetMethod("GetMimeMessage", new[] { typeof(string) });

		public static readonly MethodInfo CheckForUpdates =
			typeof(Imap).GetMethod("CheckForUpdates", new[] { typeof(int) });

		/// <summary>
		/// Login matches the (string, string, ImapAuthentication) form, and Login1 the form that
		/// takes only ImapAuthentication.
		/// </summary>
		public static readonly MethodInfo Login =
			typeof(Imap).GetMethod("Login", new[] { typeof(string), typeof(string), typeof(ImapAuthentication) });

		public static readonly MethodInfo Login1 =
			typeof(Imap).GetMethod("Login", new[] { typeof(ImapAuthentication) });

		public static readonly MethodInfo ReadResponse =
			typeof(Imap).GetMethod("ReadResponse", new Type[] { });

		public static readonly MethodInfo RenameFolder =
			typeof(Imap).GetMethod("RenameFolder", new[] { typeof(string), typeof(string) });

		public static readonly MethodInfo RequestCheckpoint =
			typeof(Imap).GetMethod("RequestCheckpoint", new Type[] { });

		/// <summary>
		/// The last parameter is matched by its array type ImapSearchParameter[]; reflection
		/// ignores any params modifier, so callers of the handle must pass an array.
		/// </summary>
		public static readonly MethodInfo Search =
			typeof(Imap).GetMethod("Search", new[] { typeof(ImapMessageSet), typeof(ImapListFields), typeof(ImapSearchParameter[]) });

		public static readonly MethodInfo SelectFolder =
			typeof(Imap).GetMethod("SelectFolder", new[] { typeof(string), typeof(bool) });

		/// <summary>
		/// The object[] type matches the array parameter as declared, so invoking this handle needs
		/// the arguments packed into one object[].
		/// </summary>
		public static readonly MethodInfo SendCommand =
			typeof(Imap).GetMethod("SendCommand", new[] { typeof(string), typeof(object[]) });

		public static readonly MethodInfo SetMessageFlags =
			typeof(Imap).GetMethod("SetMessageFlags", new[] { typeof(ImapMessageSet), typeof(ImapFlagAction), typeof(ImapMessageFlags), typeof(string[]) });


		/// <summary>
		/// MailDateTime here is the alias from the using directive, bound to
		/// Rebex.Mime.Headers.MailDateTime, so only an overload with that exact type matches.
		/// </summary>
		public static readonly MethodInfo StoreRawMessage = typeof(Imap).GetMethod(
			"StoreRawMessage",
			new[] { typeof(string), typeof(Stream), typeof(ImapMessageFlags), typeof(MailDateTime) });


		public static readonly MethodInfo StoreMessage =
			typeof(Imap).GetMethod("StoreMessage", new[] { typeof(string), typeof(MimeMessage), typeof(ImapMessageFlags) });

		public static readonly MethodInfo StoreMessage1 =
			typeof(Imap).GetMethod("StoreMessage", new[] { typeof(string), typeof(MailMessage), typeof(ImapMessageFlags) });

		/// <summary>
		/// Five string parameters must line up by position before the flags; reordering them in
		/// Imap would leave this field null.
		/// </summary>
		public static readonly MethodInfo StoreMessage2 =
			typeof(Imap).GetMethod("StoreMessage", new[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(ImapMessageFlags) });

		public static readonly MethodInfo StoreMessage3 =
			typeof(Imap).GetMethod("StoreMessage", new[] { typeof(string), typeof(Stream), typeof(ImapMessageFlags) });

		public static readonly MethodInfo StoreMessage4 =
			typeof(Imap).GetMethod("StoreMessage", new[] { typeof(string), typeof(string), typeof(ImapMessageFlags) });

		public static readonly MethodInfo Subscribe =
			typeof(Imap).GetMethod("Subscribe", new[] { typeof(string) });

		public static readonly MethodInfo UndeleteMessage =
			typeof(Imap).GetMethod("UndeleteMessage", new[] { typeof(ImapMessageSet) });

		public static readonly MethodInfo UndeleteMessage1 =
			typeof(Imap).GetMethod("UndeleteMessage", new[] { typeof(int) });

		public static readonly MethodInfo UndeleteMessage2 =
			typeof(Imap).GetMethod("UndeleteMessage", new[] { typeof(string) });

		public static readonly MethodInfo UnselectFolder =
			typeof(Imap).GetMethod("UnselectFolder", new[] { typeof(bool) });

		public static readonly MethodInfo Unsubscribe =
			typeof(Imap).GetMethod("Unsubscribe", new[] { typeof(string) });


		/// <summary>
		/// The private constructor prevents instances from being created outside the class; only
		/// the static fields are meant to be used.
		/// </summary>
		private ImapMethod() { }
	}

	#endregion

}
