/*
 * Caches reflection handles to public overloads of Rebex.Net.Imap, each found by method name plus
 * an exact parameter type list. All fields are static readonly and are set once, in textual order,
 * by the type initializer on first use of the class. Type.GetMethod returns null when no public
 * overload takes the listed types, so a field can be null if the Imap signatures change. An
 * exception thrown by any initializer makes every later access to the class fail. The class only
 * serves as a holder; nothing in it can be instantiated or changed.
 */
using System;
using System.Reflection;

namespace wWGvS {
   internal sealed class ImapMethods {
      /// <summary>
      /// Selects the four-argument Connect that also takes TLS parameters and a security mode, as
      /// distinct from the two-argument Connect below.
      /// </summary>
      public static readonly MethodInfo ConnectSecure = typeof(Rebex.Net.Imap).GetMethod("Connect", new Type[] { typeof(string), typeof(int), typeof(Rebex.Net.TlsParameters), typeof(Rebex.Net.ImapSecurity) });
      public static readonly MethodInfo Secure        = typeof(Rebex.Net.Imap).GetMethod("Secure",  new Type[] { typeof(Rebex.Net.TlsParameters) });
      public static readonly MethodInfo Connect       = typeof(Rebex.Net.Imap).GetMethod("Connect", new Type[] { typeof(string), typeof(int) });
      /// <summary>
      /// The three CopyMessage overloads share a name; the suffix separates the set, int and string
      /// first arguments, in that order.
      /// </summary>
      public static readonly MethodInfo CopyMessage   = typeof(Rebex.Net.Imap).GetMethod("CopyMessage", new Type[] { typeof(Rebex.Net.ImapMessageSet), typeof(string) });
      public static readonly MethodInfo CopyMessage1  = typeof(Rebex.Net.Imap).GetMethod("CopyMessage", new Type[] { typeof(int), typeof(string) });
      public static readonly MethodInfo CopyMessage2  = typeof(Rebex.Net.Imap).GetMethod("CopyMessage", new Type[] { typeof(string), typeof(string) });
      public static readonly MethodInfo CreateFolder  = typeof(Rebex.Net.Imap).GetMethod("CreateFolder", new Type[] { typeof(string) });
      public static readonly MethodInfo DeleteFolder  = typeof(Rebex.Net.Imap).GetMethod("DeleteFolder", new Type[] { typeof(string) });
      
      /// <summary>
      /// DeleteMessage follows the same suffix scheme as CopyMessage: no suffix for ImapMessageSet,
      /// 1 for int, 2 for string.
      /// </summary>
      public static readonly MethodInfo DeleteMessage  = typeof(Rebex.Net.Imap).GetMethod("DeleteMessage", new Type[] { typeof(Rebex.Net.ImapMessageSet) });
      public static readonly MethodInfo DeleteMessage1 = typeof(Rebex.Net.Imap).GetMethod("DeleteMessage", new Type[] { typeof(int) });
      public static readonly MethodInfo DeleteMessage2 = typeof(Rebex.Net.Imap).GetMethod("DeleteMessage", new Type[] { typeof(string) });
      /// <summary>
      /// An empty Type array selects the parameterless overload. Passing null here would not mean
      /// the same thing.
      /// </summary>
      public static readonly MethodInfo Disconnect     = typeof(Rebex.Net.Imap).GetMethod("Disconnect", new Type[] { });
      public static readonly MethodInfo Purge          = typeof(Rebex.Net.Imap).GetMethod("Purge", new Type[] { });

      public static readonly MethodInfo GetFolderInfo = typeof(Rebex.Net.Imap).GetMethod("GetFolderInfo", new Type[] { typeof(string) });
      public static readonly MethodInfo FolderExists  = typeof(Rebex.Net.Imap).GetMethod("FolderExists", new Type[] { typeof(string) });
      
      /// <summary>
      /// Requires the three-argument GetFolderList. A shorter overload, if Imap has one, is not
      /// matched by this lookup.
      /// </summary>
      public static readonly MethodInfo GetFolderList = typeof(Rebex.Net.Imap).GetMethod("GetFolderList", new Type[] { typeof(string), typeof(Rebex.Net.ImapFolderListMode), typeof(bool) });
      
      /// <summary>
      /// Here the suffix scheme is shifted: no suffix means the int argument and 1 means the string
      /// argument.
      /// </summary>
      public static readonly MethodInfo GetMailMessage  = typeof(Rebex.Net.Imap).GetMethod("GetMailMessage", new Type[] { typeof(int) });
      public static readonly MethodInfo GetMailMessage1 = typeof(Rebex.Net.Imap).GetMethod("GetMailMessage", new Type[] { typeof(string) });

