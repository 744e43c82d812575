/*
 * Gathers fixed values used by the TLS 1.3 code: error message texts, HKDF label strings, two
 * eight-byte markers, a SHA-256 digest and a set of xlfyb instances. Everything not const is built
 * once in the static constructor and is read-only afterwards.
 */
using Rebex;
using Rebex.Security.Cryptography;
using System.Text;
using static gp;

namespace przdo;

/// <summary>
/// Tls1.3 specific extension constants.
/// </summary>
internal static class wahtm
{
	public const string qkwtm = "Invalid (uninitialized) extension.";

	public const string brsan = "Handshake messages MUST NOT span key changes.";

	/// <summary>
	/// The two markers are identical except for their last byte, 1 in hbjpu and 0 in wjgwi.
	/// </summary>
	public static readonly byte[] hbjpu;

	public static readonly byte[] wjgwi;

	public const int akkun = 32;

	public const int yktjr = 32;

	public const byte qselu = 0;

	public const byte vfxzf = 0;

	public const byte ytqqu = 1;

	/// <summary>
	///  Indicates the Hello retry request.
	/// </summary>
	public const string hkgqs = "HelloRetryRequest";

	public static readonly byte[] ykwoj;

	/// <summary>
	/// In the TLS 1.3 key schedule this prefix goes in front of each label below, such as "derived"
	/// or "c hs traffic", when secrets are expanded.
	/// </summary>
	public const string bnwhg = "tls13 ";

	public const string yakos = "c e traffic";

	public const string tgtsg = "c hs traffic";

	public const string ynnjm = "s hs traffic";

	public const string yufru = "c ap traffic";

	public const string tuuza = "s ap traffic";

	public const string ienfx = "traffic upd";

	public const string zzagc = "derived";

	public const string qjaro = "key";

	public const string ykkvx = "iv";

	public const string altit = "finished";

	public const string fnmea = "res binder";

	public const string ykeyd = "res master";

	public const string vmlnf = "resumption";

	static wahtm()
	{
		hbjpu = new byte[8] { 68, 79, 87, 78, 71, 82, 68, 1 };
		wjgwi = new byte[8] { 68, 79, 87, 78, 71, 82, 68, 0 };
		// Hashed once at type initialization: the ASCII bytes of the he(58724) string go through
		// SHA-256 via kudfu.avtsp.
		ykwoj = kudfu.avtsp(HashingAlgorithmId.SHA256, new ASCIIEncoding().GetBytes(he(58724)));
		// Each xlfyb is created once here and exposed through a get-only property, so every user
		// shares the same instance.
		roshh = new xlfyb(he(58742));
		ssaam = new xlfyb(he(58688));
		fswxh = new xlfyb(he(58707));
		knqgv = new xlfyb(he(39614));
		etxby = new xlfyb(he(39561));
		bwqcf = new xlfyb(he(39572));
		ycaaz = new xlfyb(he(39654));
		giokg = new xlfyb(he(39668));
		hqifv = new xlfyb(he(39630));
		zgpzi = new xlfyb(he(39623));
		drtmz = new xlfyb(he(39638));
		jnqdx = new xlfyb(he(39463));
		yrnpf = new xlfyb(he(39472));
	}

	public static xlfyb roshh { get; }

	public static xlfyb ssaam { get; }

	public static xlfyb fswxh { get; }

	public static xlfyb knqgv { get; }

	public static xlfyb etxby { get; }

	public static xlfyb bwqcf { get; }

	public static xlfyb ycaaz { get; }

	public static xlfyb giokg { get; }

	public static xlfyb hqifv { get; }

	public static xlfyb zgpzi { get; }

	public static xlfyb drtmz { get; }

	public static xlfyb jnqdx { get; }

	public static xlfyb yrnpf { get; }
}
