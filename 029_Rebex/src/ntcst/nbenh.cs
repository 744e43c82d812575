using System;
#nullable enable

namespace ntcst {
/// <summary>
/// Keep spelling and case exact, since string equality in .NET is ordinal and case-sensitive by
/// default; h2 and h2c differ only by the trailing c.
/// </summary>
internal static class nbenh 
{
public const System.String cfomn = "http/0.9";
public const System.String pxrfj = "http/1.0";
public const System.String zylrr = "http/1.1";
public const System.String wkric = "spdy/1";
public const System.String vcbgr = "spdy/2";
public const System.String rmayp = "spdy/3";
public const System.String ordxo = "stun.turn";
public const System.String dhltb = "stun.nat-discovery";
public const System.String srrrn = "h2";
public const System.String sprku = "h2c";
public const System.String fszix = "webrtc";
public const System.String drntj = "c-webrtc";
public const System.String zwwkr = "ftp";
public const System.String jtswt = "imap";
public const System.String uhdon = "pop3";
public const System.String kdtls = "managesieve";
public const System.String ccyrl = "coap";
public const System.String rmaxl = "xmpp-client";
public const System.String bnkgp = "xmpp-server";
}

}
