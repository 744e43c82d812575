/*
 * Drives a three-message handshake through message types loaded by reflection, keeping the current
 * message object in m_nego between calls to CalculateResponse. The first call builds a type 1
 * message. Once that object's State property reads 1, the next call parses the server's reply as a
 * type 2 message and builds a type 3 message from it. Every call returns the bytes from the
 * current message's GetBytes method. The two classes differ in how they build messages:
 * RebexClientSessionAuthenticator passes the type 2 message to the type 3 constructor, while
 * RebexClientSessionAuthenticatorV3 sets flags and challenge itself; ClientSessionAuthenticator
 * picks between them by whether that constructor exists.
 */
using System;
using System.Reflection;

namespace mqnbr
{
    internal class RebexClientSessionAuthenticatorV3 : ClientSessionAuthenticator
    {
        public RebexClientSessionAuthenticatorV3(string userName, string password, string userDomain, Type flagsType, Type type1MessageType, Type type2MessageType, Type type3MessageType)
            : base(userName, password, userDomain, flagsType, type1MessageType, type2MessageType, type3MessageType)
        {
        }

        /// <summary>
        /// Null until the first call. Afterwards it holds whichever message object the last call
        /// built, and that object decides which branch the next call takes.
        /// </summary>
        private object? m_nego;

        protected override byte[] CalculateResponse(byte[] serverResponse, out bool continueNegotiating)
        {
            if (m_nego == null)
            {
                // 1. first
                m_nego = CreateInstance(MessageType1Type);
                SetInstanceProperty(m_nego, "Domain", UserDomain);
                SetInstanceProperty(m_nego, "WorkstationName", Environment.MachineName);
                // Starts from 0xB203 and clears 0x2000, giving 0x9203. With a non-empty domain,
                // bit 0x1000 stays set (0x9203); without one it is cleared, giving 0x8203. The
                // workstation name comes from the local machine name.
                int flags = 0xB203;
                flags &= ~0x2000;
                if (UserDomain == null || UserDomain == "")
                    flags &= ~0x1000;
                else
                    flags |= 0x1000;
                // Enum.ToObject turns the integer into a value of the loaded flags type before it
                // is assigned to the Flags property.
                object enumflags = Enum.ToObject(NegotiateFlagsType, flags);
                SetInstanceProperty(m_nego, "Flags", enumflags);
                continueNegotiating = false;
            }
            else if ((int)GetInstanceProperty(m_nego, "State") == 1)
            {
                // create message type 3
                if (serverResponse == null)
                    throw new InvalidOperationException("serverResponse is null");
                // The raw reply bytes are passed to the type 2 constructor. An exception thrown
                // inside it arrives wrapped in TargetInvocationException, which ComputeNextMessage
                // turns into NotSupportedException.
                object type2Message = CreateInstance(MessageType2Type, serverResponse)!;
                byte[] challenge = (byte[])GetInstanceProperty(type2Message, "Challenge");

                m_nego = CreateInstance(MessageType3Type);

                // Starts from 0x8200, adds 1 if the server's flags have bit 1 and adds 2
                // otherwise, and copies bit 0x00080000 when the server set it. Server flags
                // 0x00080001 give 0x00088201; server flags 0 give 0x8202.
                int flags = 0x8200;
                int flags2 = (int)GetInstanceProperty(type2Message, "Flags");
                if ((flags2 & 1) != 0)
                    flags |= 1;
                else
                    flags |= 2;
                if ((flags2 & 0x00080000) != 0)
                    flags |= 0x00080000;
                object enumflags = Enum.ToObject(NegotiateFlagsType, flags);
                SetInstanceProperty(m_nego, "Flags", enumflags);

                SetInstanceProperty(m_nego, "Challenge", challenge);
                SetInstanceProperty(m_nego, "UserName", UserName);
                SetInstanceProperty(m_nego, "Password", Password);
                SetInstanceProperty(m_nego, "Domain", UserDomain);

                continueNegotiating = true;
            }
            else
            {
                // Reached once m_nego is no longer in State 1, for example after a type 3 message
                // was built. A null or empty reply restarts with a fresh type 1 message, this time
                // with an empty workstation name and starting flags 0xB207, which become 0x9207
                // with a domain and 0x8207 without. A non-empty reply leaves m_nego unchanged, so
                // its bytes are returned again.
                if (serverResponse == null || serverResponse.Length == 0)
                {
                    m_nego = CreateInstance(MessageType1Type);
                    SetInstanceProperty(m_nego, "Domain", UserDomain);
                    SetInstanceProperty(m_nego, "WorkstationName", "");
                    int flags = 0xB207;
                    flags &= ~0x2000;
                    if (UserDomain == null || UserDomain == "")
                        flags &= ~0x1000;
                    else
                        flags |= 0x1000;
                    object enumflags = Enum.ToObject(NegotiateFlagsType, flags);
                    SetInstanceProperty(m_nego, "Flags", enumflags);
                    continueNegotiating = false;
                }
                else
                {
                    continueNegotiating = true;
                }
            }

            // Calls GetBytes by name on whichever message m_nego now holds; that method must exist
            // on every message type and return byte[].
            return (byte[])m_nego!.GetType().GetMethod("GetBytes")!.Invoke(m_nego, null)!;
        }
    }

