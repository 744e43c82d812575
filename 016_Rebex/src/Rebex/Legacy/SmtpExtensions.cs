/*
 * Adds Begin/End method pairs in the classic asynchronous programming model to Smtp as extension
 * methods, so code written against that pattern can call them on an Smtp instance. Every method
 * passes its arguments, in the same order, to an instance member of Smtp and returns what that
 * member returns. A caller starts an operation with a Begin overload, which returns an
 * IAsyncResult. Later the caller passes that same object to the End method of the same operation
 * to get the result. The callback and state arguments are passed on unchanged for the target
 * member to use.
 */
using System;
using System.ComponentModel;
using System.IO;

using Rebex.Mail;
using Rebex.Mime;
using Rebex.Net;

namespace Rebex.Legacy
{
	/// <summary>
	/// Defines extension methods for legacy APM methods in the Smtp class.
	/// </summary>
	public static class SmtpExtensions {
		/// <summary>
		/// Takes only the server name; the overloads below add a port, a security mode or both, and
		/// each one goes to a different Smtp member.
		/// </summary>
		public static IAsyncResult BeginConnect(this Smtp instance,
			System.String serverName, AsyncCallback callback, Object state) {
			return instance.unryo(serverName, callback, state);
		}

		public static IAsyncResult BeginConnect(this Smtp instance,
			System.String serverName, System.Int32 serverPort, AsyncCallback callback, Object state) {
			return instance.uhrku(serverName, serverPort, callback, state);
		}

		public static IAsyncResult BeginConnect(this Smtp instance,
			System.String serverName, System.Int32 serverPort, SslMode security, AsyncCallback callback, Object state) {
			// The most specific connect overload, carrying name, port and SslMode together.
			return instance.lsnsb(serverName, serverPort, security, callback, state);
		}

		public static IAsyncResult BeginConnect(this Smtp instance,
			System.String serverName, SslMode security, AsyncCallback callback, Object state) {
			return instance.xkmbx(serverName, security, callback, state);
		}

		/// <summary>
		/// Completes whichever of the four BeginConnect overloads produced asyncResult and returns
		/// the string the forwarded member yields.
		/// </summary>
		public static System.String EndConnect(this Smtp instance,
			IAsyncResult asyncResult) {
			return instance.lknpm(asyncResult);
		}

		public static IAsyncResult BeginDisconnect(this Smtp instance,
			AsyncCallback callback, Object state) {
			return instance.masja(callback, state);
		}

		/// <summary>
		/// Returns a string like EndConnect, while EndSecure below returns nothing.
		/// </summary>
		public static System.String EndDisconnect(this Smtp instance,
			IAsyncResult asyncResult) {
			return instance.iopli(asyncResult);
		}

		public static IAsyncResult BeginSecure(this Smtp instance,
			AsyncCallback callback, Object state) {
			return instance.hrbio(callback, state);
		}

		public static void EndSecure(this Smtp instance,
			IAsyncResult asyncResult) {
			instance.xfbsq(asyncResult);
		}

		/// <summary>
		/// The nine BeginSend overloads differ only in how the message is given: MimeMessage,
		/// MailMessage, Stream, file name, or from, to, subject and body strings; the ones taking
		/// sender and recipients strings pass them along with the message.
		/// </summary>
		public static IAsyncResult BeginSend(this Smtp instance,
			MimeMessage mail, System.String sender, System.String recipients, AsyncCallback callback, Object state) {
			return instance.gsobl(mail, sender, recipients, callback, state);
		}
		
		public static IAsyncResult BeginSend(this Smtp instance,
			MailMessage mail, System.String sender, System.String recipients, AsyncCallback callback, Object state) {
			return instance.yhfem(mail, sender, recipients, callback, state);
		}
		
		public static IAsyncResult BeginSend(this Smtp instance,
			MimeMessage mail, AsyncCallback callback, Object state) {
			return instance.htarh(mail, callback, state);
		}
		
		public static IAsyncResult BeginSend(this Smtp instance,
			MailMessage mail, AsyncCallback callback, Object state) {
			return instance.krlzd(mail, callback, state);
		}
		
		public static IAsyncResult BeginSend(this Smtp instance,
			System.String from, System.String to, System.String subject, System.String body, AsyncCallback callback, Object state) {
			return instance.zdvkd(from, to, subject, body, callback, state);
		}
		
		public static IAsyncResult BeginSend(this Smtp instance,
			Stream input, System.String sender, System.String recipients, AsyncCallback callback, Object state) {
			return instance.cvfwg(input, sender, recipients, callback, state);
		}
		
		public static IAsyncResult BeginSend(this Smtp instance,
			Stream input, AsyncCallback callback, Object state) {
			return instance.bdfwt(input, callback, state);
		}
		
