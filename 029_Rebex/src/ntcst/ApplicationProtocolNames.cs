using System;
#nullable enable

namespace ntcst {
/// <summary>
/// Keep spelling and case exact, since string equality in .NET is ordinal and case-sensitive by
/// default; h2 and h2c differ only by the trailing c.
/// </summary>
internal static class ApplicationProtocolNames 
{
public const System.String Http09 = "http/0.9";
public const System.String Http10 = "http/1.0";
public const System.String Http11 = "http/1.1";
public const System.String Spdy1 = "spdy/1";
public const System.String Spdy2 = "spdy/2";
public const System.String Spdy3 = "spdy/3";
public const System.String StunTurn = "stun.turn";
public const System.String StunNatDiscovery = "stun.nat-discovery";
public const System.String Http2 = "h2";
public const System.String Http2Cleartext = "h2c";
public const System.String WebRtc = "webrtc";
public const System.String ConfidentialWebRtc = "c-webrtc";
public const System.String Ftp = "ftp";
public const System.String Imap = "imap";
public const System.String Pop3 = "pop3";
public const System.String ManageSieve = "managesieve";
public const System.String Coap = "coap";
public const System.String XmppClient = "xmpp-client";
public const System.String XmppServer = "xmpp-server";
}

}