      /// <summary>
      /// GetMessage numbering: 0 and 1 write to a Stream, 2 and 3 take a string target; even
      /// numbers take int and odd numbers take string as the first argument.
      /// </summary>
      public static readonly MethodInfo GetMessage0 = typeof(Rebex.Net.Imap).GetMethod("GetMessage", new Type[] { typeof(int), typeof(System.IO.Stream) });
      public static readonly MethodInfo GetMessage1 = typeof(Rebex.Net.Imap).GetMethod("GetMessage", new Type[] { typeof(string), typeof(System.IO.Stream) });

      public static readonly MethodInfo GetMessage2 = typeof(Rebex.Net.Imap).GetMethod("GetMessage", new Type[] { typeof(int), typeof(string) });
      public static readonly MethodInfo GetMessage3 = typeof(Rebex.Net.Imap).GetMethod("GetMessage", new Type[] { typeof(string), typeof(string) });

      /// <summary>
      /// The "r" variants add a long and an int after the target, so each one matches a different
      /// overload from its counterpart without "r".
      /// </summary>
      public static readonly MethodInfo GetMessage0r = typeof(Rebex.Net.Imap).GetMethod("GetMessage", new Type[] { typeof(int), typeof(System.IO.Stream), typeof(long), typeof(int) });
      public static readonly MethodInfo GetMessage1r = typeof(Rebex.Net.Imap).GetMethod("GetMessage", new Type[] { typeof(string), typeof(System.IO.Stream), typeof(long), typeof(int) });

      public static readonly MethodInfo GetMessage2r = typeof(Rebex.Net.Imap).GetMethod("GetMessage", new Type[] { typeof(int), typeof(string), typeof(long), typeof(int) });
      public static readonly MethodInfo GetMessage3r = typeof(Rebex.Net.Imap).GetMethod("GetMessage", new Type[] { typeof(string), typeof(string), typeof(long), typeof(int) });

      /// <summary>
      /// GetMessageHeaders and GetMessagePart use the plain and 1 suffixes for the int and string
      /// first arguments.
      /// </summary>
      public static readonly MethodInfo GetMessageHeaders = typeof(Rebex.Net.Imap).GetMethod("GetMessageHeaders", new Type[] { typeof(int), typeof(System.IO.Stream) });
      public static readonly MethodInfo GetMessageHeaders1 = typeof(Rebex.Net.Imap).GetMethod("GetMessageHeaders", new Type[] { typeof(string), typeof(System.IO.Stream) });

      public static readonly MethodInfo GetMessagePart = typeof(Rebex.Net.Imap).GetMethod("GetMessagePart", new Type[] { typeof(int), typeof(string) });
      public static readonly MethodInfo GetMessagePart1 = typeof(Rebex.Net.Imap).GetMethod("GetMessagePart", new Type[] { typeof(string), typeof(string) });

      /// <summary>
      /// GetMessageInfo takes ImapListFields as its second argument. Its set-based counterpart is
      /// GetMessageList, just below.
      /// </summary>
      public static readonly MethodInfo GetMessageInfo = typeof(Rebex.Net.Imap).GetMethod("GetMessageInfo", new Type[] { typeof(int), typeof(Rebex.Net.ImapListFields) });
      public static readonly MethodInfo GetMessageInfo1 = typeof(Rebex.Net.Imap).GetMethod("GetMessageInfo", new Type[] { typeof(string), typeof(Rebex.Net.ImapListFields) });
      
      public static readonly MethodInfo GetMessageList = typeof(Rebex.Net.Imap).GetMethod("GetMessageList", new Type[] { typeof(Rebex.Net.ImapMessageSet), typeof(Rebex.Net.ImapListFields) });
      
      public static readonly MethodInfo GetMimeMessage = typeof(Rebex.Net.Imap).GetMethod("GetMimeMessage", new Type[] { typeof(int) });
      public static readonly MethodInfo GetMimeMessage1 = typeof(Rebex.Net.Imap).GetMethod("GetMimeMessage", new Type[] { typeof(string) });
      
      /// <summary>
      /// CheckForUpdates is looked up with one int parameter only.
      /// </summary>
      public static readonly MethodInfo CheckForUpdates  = typeof(Rebex.Net.Imap).GetMethod("CheckForUpdates", new Type[] { typeof(int) });
      
      /// <summary>
      /// The three Login overloads are told apart by their argument types: credentials with an
      /// authentication method, an authentication method alone, or a GssApiProvider.
      /// </summary>
      public static readonly MethodInfo Login  = typeof(Rebex.Net.Imap).GetMethod("Login", new Type[] { typeof(string), typeof(string), typeof(Rebex.Net.ImapAuthentication) });
      public static readonly MethodInfo Login1 = typeof(Rebex.Net.Imap).GetMethod("Login", new Type[] { typeof(Rebex.Net.ImapAuthentication) });
      public static readonly MethodInfo Login2 = typeof(Rebex.Net.Imap).GetMethod("Login", new Type[] { typeof(Rebex.Net.GssApiProvider) });
      
      /// <summary>
      /// ReadResponse is matched with an empty parameter list, like Disconnect and Purge.
      /// </summary>
      public static readonly MethodInfo ReadResponse = typeof(Rebex.Net.Imap).GetMethod("ReadResponse", new Type[] { });

