using System;
using System.Reflection;

namespace Rebex.Security.Authentication
{
	/// <summary>
	/// Implementation of NTLMv2 authentication mechanism.
	/// </summary>
	internal class NtlmAuthenticationV2 : NtlmAuthentication
	{
		/// <summary>
		/// Null until the first call; afterwards holds the last message built, and its Type
		/// property selects the next step.
		/// </summary>
		private object? _messageObj;

		/// <summary>
		/// Initializes a new instance of the <see cref="NtlmAuthenticationV2"/> class with the specified parameters.
		/// </summary>
		/// <param name="userName">The user name.</param>
		/// <param name="password">The password.</param>
		/// <param name="userDomain">The user domain.</param>
		/// <param name="flagsType">The type of NTLM flags used to represent properties of NTLM message.</param>
		/// <param name="type1MessageType">The type of NTLM type 1 message.</param>
		/// <param name="type2MessageType">The type of NTLM type 2 message.</param>
		/// <param name="type3MessageType">The type of NTLM type 3 message.</param>
		public NtlmAuthenticationV2(string userName, string password, string userDomain, Type flagsType,
			Type type1MessageType, Type type2MessageType, Type type3MessageType)

			: base(userName, password, userDomain, flagsType, type1MessageType, type2MessageType , type3MessageType)
		{
		}

		/// <summary>
		/// Each call returns the bytes of one message; complete is true once a type 3 reply has
		/// been produced.
		/// </summary>
		protected override byte[] GetNextMessageInner(byte[]? challenge, out bool complete)
		{
			if (_messageObj == null)
			{
				// first message of NTLM authentication - NTLM v2 type 1 message.

				_messageObj = CreateInstance(this.Type1MessageType);
				SetMessageProperty(_messageObj, "Domain", this.UserDomain);
				SetMessageProperty(_messageObj, "Host", Environment.MachineName);

				// add required flags for message type 1
				int flags = 45571;
				// Bit 0x2000 is always cleared here, then 0x1000 follows the domain: set only when
				// UserDomain is non-empty.
				flags &= ~0x2000;
				if (string.IsNullOrEmpty(this.UserDomain))
					flags &= ~0x1000;
				else
					flags |= 0x1000;

				// Flags are converted to the enum type loaded by reflection because the message
				// property is typed as that enum.
				object typedFlags = Enum.ToObject(FlagsType, flags);
				SetMessageProperty(_messageObj, "Flags", typedFlags);

				// type 2 to follow
				complete = false;
			}
			else
			{
				// Type 1 means our negotiate message was sent and the server challenge is due now.
				int type = (int)GetMessagePropertyValue(_messageObj, "Type")!;
				if (type == 1)
				{
					// next message is expected to be in NTLM type 2 format - NTLM v2.
					if (challenge == null)
						throw new InvalidOperationException("Missing challenge.");

					// The server challenge is parsed only to read its nonce and flags; the reply
					// is built from scratch.
					object type2 = CreateInstance(Type2MessageType, challenge);

					// create reply NTLM type 3 message
					byte[] nonce = (byte[])GetMessagePropertyValue(type2, "Nonce")!;
					_messageObj = CreateInstance(Type3MessageType);

					// add some flags
					int flags = 33280;
					int serverFlags = (int)GetMessagePropertyValue(type2, "Flags")!;
					// Bit 1 of the server flags decides between setting bit 1 or bit 2 in the
					// reply, so exactly one of the two is set.
					if ((serverFlags & 1) != 0)
						flags |= 1;
					else
						flags |= 2;
					// Bit 524288 is echoed only when the server offered it.
					if ((serverFlags & 524288) != 0)
						flags |= 524288;
					object typedFlags = Enum.ToObject(FlagsType, flags);
					SetMessageProperty(_messageObj, "Flags", typedFlags);
					SetMessageProperty(_messageObj, "Challenge", nonce);
					SetMessageProperty(_messageObj, "Username", this.UserName);
					SetMessageProperty(_messageObj, "Password", this.Password);
					SetMessageProperty(_messageObj, "Domain", this.UserDomain);

					// No further message is expected after type 3, so the exchange ends here.
					complete = true;
				}
				else if (challenge == null || challenge.Length == 0)
				{
					// no challenge was supplied and the authentication
					// was not yet started = we'll send message type 1!

					_messageObj = CreateInstance(Type1MessageType);
					SetMessageProperty(_messageObj, "Domain", this.UserDomain);
					// This restart sends an empty host name, unlike the first type 1 message,
					// which sends the machine name.
					SetMessageProperty(_messageObj, "Host", "");

					// add required flags for message type 1
					int flags = 45575;
					flags &= ~0x2000;
					if (string.IsNullOrEmpty(this.UserDomain))
						flags &= ~0x1000;
					else
						flags |= 0x1000;

					object typedFlags = Enum.ToObject(FlagsType, flags);
					SetMessageProperty(_messageObj, "Flags", typedFlags);

					// type 2 to follow
					complete = false;
				}
				else
				{
					// A non-empty challenge after type 3 ends the exchange and resends the type 3
					// bytes unchanged.
					complete = true;
				}
			}

			object message = _messageObj;
			// GetBytes is looked up by name, so each message type must expose a public
			// parameterless GetBytes.
			MethodInfo getBytes = message.GetType().GetMethod("GetBytes")!;
			return (byte[])getBytes.Invoke(message, null)!;
		}
	}
}
