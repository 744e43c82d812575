/*
 * Caches reflection handles to public methods of Rebex's Pop3 class, each picked by name and exact
 * parameter type list, so several overloads of one name get separate fields. All fields are static
 * readonly, so each lookup runs once, when the class is first used. A field holds null if no
 * public method matches its signature.
 */
using System;
using Rebex.Net;
using System.IO;
using System.Reflection;
#pragma warning disable 1591

namespace Pop3Reflection
{
	internal sealed class Pop3Methods
	{
		/// <summary>
		/// Type.GetMethod with a Type array matches parameter types exactly, which tells this
		/// four-argument Connect apart from the two-argument one below.
		/// </summary>
		public static readonly MethodInfo ConnectWithTlsMethod = typeof (Pop3).GetMethod("Connect", new[]
		{
			typeof (string),
			typeof (int),
			typeof (TlsParameters),
			typeof (Pop3Security)
		});

		public static readonly MethodInfo SecureMethod = typeof (Pop3).GetMethod("Secure", new[]
		{
			typeof (TlsParameters)
		});

		public static readonly MethodInfo ConnectPlainMethod = typeof (Pop3).GetMethod("Connect", new[]
		{
			typeof (string),
			typeof (int)
		});

		/// <summary>
		/// The three Login fields share one name and differ only in their parameter lists.
		/// </summary>
		public static readonly MethodInfo LoginWithCredentialsMethod = typeof (Pop3).GetMethod("Login", new[]
		{
			typeof (string),
			typeof (string),
			typeof (Pop3Authentication)
		});

		public static readonly MethodInfo LoginWithAuthMethod = typeof (Pop3).GetMethod("Login", new[]
		{
			typeof (Pop3Authentication)
		});

		public static readonly MethodInfo LoginWithGssApiMethod = typeof (Pop3).GetMethod("Login", new[]
		{
			typeof (GssApiProvider)
		});

		public static readonly MethodInfo DisconnectMethod = typeof (Pop3).GetMethod("Disconnect", new[]
		{
			typeof (bool)
		});

		public static readonly MethodInfo DeleteMethod = typeof (Pop3).GetMethod("Delete", new[]
		{
			typeof (int)
		});

		/// <summary>
		/// Type.EmptyTypes picks the overload that takes no parameters, not just any method named
		/// Undelete.
		/// </summary>
		public static readonly MethodInfo UndeleteMethod = typeof (Pop3).GetMethod("Undelete", Type.EmptyTypes);

		public static readonly MethodInfo SendCommandMethod = typeof (Pop3).GetMethod("SendCommand", new[]
		{
			typeof (string),
			typeof (bool)
		});

		public static readonly MethodInfo ReadResponseMethod = typeof (Pop3).GetMethod("ReadResponse", Type.EmptyTypes);

		public static readonly MethodInfo GetMessageCountMethod = typeof (Pop3).GetMethod("GetMessageCount", Type.EmptyTypes);

		public static readonly MethodInfo GetMailboxSizeMethod = typeof (Pop3).GetMethod("GetMailboxSize", Type.EmptyTypes);

		public static readonly MethodInfo GetMessageListMethod = typeof (Pop3).GetMethod("GetMessageList", new[]
		{
			typeof (Pop3ListFields)
		});

		public static readonly MethodInfo GetMimeMessageMethod = typeof (Pop3).GetMethod("GetMimeMessage", new[]
		{
			typeof (int)
		});

		public static readonly MethodInfo GetMailMessageMethod = typeof (Pop3).GetMethod("GetMailMessage", new[]
		{
			typeof (int)
		});

		/// <summary>
		/// The two GetMessage fields differ only in their second parameter, a string here and a
		/// Stream in the next field.
		/// </summary>
		public static readonly MethodInfo GetMessageToFileMethod = typeof (Pop3).GetMethod("GetMessage", new[]
		{
			typeof (int),
			typeof (string)
		});

		public static readonly MethodInfo GetMessageToStreamMethod = typeof (Pop3).GetMethod("GetMessage", new[]
		{
			typeof (int),
			typeof (Stream)
		});

		public static readonly MethodInfo GetMessageInfoMethod = typeof (Pop3).GetMethod("GetMessageInfo", new[]
		{
			typeof (int),
			typeof (Pop3ListFields)
		});

		public static readonly MethodInfo GetMessageHeadersMethod = typeof (Pop3).GetMethod("GetMessageHeaders", new[]
		{
			typeof (int),
			typeof (Stream)
		});

		public static readonly MethodInfo GetMessageSequenceNumberMethod = typeof (Pop3).GetMethod("GetMessageSequenceNumber", new[]
		{
			typeof (string)
		});

		/// <summary>
		/// The private constructor stops instances from being created, so the class only holds its
		/// static fields.
		/// </summary>
		private Pop3Methods()
		{
		}
	}
}