      public static readonly MethodInfo RenameFolder = typeof(Rebex.Net.Imap).GetMethod("RenameFolder", new Type[] { typeof(string), typeof(string) });
      public static readonly MethodInfo RequestCheckpoint = typeof(Rebex.Net.Imap).GetMethod("RequestCheckpoint", new Type[] { });
      
      /// <summary>
      /// The last parameter is an array type, so the matching Search overload declares
      /// ImapSearchParameter[], typically as a params array.
      /// </summary>
      public static readonly MethodInfo Search = typeof(Rebex.Net.Imap).GetMethod("Search", new Type[] { typeof(Rebex.Net.ImapMessageSet), typeof(Rebex.Net.ImapListFields), typeof(Rebex.Net.ImapSearchParameter[]) });
      public static readonly MethodInfo SelectFolder = typeof(Rebex.Net.Imap).GetMethod("SelectFolder", new Type[] { typeof(string), typeof(bool) });
      /// <summary>
      /// A params object[] parameter is an ordinary object[] in reflection, so typeof(object[])
      /// matches SendCommand declared with params.
      /// </summary>
      public static readonly MethodInfo SendCommand = typeof(Rebex.Net.Imap).GetMethod("SendCommand", new Type[] { typeof(string), typeof(object[]) });
      /// <summary>
      /// SetMessageFlags is matched with a set, an action, a flags value and a string array, all
      /// four required.
      /// </summary>
      public static readonly MethodInfo SetMessageFlags = typeof(Rebex.Net.Imap).GetMethod("SetMessageFlags", new Type[] { typeof(Rebex.Net.ImapMessageSet), typeof(Rebex.Net.ImapFlagAction), typeof(Rebex.Net.ImapMessageFlags), typeof(string[]) });
      
      /// <summary>
      /// StoreRawMessage takes a MailDateTime, from Rebex.Mime.Headers, as its fourth argument.
      /// </summary>
      public static readonly MethodInfo StoreRawMessage = typeof(Rebex.Net.Imap).GetMethod("StoreRawMessage", new Type[] { typeof(string), typeof(System.IO.Stream), typeof(Rebex.Net.ImapMessageFlags), typeof(Rebex.Mime.Headers.MailDateTime) });
      
      /// <summary>
      /// The StoreMessage variants differ by the message argument: a MimeMessage, a MailMessage,
      /// four strings, a Stream, or a string. Flags come last in every one.
      /// </summary>
      public static readonly MethodInfo StoreMessage = typeof(Rebex.Net.Imap).GetMethod("StoreMessage", new Type[] { typeof(string), typeof(Rebex.Mime.MimeMessage), typeof(Rebex.Net.ImapMessageFlags) });
      public static readonly MethodInfo StoreMessage1 = typeof(Rebex.Net.Imap).GetMethod("StoreMessage", new Type[] { typeof(string), typeof(Rebex.Mail.MailMessage), typeof(Rebex.Net.ImapMessageFlags) });
      public static readonly MethodInfo StoreMessage2 = typeof(Rebex.Net.Imap).GetMethod("StoreMessage", new Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(Rebex.Net.ImapMessageFlags) });
      public static readonly MethodInfo StoreMessage3 = typeof(Rebex.Net.Imap).GetMethod("StoreMessage", new Type[] { typeof(string), typeof(System.IO.Stream), typeof(Rebex.Net.ImapMessageFlags) });
      public static readonly MethodInfo StoreMessage4 = typeof(Rebex.Net.Imap).GetMethod("StoreMessage", new Type[] { typeof(string), typeof(string), typeof(Rebex.Net.ImapMessageFlags) });
      
      public static readonly MethodInfo Subscribe  = typeof(Rebex.Net.Imap).GetMethod("Subscribe", new Type[] { typeof(string) });
      
      public static readonly MethodInfo UndeleteMessage = typeof(Rebex.Net.Imap).GetMethod("UndeleteMessage", new Type[] { typeof(Rebex.Net.ImapMessageSet) });
      public static readonly MethodInfo UndeleteMessage1 = typeof(Rebex.Net.Imap).GetMethod("UndeleteMessage", new Type[] { typeof(int) });
      public static readonly MethodInfo UndeleteMessage2 = typeof(Rebex.Net.Imap).GetMethod("UndeleteMessage", new Type[] { typeof(string) });
      /// <summary>
      /// UnselectFolder is looked up with a single bool parameter.
      /// </summary>
      public static readonly MethodInfo UnselectFolder  = typeof(Rebex.Net.Imap).GetMethod("UnselectFolder", new Type[] { typeof(bool) });
      public static readonly MethodInfo Unsubscribe  = typeof(Rebex.Net.Imap).GetMethod("Unsubscribe", new Type[] { typeof(string) });

      /// <summary>
      /// The private constructor blocks instances; callers use only the static fields.
      /// </summary>
      private ImapMethods() {}
   }
}
