/*
 * Models SSH connection-layer messages for global requests, channel opening, channel requests,
 * window adjustment and channel data, plus access to authentication agents. Each message class
 * derives from ulfdm. For outgoing use it gets its fields from a constructor; for incoming use it
 * parses them from a byte range through a jbgyg reader, which first checks the leading type byte
 * and throws ncunt on a mismatch. The qdusp override writes the same type byte and then the fields
 * to an evmjo, in the order the parsing constructor reads them, so the two must change together.
 * The isovt class at the end hands out one lazily created agent per kind, each wrapping an ljvwm
 * client that GetIdentities queries.
 */
#nullable enable

using System;
using System.ComponentModel;
using System.Text;

namespace rcykc
{
    /// <summary>
    /// Global request made of a name, a want-reply flag and request data. A parsed instance reads
    /// only the name and flag, so its RequestData stays null.
    /// </summary>
    internal class GlobalRequestMessage : ulfdm
    {
        public const string TcpipForward = "tcpip-forward";

        public const string CancelTcpipForward = "cancel-tcpip-forward";

        /// <summary>
        /// Writes type byte 80, then the name, the reply flag and the request data array, which
        /// holds a string and a uint for both supported names.
        /// </summary>
        public override void qdusp(evmjo p0)
        {
            ulfdm.sbwpu(p0, 80);
            ulfdm.kjvja(p0, requestName);
            ulfdm.haxfi(p0, wantReply);
            ulfdm.lrbgl(p0, requestData);
        }

        private string requestName;

        private bool wantReply;

        private object[] requestData;

        public bool WantReply
        {
            get
            {
                return wantReply;
            }
        }

        public object[] RequestData
        {
            get
            {
                return requestData;
            }
        }

        public GlobalRequestMessage(byte[] p0, int p1, int p2, System.Text.Encoding p3)
        {
            jbgyg reader = new jbgyg(p0, p1, p2, p3);
            byte messageType = reader.bwnas();
            // The first byte must be 80; any other value aborts parsing with ncunt carrying the
            // value found.
            if (messageType != 80)
            {
                throw new ncunt(wpcfd.sdmxj, plitc.weuee("Invalid " + "GlobalRequestMessage{{RequestFailure}}" + " message identifier.", messageType));
            }

            requestName = reader.yuqje();
            wantReply = reader.geaiu();
        }

        /// <summary>
        /// Builds an outgoing request. Only the two forwarding names are accepted, and any other
        /// name throws NotSupportedException. p2 must hold a string and then a boxed int, which is
        /// re-cast to uint, so 8080 becomes 8080u. A boxed uint in p2[1] fails the unboxing to int
        /// with InvalidCastException, and fewer than two elements throws IndexOutOfRangeException.
        /// </summary>
        public GlobalRequestMessage(string p0, bool p1, params object[] p2)
        {
            requestName = p0;
            wantReply = p1;
            switch (p0)
            {
                case "tcpip-forward":
                case "cancel-tcpip-forward":
                    requestData = new object[2];
                    requestData[0] = (string)p2[0];
                    requestData[1] = (uint)(int)p2[1];
                    return;
                default:
                    throw new System.NotSupportedException();
            }
        }
    }

    /// <summary>
    /// Success reply written as type 81 followed by ResponseData; the only constructor leaves that
    /// array unset.
    /// </summary>
    internal class GlobalRequestSuccessMessage : ulfdm
    {
        public override void qdusp(evmjo p0)
        {
            ulfdm.sbwpu(p0, 81);
            ulfdm.lrbgl(p0, responseData);
        }

        private object[] responseData;

        public object[] ResponseData
        {
            get
            {
                return responseData;
            }
        }

        public GlobalRequestSuccessMessage()
        {
        }
    }

    /// <summary>
    /// Failure reply carrying nothing beyond its type byte 82; the parsing constructor only
    /// validates that byte.
    /// </summary>
    internal class GlobalRequestFailureMessage : ulfdm
    {
        public override void qdusp(evmjo p0)
        {
            ulfdm.sbwpu(p0, 82);
        }

