/*
 * Looks up methods of the Smtp class by name and exact parameter types, and keeps each result as a
 * MethodInfo in a static readonly field. All the lookups run once, when the class is first used,
 * so later reflective calls reuse the same handles. Type.GetMethod returns null when no public
 * method matches the exact signature, so a field can hold null if that overload does not exist.
 */
namespace App.Smtp
{
	using System;
	using System.Reflection;
	using Rebex.Net;
	using Rebex.Mail;
	using Rebex.Mime;
	using System.IO;

	internal sealed class SmtpMethodCache
	{
		/// <summary>
		/// An empty Type array selects the parameterless overload; passing null as the type array
		/// to GetMethod would throw instead.
		/// </summary>
		public static readonly MethodInfo DisconnectMethod = typeof(Smtp).GetMethod("Disconnect", new Type[0]);
		/// <summary>
		/// Login is overloaded, and this exact array of two strings plus SmtpAuthentication picks
		/// one overload out of the three cached here.
		/// </summary>
		public static readonly MethodInfo LoginWithCredentialsMethod = typeof(Smtp).GetMethod("Login", new[] { typeof(string), typeof(string), typeof(SmtpAuthentication) });
		public static readonly MethodInfo LoginWithAuthenticationMethod = typeof(Smtp).GetMethod("Login", new[] { typeof(SmtpAuthentication) });
		public static readonly MethodInfo LoginWithGssApiMethod = typeof(Smtp).GetMethod("Login", new[] { typeof(GssApiProvider) });
		public static readonly MethodInfo ConnectMethod = typeof(Smtp).GetMethod("Connect", new[] { typeof(string), typeof(int) });
		public static readonly MethodInfo SendCommandMethod = typeof(Smtp).GetMethod("SendCommand", new[] { typeof(string) });
		public static readonly MethodInfo ReadResponseMethod = typeof(Smtp).GetMethod("ReadResponse", new Type[0]);
		public static readonly MethodInfo KeepAliveMethod = typeof(Smtp).GetMethod("KeepAlive", new Type[0]);
		public static readonly MethodInfo VerifyMethod = typeof(Smtp).GetMethod("Verify", new[] { typeof(string) });
		public static readonly MethodInfo EnhancedTurnMethod = typeof(Smtp).GetMethod("EnhancedTurn", new[] { typeof(string) });
		/// <summary>
		/// Send is overloaded by message type (MimeMessage or MailMessage) and by whether sender
		/// and recipient strings follow, and each field pins exactly one of these forms.
		/// </summary>
		public static readonly MethodInfo SendMimeMessageFromToMethod = typeof(Smtp).GetMethod("Send", new[] { typeof(MimeMessage), typeof(string), typeof(string) });
		public static readonly MethodInfo SendMimeMessageMethod = typeof(Smtp).GetMethod("Send", new[] { typeof(MimeMessage) });
		public static readonly MethodInfo SendMailMessageFromToMethod = typeof(Smtp).GetMethod("Send", new[] { typeof(MailMessage), typeof(string), typeof(string) });
		public static readonly MethodInfo SendMailMessageMethod = typeof(Smtp).GetMethod("Send", new[] { typeof(MailMessage) });
		public static readonly MethodInfo SendFourStringsMethod = typeof(Smtp).GetMethod("Send", new[] { typeof(string), typeof(string), typeof(string), typeof(string) });
		public static readonly MethodInfo SendStringMethod = typeof(Smtp).GetMethod("Send", new[] { typeof(string) });
		public static readonly MethodInfo SendStreamMethod = typeof(Smtp).GetMethod("Send", new[] { typeof(Stream) });
		/// <summary>
		/// The Connect overload that also takes TlsParameters and SmtpSecurity, separate from the
		/// two-argument Connect held in ConnectMethod.
		/// </summary>
		public static readonly MethodInfo ConnectSecureMethod = typeof(Smtp).GetMethod("Connect", new[] { typeof(string), typeof(int), typeof(TlsParameters), typeof(SmtpSecurity) });
		public static readonly MethodInfo SecureMethod = typeof(Smtp).GetMethod("Secure", new[] { typeof(TlsParameters) });
		/// <summary>
		/// The private constructor blocks instances, so the class only holds static fields.
		/// </summary>
		private SmtpMethodCache() { }
	}
}
