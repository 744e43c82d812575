/*
 * SSH message numbers as bytes, matching the single message-number byte at the start of a packet
 * payload.
 */
using xaaom;

namespace xaaom
{
    internal enum SshMessageCode : byte
    {
        Disconnect = 1,
        Ignore = 2,
        Unimplemented = 3,
        Debug = 4,
        ServiceRequest = 5,
        ServiceAccept = 6,
        ExtInfo = 7,
        KexInit = 20,
        NewKeys = 21,
        /// <summary>
        /// Because values repeat, Enum.ToString on such a value may return any of the names that
        /// share it, so it cannot identify the message.
        /// </summary>
        KexDhInit = 30,
        KexDhReply = 31,
        /// <summary>
        /// Several names share a value because numbers 30 to 49 are reused by each key exchange
        /// method; which meaning applies depends on the negotiated method.
        /// </summary>
        KexDhGexRequestOld = 30,
        KexDhGexGroup = 31,
        KexDhGexInit = 32,
        KexDhGexReply = 33,
        KexDhGexRequest = 34,
        KexEcdhInit = 30,
        KexEcdhReply = 31,
        KexRsaPubKey = 30,
        KexRsaSecret = 31,
        UserAuthRequest = 50,
        UserAuthFailure = 51,
        UserAuthSuccess = 52,
        UserAuthBanner = 53,
        /// <summary>
        /// Likewise, 60 to 79 are reused per authentication method, so UserAuthPkOk,
        /// UserAuthInfoRequest and UserAuthGssapiResponse are all 60.
        /// </summary>
        UserAuthPkOk = 60,
        UserAuthPasswordChangeRequest = 60,
        UserAuthInfoRequest = 60,
        UserAuthInfoResponse = 61,
        UserAuthGssapiResponse = 60,
        UserAuthGssapiToken = 61,
        UserAuthGssapiExchangeComplete = 63,
        UserAuthGssapiError = 64,
        UserAuthGssapiErrorToken = 65,
        UserAuthGssapiMic = 66,
        GlobalRequest = 80,
        RequestSuccess = 81,
        RequestFailure = 82,
        ChannelOpen = 90,
        ChannelOpenConfirmation = 91,
        ChannelOpenFailure = 92,
        ChannelWindowAdjust = 93,
        ChannelData = 94,
        ChannelExtendedData = 95,
        ChannelEof = 96,
        ChannelClose = 97,
        ChannelRequest = 98,
        ChannelSuccess = 99,
        ChannelFailure = 100,
    }
}