        public GlobalRequestFailureMessage(byte[] p0, int p1, int p2, System.Text.Encoding p3)
        {
            jbgyg reader = new jbgyg(p0, p1, p2, p3);
            byte messageType = reader.bwnas();
            if (messageType != 82)
            {
                throw new ncunt(wpcfd.sdmxj, plitc.weuee("Invalid " + "GlobalRequestMessage{{RequestSuccess}}" + " message identifier.", messageType));
            }
        }

        public GlobalRequestFailureMessage()
        {
        }
    }

    /// <summary>
    /// Request to open a channel: a type name, the sender's channel number, window and packet
    /// limits, and a type-specific tail in channelData.
    /// </summary>
    internal class ChannelOpenMessage : ulfdm
    {
        public const string SessionChannel = "session";

        public const string DirectTcpipChannel = "direct-tcpip";

        public const string ForwardedTcpipChannel = "forwarded-tcpip";

        /// <summary>
        /// Writes type 90, the channel type, the three uint fields and then channelData, matching
        /// the read order of the parsing constructor.
        /// </summary>
        public override void qdusp(evmjo p0)
        {
            ulfdm.sbwpu(p0, 90);
            ulfdm.kjvja(p0, channelType);
            ulfdm.mielo(p0, senderChannel);
            ulfdm.mielo(p0, initialWindowSize);
            ulfdm.mielo(p0, maximumPacketSize);
            ulfdm.lrbgl(p0, channelData);
        }

        private string channelType;

        private uint senderChannel;

        private uint initialWindowSize;

        private uint maximumPacketSize;

        private object[] channelData;

        public string ChannelType
        {
            get
            {
                return channelType;
            }
        }

        public uint SenderChannel
        {
            get
            {
                return senderChannel;
            }
        }

        public uint InitialWindowSize
        {
            get
            {
                return initialWindowSize;
            }
        }

        public uint MaximumPacketSize
        {
            get
            {
                return maximumPacketSize;
            }
        }

        public object[] ChannelData
        {
            get
            {
                return channelData;
            }
        }