    internal class RebexClientSessionAuthenticator : ClientSessionAuthenticator
    {
        public RebexClientSessionAuthenticator(string userName, string password, string userDomain, Type flagsType, Type type1MessageType, Type type2MessageType, Type type3MessageType)
            : base(userName, password, userDomain, flagsType, type1MessageType, type2MessageType, type3MessageType)
        {
        }

        /// <summary>
        /// Null until the first call; afterwards it holds the message built last, which selects the
        /// branch of the next call.
        /// </summary>
        private object? m_nego;

        protected override byte[] CalculateResponse(byte[] serverResponse, out bool continueNegotiating)
        {
            if (m_nego == null)
            {
                // 1. first
                m_nego = CreateInstance(MessageType1Type)!;
                SetInstanceProperty(m_nego, "Domain", UserDomain);
                // add RequestTarget flag
                FieldInfo flagField = NegotiateFlagsType.GetField("RequestTarget")!;
                int value = (int)flagField.GetValue(NegotiateFlagsType)!;
                int flags = (int)GetInstanceProperty(m_nego, "Flags")!;
                flags |= value;
                object enumflagsA = Enum.ToObject(NegotiateFlagsType, flags);
                SetInstanceProperty(m_nego, "Flags", enumflagsA);
                continueNegotiating = false;
            }
            else if ((int)GetInstanceProperty(m_nego, "State") == 1)
            {
                // create message type 3
                if (serverResponse == null)
                    throw new InvalidOperationException("serverResponse is null");
                object type2Message = CreateInstance(MessageType2Type, serverResponse)!;
                // Here the type 3 message is built from the parsed type 2 message by its
                // constructor, so flags and challenge come from that type rather than being set in
                // this method.
                m_nego = CreateInstance(MessageType3Type, type2Message);
                SetInstanceProperty(m_nego, "UserName", UserName);
                SetInstanceProperty(m_nego, "Password", Password);
                SetInstanceProperty(m_nego, "Domain", UserDomain);
                continueNegotiating = true;
            }
            else
            {
                // Uses the same restart rule as the V3 class, but the new type 1 message only gets
                // a domain: it keeps the type's default flags, without the RequestTarget bit that
                // the first call adds.
                if (serverResponse == null || serverResponse.Length == 0)
                {
                    m_nego = CreateInstance(MessageType1Type);
                    SetInstanceProperty(m_nego, "Domain", UserDomain);
                    continueNegotiating = false;
                }
                else
                {
                    continueNegotiating = true;
                }
            }
            return (byte[])m_nego!.GetType().GetMethod("GetBytes")!.Invoke(m_nego, null)!;
        }
    }
}
