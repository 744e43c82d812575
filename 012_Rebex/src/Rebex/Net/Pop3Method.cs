/*
 * Caches reflection handles for the public methods of Pop3 so other code can refer to them by
 * field instead of looking them up by string each time. Every handle is resolved once, in the
 * static constructor, from a method name plus an exact parameter type list. Overloads that share a
 * name, such as Connect, Login and GetMessage, get separate fields told apart by their parameter
 * types.
 */
using System;
using System.Reflection;

namespace Rebex.Net
{
	internal sealed class Pop3Method
	{
		public static readonly MethodInfo ConnectSecure;
		public static readonly MethodInfo Secure;
		public static readonly MethodInfo ConnectBasic;
		public static readonly MethodInfo Login;
		public static readonly MethodInfo Login1;
		public static readonly MethodInfo Login2;
		public static readonly MethodInfo Disconnect;
		public static readonly MethodInfo Delete;
		public static readonly MethodInfo Undelete;
		public static readonly MethodInfo SendCommand;
		public static readonly MethodInfo ReadResponse;
		public static readonly MethodInfo GetMessageCount;
		public static readonly MethodInfo GetMailboxSize;
		public static readonly MethodInfo GetMessageList;
		public static readonly MethodInfo GetMimeMessage;
		public static readonly MethodInfo GetMailMessage;
		public static readonly MethodInfo GetMessagePath;
		public static readonly MethodInfo GetMessageStream;
		public static readonly MethodInfo GetMessageInfo;
		public static readonly MethodInfo GetMessageHeaders;
		public static readonly MethodInfo GetMessageSequenceNumber;

		/// <summary>
		/// The private constructor keeps the class from being instantiated, so it is used only
		/// through its static fields.
		/// </summary>
		private Pop3Method()
		{
		}

		/// <summary>
		/// Runs once, before any field is first read. Type.GetMethod with a type array matches only
		/// public methods with exactly those parameters, so a field is left null when no such
		/// overload exists.
		/// </summary>
		static Pop3Method()
		{
			// Connect is resolved twice: this four-argument form with TLS settings and security
			// mode, and ConnectBasic below with host and port only.
			ConnectSecure = typeof(Pop3).GetMethod("Connect", new Type[]
			{
				typeof(string),
				typeof(int),
				typeof(TlsParameters),
				typeof(Pop3Security)
			});
			Secure = typeof(Pop3).GetMethod("Secure", new Type[]
			{
				typeof(TlsParameters)
			});
			ConnectBasic = typeof(Pop3).GetMethod("Connect", new Type[]
			{
				typeof(string),
				typeof(int)
			});
			// Login, Login1 and Login2 are three overloads: user name, password and authentication
			// mode; authentication mode alone; and a GssApiProvider.
			Login = typeof(Pop3).GetMethod("Login", new Type[]
			{
				typeof(string),
				typeof(string),
				typeof(Pop3Authentication)
			});
			Login1 = typeof(Pop3).GetMethod("Login", new Type[]
			{
				typeof(Pop3Authentication)
			});
			Login2 = typeof(Pop3).GetMethod("Login", new Type[]
			{
				typeof(GssApiProvider)
			});
			Disconnect = typeof(Pop3).GetMethod("Disconnect", new Type[]
			{
				typeof(bool)
			});
			Delete = typeof(Pop3).GetMethod("Delete", new Type[]
			{
				typeof(int)
			});
			// An empty type array selects only the parameterless overload, not any other Undelete
			// taking arguments.
			Undelete = typeof(Pop3).GetMethod("Undelete", new Type[0]);
			SendCommand = typeof(Pop3).GetMethod("SendCommand", new Type[]
			{
				typeof(string),
				typeof(bool)
			});
			ReadResponse = typeof(Pop3).GetMethod("ReadResponse", new Type[0]);
			GetMessageCount = typeof(Pop3).GetMethod("GetMessageCount", new Type[0]);
			GetMailboxSize = typeof(Pop3).GetMethod("GetMailboxSize", new Type[0]);
			GetMessageList = typeof(Pop3).GetMethod("GetMessageList", new Type[]
			{
				typeof(Pop3ListFields)
			});
			GetMimeMessage = typeof(Pop3).GetMethod("GetMimeMessage", new Type[]
			{
				typeof(int)
			});
			GetMailMessage = typeof(Pop3).GetMethod("GetMailMessage", new Type[]
			{
				typeof(int)
			});
			// GetMessage is resolved twice: with a string, stored as GetMessagePath, and with a
			// Stream, stored as GetMessageStream.
			GetMessagePath = typeof(Pop3).GetMethod("GetMessage", new Type[]
			{
				typeof(int),
				typeof(string)
			});
			GetMessageStream = typeof(Pop3).GetMethod("GetMessage", new Type[]
			{
				typeof(int),
				typeof(System.IO.Stream)
			});
			GetMessageInfo = typeof(Pop3).GetMethod("GetMessageInfo", new Type[]
			{
				typeof(int),
				typeof(Pop3ListFields)
			});
			GetMessageHeaders = typeof(Pop3).GetMethod("GetMessageHeaders", new Type[]
			{
				typeof(int),
				typeof(System.IO.Stream)
			});
			GetMessageSequenceNumber = typeof(Pop3).GetMethod("GetMessageSequenceNumber", new Type[]
			{
				typeof(string)
			});
		}
	}
}
