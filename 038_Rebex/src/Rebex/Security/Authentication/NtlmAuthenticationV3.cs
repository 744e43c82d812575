using System;
using System.Reflection;

namespace Rebex.Security.Authentication
{
	/// <summary>
	/// Implementation of NTLMv2 authentication mechanism.
	/// </summary>
	internal class NtlmAuthenticationV3 : NtlmAuthentication
	{
		private object? _messageObj;

		/// <summary>
		/// Initializes a new instance of the <see cref="NtlmAuthenticationV3"/> class with the specified parameters.
		/// </summary>
		/// <param name="userName">The user name.</param>
		/// <param name="password">The password.</param>
		/// <param name="userDomain">The user domain.</param>
		/// <param name="flagsType">The type of NTLM flags used to represent properties of NTLM message.</param>
		/// <param name="type1MessageType">The type of NTLM type 1 message.</param>
		/// <param name="type2MessageType">The type of NTLM type 2 message.</param>
		/// <param name="type3MessageType">The type of NTLM type 3 message.</param>
		public NtlmAuthenticationV3(string userName, string password, string userDomain, Type flagsType,
			Type type1MessageType, Type type2MessageType, Type type3MessageType)

			: base(userName, password, userDomain, flagsType, type1MessageType, type2MessageType , type3MessageType)
		{ }

		protected override byte[] GetNextMessageInner(byte[]? challenge, out bool complete)
		{
			if (_messageObj == null)
			{
				// first message of NTLM authentication - NTLM type 1 message.
				_messageObj = CreateInstance(Type1MessageType);
				SetMessageProperty(_messageObj, "Domain", this.UserDomain);

				// request NTLM2 session security
				int flags = (int)GetMessagePropertyValue(_messageObj, "Flags")!;
				// NegotiateNtlm2Key is read by name from the flags enum and ORed into the default
				// flags of the new type 1 message.
				FieldInfo fi = FlagsType.GetField("NegotiateNtlm2Key")!;
				flags = (flags | (int)fi.GetValue(FlagsType)!);
				object typedFlags = Enum.ToObject(FlagsType, flags);
				SetMessageProperty(_messageObj, "Flags", typedFlags);

				// type 2 to follow
				complete = false;
			}
			else
			{
				int type = (int)GetMessagePropertyValue(_messageObj, "Type")!;
				if (type == 1)
				{
					// next message is expected to be in NTLM type 2 format.
					if (challenge == null)
						throw new InvalidOperationException("Missing challenge.");

					// The parsed challenge is passed to the type 3 constructor, which takes its
					// values from it instead of copying them here.
					_messageObj = CreateInstance(Type2MessageType, challenge);

					// create reply - we'll send NTLM type 3, of course...
					_messageObj = CreateInstance(Type3MessageType, _messageObj);
					SetMessageProperty(_messageObj, "Username", this.UserName);
					SetMessageProperty(_messageObj, "Password", this.Password);
					SetMessageProperty(_messageObj, "Domain", this.UserDomain);

					complete = true;
				}
				else if (challenge == null || challenge.Length == 0)
				{
					// Restart without the NegotiateNtlm2Key flag that the first type 1 message
					// requests.
					_messageObj = CreateInstance(Type1MessageType);
					SetMessageProperty(_messageObj, "Domain", this.UserDomain);

					complete = false;
				}
				else
				{
					// A challenge arriving after type 3 ends the exchange; the last message is
					// returned again.
					complete = true;
				}
			}

			object message = _messageObj;
			MethodInfo getBytes = message.GetType().GetMethod("GetBytes")!;
			return (byte[])getBytes.Invoke(message, null)!;
		}
	}
}
