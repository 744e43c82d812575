/*
 * Byte SSH message numbers. Several members share a value because SSH reuses numbers such as 30,
 * 31, 60 and 61 for each key exchange or authentication method, so a number's meaning depends on
 * the method in use.
 */
namespace tomjb;

internal enum SshMessageType : byte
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
    /// Because of these shared values, a switch listing two equal members will not compile, and
    /// ToString or Enum.GetName may return any of the names that share a value.
    /// </summary>
    KexDhInit = 30,
    KexDhReply = 31,
    KexDhGexRequestOld = 30,
    KexDhGexGroup = 31,
    KexDhGexInit = 32,
    KexDhGexReply = 33,
    KexDhGexRequest = 34,
    KexRsaPubKey = 30,
    KexRsaSecret = 31,
    KexEcdhInit = 30,
    KexEcdhReply = 31,
    UserAuthRequest = 50,
    UserAuthFailure = 51,
    UserAuthSuccess = 52,
    UserAuthBanner = 53,
    UserAuthPkOk = 60,
    UserAuthPasswdChangeReq = 60,
    UserAuthInfoRequest = 60,
    UserAuthInfoResponse = 61,
    UserAuthGssapiResponse = 60,
    UserAuthGssapiToken = 61,
    UserAuthGssapiExchangeComplete = 63,
    UserAuthGssapiError = 64,
    UserAuthGssapiErrTok = 65,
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
    ChannelFailure = 100
}