        public ChannelOpenMessage(byte[] p0, int p1, int p2, System.Text.Encoding p3)
        {
            jbgyg reader = new jbgyg(p0, p1, p2, p3);
            byte messageType = reader.bwnas();
            if (messageType != 90)
            {
                throw new ncunt(wpcfd.sdmxj, plitc.weuee("Invalid " + "ChannelOpenMessage" + " message identifier.", messageType));
            }

            // The fixed header fields come first; the shape of the tail depends on channelType.
            channelType = reader.yuqje();
            senderChannel = reader.cfygq();
            initialWindowSize = reader.cfygq();
            maximumPacketSize = reader.cfygq();
            string type = channelType;
            switch (type)
            {
                // A session open carries no extra fields, so channelData stays null.
                case "session":
                {
                    break;
                }

                // Both TCP/IP types carry four values in order (string, uint, string, uint),
                // stored boxed in channelData. Any other channel type reaches the default branch
                // and throws NotSupportedException, so an unrecognised open cannot be parsed here.
                case "direct-tcpip":
                case "forwarded-tcpip":
                {
                    channelData = new object[4];
                    channelData[0] = reader.yuqje();
                    channelData[1] = reader.cfygq();
                    channelData[2] = reader.yuqje();
                    channelData[3] = reader.cfygq();
                    break;
                }

                default:
                {
                    throw new System.NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Builds an outgoing open from the channel object p0, a requested packet size p1 and extra
        /// values p2. How p2 is used depends on p0.fovqn.
        /// </summary>
        public ChannelOpenMessage(ydkiw p0, int p1, object[] p2)
        {
            // Caps the requested packet size at p0.updvj before the final limit is computed below.
            p1 = System.Math.Min(p0.updvj, p1);
            aijde channelKind = p0.fovqn;
            switch (channelKind)
            {
                case aijde.viikj:
                {
                    channelType = "session";
                    // A session takes no extra values; a non-empty p2 throws
                    // NotSupportedException.
                    if (p2.Length != 0)
                    {
                        throw new System.NotSupportedException();
                    }

                    break;
                }

                case aijde.fdtnv:
                {
                    channelType = "direct-tcpip";
                    // p2 supplies a target string and a boxed int port, recast to uint. The second
                    // pair is fixed to an empty string and 0.
                    channelData = new object[4];
                    channelData[0] = (string)p2[0];
                    channelData[1] = (uint)(int)p2[1];
                    channelData[2] = "";
                    channelData[3] = 0u;
                    break;
                }

                case aijde.jddrf:
                {
                    channelType = "forwarded-tcpip";
                    channelData = new object[4];
                    channelData[0] = (string)p2[0];
                    channelData[1] = (uint)(int)p2[1];
                    channelData[2] = "";
                    channelData[3] = 0u;
                    break;
                }

                default:
                {
                    throw new System.NotSupportedException();
                }
            }

            senderChannel = (uint)p0.adrgx;
            initialWindowSize = (uint)p0.lyrpy;
            // The packet size is the smaller of the window and the capped p1, compared as long so
            // the uint window cannot wrap. Example: with updvj 32768, p1 65536 and lyrpy 2097152,
            // p1 becomes 32768 and the maximum is 32768; with lyrpy 16384 the maximum becomes
            // 16384.
            maximumPacketSize = (uint)System.Math.Min((long)initialWindowSize, (long)p1);
        }
    }

    /// <summary>
    /// Refusal of a channel open, carrying the recipient channel, a reason code, a description and
    /// a language tag.
    /// </summary>
    internal class ChannelOpenFailureMessage : ulfdm
    {
        public override void qdusp(evmjo p0)
        {
            ulfdm.sbwpu(p0, 92);
            ulfdm.mielo(p0, recipientChannel);
            ulfdm.mielo(p0, reasonCode);
            ulfdm.kjvja(p0, description);
            ulfdm.kjvja(p0, languageTag);
        }

        private uint recipientChannel;

        private uint reasonCode;

        private string description;

        private string languageTag;

        public uint RecipientChannel
        {
            get
            {
                return recipientChannel;
            }
        }

        public uint ReasonCode
        {
            get
            {
                return reasonCode;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
        }

        public ChannelOpenFailureMessage(uint p0, uint p1, string p2)
        {
            recipientChannel = p0;
            reasonCode = p1;
            description = p2;
            // Outgoing refusals built here always send an empty language tag.
            languageTag = "";
        }

        public ChannelOpenFailureMessage(byte[] p0, int p1, int p2, System.Text.Encoding p3)
        {
            jbgyg reader = new jbgyg(p0, p1, p2, p3);
            byte messageType = reader.bwnas();
            if (messageType != 92)
            {
                throw new ncunt(wpcfd.sdmxj, plitc.weuee("Invalid " + "ChannelOpenFailureMessage" + " message identifier.", messageType));
            }

            recipientChannel = reader.cfygq();
            reasonCode = reader.cfygq();
            description = reader.yuqje();
            languageTag = reader.yuqje();
        }
    }

    /// <summary>
    /// Acceptance of a channel open, pairing the recipient's channel number with the sender's own,
    /// plus window and packet limits.
    /// </summary>
    internal class ChannelOpenConfirmationMessage : ulfdm
    {
        public override void qdusp(evmjo p0)
        {
            ulfdm.sbwpu(p0, 91);
            ulfdm.mielo(p0, recipientChannel);
            ulfdm.mielo(p0, senderChannel);
            ulfdm.mielo(p0, initialWindowSize);
            ulfdm.mielo(p0, maximumPacketSize);
        }

        private uint recipientChannel;

        private uint senderChannel;

        private uint initialWindowSize;

        private uint maximumPacketSize;

        public uint RecipientChannel
        {
            get
            {
                return recipientChannel;
            }
        }

        public uint SenderChannel
        {
            get
            {
                return senderChannel;
            }
        }

        public uint InitialWindowSize
        {
            get
            {
                return initialWindowSize;
            }
        }

        public int MaximumPacketSize
        {
            get
            {
                // The wire value is a uint, so values above int.MaxValue are clamped. For example,
                // 4294967295 returns 2147483647, while 32768 passes through unchanged.
                if (maximumPacketSize > 2147483647u)
                {
                    return int.MaxValue;
                }

                return (int)maximumPacketSize;
            }
        }

        public ChannelOpenConfirmationMessage(byte[] p0, int p1, int p2, System.Text.Encoding p3)
        {
            jbgyg reader = new jbgyg(p0, p1, p2, p3);
            byte messageType = reader.bwnas();
            if (messageType != 91)
            {
                throw new ncunt(wpcfd.sdmxj, plitc.weuee("Invalid " + "ChannelOpenConfirmationMessage" + " message identifier.", messageType));
            }

            // Fields are read in the same order qdusp writes them.
            recipientChannel = reader.cfygq();
            senderChannel = reader.cfygq();
            initialWindowSize = reader.cfygq();
            maximumPacketSize = reader.cfygq();
        }

        /// <summary>
        /// Values are stored as given; the MaximumPacketSize getter applies the int clamp only on
        /// read.
        /// </summary>
        public ChannelOpenConfirmationMessage(uint p0, uint p1, uint p2, uint p3)
        {
            recipientChannel = p0;
            senderChannel = p1;
            initialWindowSize = p2;
            maximumPacketSize = p3;
        }
    }

    /// <summary>
    /// Per-channel request such as exit reporting, with its type-specific payload kept as raw bytes
    /// in requestData.
    /// </summary>
    internal class ChannelRequestMessage : ulfdm
    {
        private uint recipientChannel;

        private string requestType;

        private byte[] requestData;

        private bool wantReply;

        public string RequestType
        {
            get
            {
                return requestType;
            }
        }

        public bool WantReply
        {
            get
            {
                return wantReply;
            }
        }

        /// <summary>
        /// Decodes requestData according to requestType and hands the values to p0, always using
        /// the lfwkm.fsxnl encoding. requestData must be non-null, which a message built without
        /// values does not satisfy.
        /// </summary>
        public void HandleExitRequest(enfxs p0)
        {
            jbgyg reader = new jbgyg(requestData, 0, requestData.Length, lfwkm.fsxnl);
            string text = requestType;
            if (text == "exit-status")
            {
                // exit-status carries a single uint, passed on to p0.fkulz.
                uint num = reader.cfygq();
                p0.fkulz(num);
                return;
            }

            // Any type other than the two exit kinds returns without reading the payload.
            if (text != "exit-signal")
            {
                return;
            }

            // exit-signal fields are read in wire order (signal name, core-dump flag, error
            // message), and p0.bafze receives all three.
            string signalName = reader.yuqje();
            bool coreDumped = reader.geaiu();
            string errorMessage = reader.yuqje();
            p0.bafze(signalName, coreDumped, errorMessage);
        }

        public override void qdusp(evmjo p0)
        {
            ulfdm.sbwpu(p0, 98);
            ulfdm.mielo(p0, recipientChannel);
            ulfdm.kjvja(p0, requestType);
            ulfdm.haxfi(p0, wantReply);
            // The payload is written only when present, so a request built with no values ends
            // right after the reply flag.
            if (requestData != null)
            {
                ulfdm.kmjmm(p0, requestData, true);
            }
        }

        /// <summary>
        /// Encodes the params values into requestData, in order, using encoding p3. A null or empty
        /// p4 leaves requestData null.
        /// </summary>
        public ChannelRequestMessage(uint p0, string p1, bool p2, System.Text.Encoding p3, params object[] p4)
        {
            recipientChannel = p0;
            requestType = p1;
            wantReply = p2;
            if (p4 == null || p4.Length == 0)
            {
                return;
            }

            evmjo ssh2_flex_windows = new evmjo(p3);
            for (int i = 0; i < p4.Length; i++)
            {
                object obj = p4[i];
                if (obj is string)
                {
                    ulfdm.kjvja(ssh2_flex_windows, (string)obj);
                    continue;
                }

                // Only string and uint are accepted. A boxed int, for example, throws
                // NotSupportedException because it is not a uint.
                if (!(obj is uint))
                {
                    throw new System.NotSupportedException();
                }

                ulfdm.mielo(ssh2_flex_windows, (uint)obj);
            }

            // evmjo is cast to MemoryStream here, and ToArray takes everything written so far as
            // the payload.
            requestData = ((System.IO.MemoryStream)ssh2_flex_windows).ToArray();
        }

        public ChannelRequestMessage(byte[] p0, int p1, int p2, System.Text.Encoding p3)
        {
            jbgyg reader = new jbgyg(p0, p1, p2, p3);
            byte messageType = reader.bwnas();
            if (messageType != 98)
            {
                throw new ncunt(wpcfd.sdmxj, plitc.weuee("Invalid " + "ChannelRequestMessage" + " message identifier.", messageType));
            }

            recipientChannel = reader.cfygq();
            requestType = reader.yuqje();
            wantReply = reader.geaiu();
            // Everything after the reply flag is kept as the raw payload, for HandleExitRequest to
            // decode later.
            requestData = reader.dkygi();
        }
    }

    /// <summary>
    /// Window adjustment for one channel, carrying the recipient channel and the count of bytes to
    /// add.
    /// </summary>
    internal class ChannelWindowAdjustMessage : ulfdm
    {
        public override void qdusp(evmjo p0)
        {
            ulfdm.sbwpu(p0, 93);
            ulfdm.mielo(p0, recipientChannel);
            ulfdm.mielo(p0, bytesToAdd);
        }

        private uint recipientChannel;

        private uint bytesToAdd;

        public uint RecipientChannel
        {
            get
            {
                return recipientChannel;
            }
        }

        public uint BytesToAdd
        {
            get
            {
                return bytesToAdd;
            }
        }

        public ChannelWindowAdjustMessage(uint p0, uint p1)
        {
            recipientChannel = p0;
            bytesToAdd = p1;
        }

        public ChannelWindowAdjustMessage(byte[] p0, int p1, int p2, System.Text.Encoding p3)
        {
            jbgyg reader = new jbgyg(p0, p1, p2, p3);
            byte messageType = reader.bwnas();
            // The type byte must be 93; anything else throws ncunt.
            if (messageType != 93)
            {
                throw new ncunt(wpcfd.sdmxj, plitc.weuee("Invalid " + "ChannelEofMessage" + " message identifier.", messageType));
            }

            recipientChannel = reader.cfygq();
            bytesToAdd = reader.cfygq();
        }
    }

    /// <summary>
    /// Outgoing-only message whose body is just a recipient channel, with its type byte taken from
    /// the ryzui value itself.
    /// </summary>
    internal class ChannelSimpleMessage : ulfdm
    {
        public override void qdusp(evmjo p0)
        {
            // The enum value is written directly as the type byte, so each accepted ryzui member's
            // numeric value must equal its wire message number.
            ulfdm.sbwpu(p0, (byte)messageType);
            ulfdm.mielo(p0, recipientChannel);
        }

        private ryzui messageType;

        private uint recipientChannel;

        public ChannelSimpleMessage(ryzui p0, uint p1)
        {
            // Only five ryzui values pass; any other throws NotSupportedException before any field
            // is set.
            switch (p0)
            {
                case ryzui.hardi:
                case ryzui.zwfep:
                case ryzui.ezfzi:
                case ryzui.rigpf:
                case ryzui.yrhxn:
                {
                    messageType = p0;
                    recipientChannel = p1;
                    return;
                }
            }

            throw new System.NotSupportedException();
        }
    }

    /// <summary>
    /// Outgoing channel data. The constructor stores the caller's array by reference, so the bytes
    /// from offset through offset plus count minus one must stay unchanged until qdusp writes them.
    /// </summary>
    internal class ChannelDataMessage : ulfdm
    {
        public override void qdusp(evmjo p0)
        {
            ulfdm.sbwpu(p0, 94);
            ulfdm.mielo(p0, recipientChannel);
            // After the recipient channel, writes count bytes of buffer starting at offset.
            ulfdm.zxeyv(p0, buffer, offset, count, false);
        }

        private uint recipientChannel;

        private byte[] buffer;

        private int offset;

        private int count;

        public ChannelDataMessage(uint p0, byte[] p1, int p2, int p3)
        {
            recipientChannel = p0;
            buffer = p1;
            offset = p2;
            count = p3;
        }
    }

    /// <summary>
    /// Entry point for authentication agents. Three static properties each check platform support
    /// and then return a single shared instance of their agent kind.
    /// </summary>
    public abstract class isovt
    {
        private const string OpenSshNotSupported = "OpenSSH authentication agent is not supported on this platform.";

        private const string PageantNotSupported = "Pageant authentication agent is not supported on this platform.";

        private const string LegacyPageantNotSupported = "Legacy Pageant authentication agent is not supported on this platform.";

        /// <summary>
        /// Lazy defers creating each agent until its property is first read and by default lets
        /// only one thread run the constructor, so all callers share one client.
        /// </summary>
        private static readonly System.Lazy<isovt.OpenSshAgent> openSshAgent = new System.Lazy<isovt.OpenSshAgent>();

        private static readonly System.Lazy<isovt.PageantAgent> pageantAgent = new System.Lazy<isovt.PageantAgent>();

        private static readonly System.Lazy<isovt.LegacyPageantAgent> legacyPageantAgent = new System.Lazy<isovt.LegacyPageantAgent>();

        public abstract bxzue rdhkx
        {
            get;
        }

        internal abstract ljvwm Client
        {
            get;
        }

        /// <summary>
        /// Identities come straight from the concrete agent's client through npgch; nothing is
        /// cached at this level.
        /// </summary>
        internal lopal<uppdm> GetIdentities()
        {
            return Client.npgch();
        }

        public static isovt qlkxr
        {
            get
            {
                // The support check runs on every access, before the Lazy value is touched, so on
                // an unsupported platform the agent is never constructed.
                if (!gxrwx)
                {
                    throw new System.PlatformNotSupportedException("OpenSSH authentication agent is not supported on this platform.");
                }

                return openSshAgent.Value;
            }
        }

        public static isovt sagyi
        {
            get
            {
                if (!sohpa)
                {
                    throw new System.PlatformNotSupportedException("Pageant authentication agent is not supported on this platform.");
                }

                return pageantAgent.Value;
            }
        }

        public static isovt rjmfn
        {
            get
            {
                if (!dvprf)
                {
                    throw new System.PlatformNotSupportedException("Legacy Pageant authentication agent is not supported on this platform.");
                }

                return legacyPageantAgent.Value;
            }
        }

        /// <summary>
        /// OpenSSH support is reported unconditionally, while the two Pageant kinds depend on
        /// xyubv.fqjcu.
        /// </summary>
        public static bool gxrwx
        {
            get
            {
                return true;
            }
        }

        public static bool sohpa
        {
            get
            {
                return xyubv.fqjcu;
            }
        }

        public static bool dvprf
        {
            get
            {
                return xyubv.fqjcu;
            }
        }

        protected isovt()
        {
        }

        /// <summary>
        /// OpenSSH agent whose client type is picked at construction from xyubv.fqjcu: jwuzv when
        /// it is true, rdjcb when it is false.
        /// </summary>
        internal sealed class OpenSshAgent : isovt
        {
            private readonly ljvwm client;

            public override bxzue rdhkx
            {
                get
                {
                    return bxzue.qqtmq;
                }
            }

            internal override ljvwm Client
            {
                get
                {
                    return client;
                }
            }

            public OpenSshAgent()
            {
                if (!xyubv.fqjcu)
                {
                    client = new wfltj<rdjcb>(bxzue.qqtmq, 200);
                }
                else
                {
                    client = new wfltj<jwuzv>(bxzue.qqtmq, 200);
                }
            }
        }

        internal sealed class PageantAgent : isovt
        {
            private readonly ljvwm client;

            public override bxzue rdhkx
            {
                get
                {
                    return bxzue.ylnbt;
                }
            }

            internal override ljvwm Client
            {
                get
                {
                    return client;
                }
            }

            /// <summary>
            /// Pageant always uses the jwuzv client. When reached through sagyi, xyubv.fqjcu has
            /// already been checked to be true.
            /// </summary>
            public PageantAgent()
            {
                client = new wfltj<jwuzv>(bxzue.ylnbt, 200);
            }
        }

        internal sealed class LegacyPageantAgent : isovt
        {
            private readonly ljvwm client;

            public override bxzue rdhkx
            {
                get
                {
                    return bxzue.nidjv;
                }
            }

            internal override ljvwm Client
            {
                get
                {
                    return client;
                }
            }

            /// <summary>
            /// Legacy Pageant uses an mdxfe-based client of kind bxzue.nidjv, created only after
            /// rjmfn has checked xyubv.fqjcu.
            /// </summary>
            public LegacyPageantAgent()
            {
                client = new wfltj<mdxfe>(bxzue.nidjv, 200);
            }
        }
    }
}