		public static IAsyncResult BeginSend(this Smtp instance,
			System.String fileName, AsyncCallback callback, Object state) {
			return instance.sobmg(fileName, callback, state);
		}
		
		public static IAsyncResult BeginSend(this Smtp instance,
			System.String fileName, System.String sender, System.String recipients, AsyncCallback callback, Object state) {
			return instance.oskaa(fileName, sender, recipients, callback, state);
		}
		
		/// <summary>
		/// A single EndSend serves all nine BeginSend overloads, so the asyncResult from any of
		/// them goes here.
		/// </summary>
		public static void EndSend(this Smtp instance,
			IAsyncResult asyncResult) {
			instance.icffv(asyncResult);
		}

		/// <summary>
		/// The five BeginLogin overloads take an authentication method alone, a GssApiProvider, a
		/// user name and password with or without a method, or a token with a method.
		/// </summary>
		public static IAsyncResult BeginLogin(this Smtp instance,
			SmtpAuthentication method, AsyncCallback callback, Object state) {
			return instance.qdtkt(method, callback, state);
		}

		public static IAsyncResult BeginLogin(this Smtp instance,
			GssApiProvider provider, AsyncCallback callback, Object state) {
			return instance.gvrxe(provider, callback, state);
		}

		public static IAsyncResult BeginLogin(this Smtp instance,
			System.String userName, System.String password, SmtpAuthentication method, AsyncCallback callback, Object state) {
			return instance.btrgb(userName, password, method, callback, state);
		}
		
		public static IAsyncResult BeginLogin(this Smtp instance,
			System.String token, SmtpAuthentication method, AsyncCallback callback, Object state) {
			return instance.xtpxp(token, method, callback, state);
		}
		
		public static IAsyncResult BeginLogin(this Smtp instance,
			System.String userName, System.String password, AsyncCallback callback, Object state) {
			return instance.urkps(userName, password, callback, state);
		}
		
		/// <summary>
		/// Completes any BeginLogin overload; it returns nothing.
		/// </summary>
		public static void EndLogin(this Smtp instance,
			IAsyncResult asyncResult) {
			instance.fawft(asyncResult);
		}

		/// <summary>
		/// Obsolete and hidden from designers and editor member lists by its attributes, but still
		/// forwarded like every other method.
		/// </summary>
		[Obsolete("This method is seldom useful and has been deprecated")]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static IAsyncResult BeginVerify(this Smtp instance,
			System.String to, AsyncCallback callback, Object state) {
			return instance.ntmzg(to, callback, state);
		}
		
		[Obsolete("This method is seldom useful and has been deprecated")]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static SmtpResponse EndVerify(this Smtp instance,
			IAsyncResult asyncResult) {
			return instance.kotxi(asyncResult);
		}

		/// <summary>
		/// Sending a command and reading a response are separate operations here, each with its own
		/// Begin/End pair.
		/// </summary>
		public static IAsyncResult BeginSendCommand(this Smtp instance,
			System.String command, AsyncCallback callback, Object state) {
			return instance.bpiff(command, callback, state);
		}
		
		public static void EndSendCommand(this Smtp instance,
			IAsyncResult asyncResult) {
			instance.avjch(asyncResult);
		}

		public static IAsyncResult BeginReadResponse(this Smtp instance,
			AsyncCallback callback, Object state) {
			return instance.kalzu(callback, state);
		}
		
		public static SmtpResponse EndReadResponse(this Smtp instance,
			IAsyncResult asyncResult) {
			// Returns the SmtpResponse that the forwarded member returns.
			return instance.hbocu(asyncResult);
		}

		/// <summary>
		/// Like BeginSecure and EndSecure, this pair takes no arguments besides callback, state and
		/// asyncResult.
		/// </summary>
		public static IAsyncResult BeginKeepAlive(this Smtp instance,
			AsyncCallback callback, Object state) {
			return instance.vdphx(callback, state);
		}

		public static void EndKeepAlive(this Smtp instance,
			IAsyncResult asyncResult) {
			instance.tegyp(asyncResult);
		}

		/// <summary>
		/// Carries the same obsolete and hidden attributes as the verify pair, and so does its End
		/// method.
		/// </summary>
		[Obsolete("This method is seldom useful and has been deprecated")]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static IAsyncResult BeginEnhancedTurn(this Smtp instance,
			System.String nodeName, AsyncCallback callback, Object state) {
			return instance.rbhhh(nodeName, callback, state);
		}
		
		[Obsolete("This method is seldom useful and has been deprecated")]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static void EndEnhancedTurn(this Smtp instance,
			IAsyncResult asyncResult) {
			instance.hwwfp(asyncResult);
		}
	}
}
