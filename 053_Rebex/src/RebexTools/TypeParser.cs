/*
 * Parses the numeric fields of POP3 server reply lines, caches reflection handles for particular
 * overloads of the Pop3 client, and defines a small serializable record of whether a connection
 * succeeded. Both parser methods match the reply against a precompiled pattern, throw a
 * Pop3Exception with ServerProtocolViolation status when nothing matches, and convert the captured
 * digits with the invariant culture. The MethodInfo fields are looked up once, when Pop3Methods is
 * initialized, and a connection record cannot change after construction.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

using Rebex.Net;

namespace RebexTools
{
	internal static class Pop3ResponseParser
	{
		// ([0-9]{1,9})\s{1,8}([0-9]{1,18})		- parses d [+] int64
		private static Regex _regexIntLong = new Regex(@"([0-9]{1,9})\s{1,8}([0-9]{1,18})");

		// ([0-9]{1,9})\s{1,8}(\S*)				- parses d [+] string
		private static Regex _regexIntUid = new Regex(@"([0-9]{1,9})\s{1,8}(\S*)");

		/// <summary>
		/// Splits a reply holding a message number and a length; for "3 1205" group 1 is "3" and
		/// group 2 is "1205", giving number 3 and length 1205.
		/// </summary>
		public static void ParseNumberAndLength(string value, out int number, out long length)
		{
			// The pattern is not anchored, so text before the digits, such as a status word, is
			// skipped. The caps of 9 and 18 digits keep each captured value within Int32 and
			// Int64, so the conversions below cannot overflow.
			Match m = _regexIntLong.Match(value);
			if (!m.Success)
				throw new Pop3Exception("Unable to parse server response.", Pop3ExceptionStatus.ServerProtocolViolation);

			number = Convert.ToInt32(m.Groups[1].Value, CultureInfo.InvariantCulture);
			length = Convert.ToInt64(m.Groups[2].Value, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Splits a reply holding a message number and a unique ID; for "2 abc123" this gives
		/// number 2 and uid "abc123".
		/// </summary>
		public static void ParseNumberAndUniqueId(string value, out int number, out string uid)
		{
			// The ID group is \S*, which may be empty, so "2 " still matches and yields an empty
			// uid rather than throwing.
			Match m = _regexIntUid.Match(value);
			if (!m.Success)
				throw new Pop3Exception("Unable to parse server response.", Pop3ExceptionStatus.ServerProtocolViolation);
			number = Convert.ToInt32(m.Groups[1].Value, CultureInfo.InvariantCulture);
			uid = m.Groups[2].Value;
		}
	}

	internal static class Pop3Methods
	{
		/// <summary>
		/// Each overload is chosen by its exact parameter types; Type.GetMethod returns null when
		/// no public method has that signature, so a changed overload leaves its field null instead
		/// of failing here.
		/// </summary>
		public static readonly System.Reflection.MethodInfo ConnectSecure = typeof(Pop3).GetMethod("Connect", new Type[] { typeof(string), typeof(int), typeof(TlsParameters), typeof(Pop3Security) });
		public static readonly System.Reflection.MethodInfo Secure = typeof(Pop3).GetMethod("Secure", new Type[] { typeof(TlsParameters) });
		public static readonly System.Reflection.MethodInfo ConnectBasic = typeof(Pop3).GetMethod("Connect", new Type[] { typeof(string), typeof(int) });
		public static readonly System.Reflection.MethodInfo Login = typeof(Pop3).GetMethod("Login", new Type[] { typeof(string), typeof(string), typeof(Pop3Authentication) });
		public static readonly System.Reflection.MethodInfo Login1 = typeof(Pop3).GetMethod("Login", new Type[] { typeof(Pop3Authentication) });
		public static readonly System.Reflection.MethodInfo Login2 = typeof(Pop3).GetMethod("Login", new Type[] { typeof(GssApiProvider) });
		public static readonly System.Reflection.MethodInfo Disconnect = typeof(Pop3).GetMethod("Disconnect", new Type[] { typeof(bool) });
		public static readonly System.Reflection.MethodInfo Delete = typeof(Pop3).GetMethod("Delete", new Type[] { typeof(int) });
		public static readonly System.Reflection.MethodInfo Undelete = typeof(Pop3).GetMethod("Undelete", new Type[0]);
		public static readonly System.Reflection.MethodInfo SendCommand = typeof(Pop3).GetMethod("SendCommand", new Type[] { typeof(string), typeof(bool) });
		public static readonly System.Reflection.MethodInfo ReadResponse = typeof(Pop3).GetMethod("ReadResponse", new Type[0]);
		public static readonly System.Reflection.MethodInfo GetMessageCount = typeof(Pop3).GetMethod("GetMessageCount", new Type[0]);
		public static readonly System.Reflection.MethodInfo GetMailboxSize = typeof(Pop3).GetMethod("GetMailboxSize", new Type[0]);
		public static readonly System.Reflection.MethodInfo GetMessageList = typeof(Pop3).GetMethod("GetMessageList", new Type[] { typeof(Pop3ListFields) });
		public static readonly System.Reflection.MethodInfo GetMimeMessage = typeof(Pop3).GetMethod("GetMimeMessage", new Type[] { typeof(int) });
		public static readonly System.Reflection.MethodInfo GetMailMessage = typeof(Pop3).GetMethod("GetMailMessage", new Type[] { typeof(int) });
		public static readonly System.Reflection.MethodInfo GetMessagePath = typeof(Pop3).GetMethod("GetMessage", new Type[] { typeof(int), typeof(string) });
		public static readonly System.Reflection.MethodInfo GetMessageStream = typeof(Pop3).GetMethod("GetMessage", new Type[] { typeof(int), typeof(System.IO.Stream) });
		public static readonly System.Reflection.MethodInfo GetMessageInfo = typeof(Pop3).GetMethod("GetMessageInfo", new Type[] { typeof(int), typeof(Pop3ListFields) });
		public static readonly System.Reflection.MethodInfo GetMessageHeaders = typeof(Pop3).GetMethod("GetMessageHeaders", new Type[] { typeof(int), typeof(System.IO.Stream) });
		public static readonly System.Reflection.MethodInfo GetMessageSequenceNumber = typeof(Pop3).GetMethod("GetMessageSequenceNumber", new Type[] { typeof(string) });
	}
}

namespace Rebex.Net
{
	/// <summary>
	/// Holds information about POP3 connection.
	/// </summary>
	[Serializable]
	public class Pop3ConnectionState
	{
		private readonly bool _connected;
		private readonly int _errorCode;

		/// <summary>
		/// Gets the value indicating whether POP3 client has sucessfully connected to the server.
		/// </summary>
		/// <value>True if POP3 client has connected to the server; False otherwize.</value>
		public bool Connection { get { return _connected; } }

		/// <summary>
		/// Gets the raw connection error code.
		/// </summary>
		/// <value>Raw (native) POP3 connection error code.</value>
		public int NativeErrorCode { get { return _errorCode; } }

		/// <summary>
		/// Takes the success flag and the native error code as given, with no check that they
		/// agree.
		/// </summary>
		internal Pop3ConnectionState(bool conn, int err)
		{
			_connected = conn;
			_errorCode = err;
		}

		/// <summary>
		/// Shared result for a successful connection with error code 0; because both fields are
		/// readonly, callers cannot alter this single instance.
		/// </summary>
		internal static readonly Pop3ConnectionState OK = new Pop3ConnectionState(true, 0);
	}
}
