namespace sjqkt;

internal static class ijzfz
{
	/// <summary>
	/// These strings are protocol names sent as written. Case and spelling must stay exact.
	/// </summary>
	public const string lxndp = "http/0.9";

	public const string reoja = "http/1.0";

	public const string kscjl = "http/1.1";

	public const string zptar = "spdy/1";

	public const string teubr = "spdy/2";

	public const string urdsm = "spdy/3";

	public const string xdhwi = "stun.turn";

	public const string wkodj = "stun.nat-discovery";

	/// <summary>
	/// "h2" and "h2c" are distinct names and must not be merged.
	/// </summary>
	public const string kmvda = "h2";

	public const string ewfdj = "h2c";

	public const string kegbr = "webrtc";

	public const string snxyn = "c-webrtc";

	public const string dogdh = "ftp";

	public const string eyusp = "imap";

	public const string xpjsl = "pop3";

	public const string ahhhg = "managesieve";

	public const string slqfo = "coap";

	public const string zrtyw = "xmpp-client";

	public const string nwoeu = "xmpp-server";
}
