/*
 * SSH message numbers. Several names share a value because the meaning of numbers 30 to 49 depends
 * on the negotiated key exchange method, and the meaning of 60 to 79 depends on the authentication
 * method in progress. The same number therefore decodes differently by context.
 */
namespace Rebex.Net.Protocols.Ssh.Packets
{
    internal enum SshMessageType
    {
        Disconnect = 1,
        Ignore = 2,
        Unimplemented = 3,
        Debug = 4,
        ServiceRequest = 5,
        ServiceAccept = 6,
        KexInit = 20,
        NewKeys = 21,
        KexDhInit = 30,
        KexDhReply = 31,
        /// <summary>
        /// KexDhGexRequestOld reuses 30, the same as KexDhInit; only the active key exchange method
        /// tells them apart.
        /// </summary>
        KexDhGexRequestOld = 30,
        KexDhGexGroup = 31,
        KexDhGexInit = 32,
        KexDhGexReply = 33,
        KexDhGexRequest = 34,
        KexEcdhInit = 30,
        KexEcdhReply = 31,
        KexGssInit = 30,
        KexGssContinue = 31,
        KexGssComplete = 32,
        KexGssHostKey = 33,
        KexGssError = 34,
        KexGssGroupRequest = 40,
        KexGssGroup = 41,
        UserAuthRequest = 50,
        UserAuthFailure = 51,
        UserAuthSuccess = 52,
        UserAuthBanner = 53,
        /// <summary>
        /// Value 60 has three meanings: public key OK, password change request, or
        /// keyboard-interactive info request.
        /// </summary>
        UserAuthPublicKeyOk = 60,
        UserAuthPasswordChangeRequest = 60,
        UserAuthInfoRequest = 60,
        UserAuthInfoResponse = 61,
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
