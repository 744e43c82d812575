/*
 * Extends the handshake base with a raw extension block, nsdbd, and looks up one extension in it
 * by type. jmmxc walks the block as entries of a 2-byte type, a 2-byte length and a body. bkfte
 * uses jmmxc for one extension and checks that extension's own inner length prefix.
 */
using Rebex;
using Rebex.Security.Certificates;

namespace ffvwx;

internal abstract class kkwco : bjupv
{
	protected const long yduhx = 584408090732398591L;

	protected const long ridej = 289079130408878080L;

	protected const long gxwsw = 211106568599552L;

	protected const long hdtyq = 8926398345262397440L;

	protected const long vrupb = 296960497402511360L;

	protected const long iwkof = 8349673709144899584L;

	protected const long darlf = 2073L;

	protected const long uzdsd = 196992L;

	protected const long bttjv = 5764607523035287595L;

	protected byte[] nsdbd;

	public byte[] uxbnr => nsdbd;

	public kkwco(dttas type)
		: base(type)
	{
	}

	/// <summary>
	/// Throws code 50 when the length is odd or when the big-endian first two bytes plus 2 differ
	/// from the total. For example, 8 bytes starting 0x00 0x06 pass. A value with wjqvm set is
	/// returned without these checks.
	/// </summary>
	public ybzwi<byte> bkfte()
	{
		ybzwi<byte> algorithms = jmmxc(mndcr.ilbfo);
		if (algorithms.wjqvm)
		{
			return algorithms;
		}
		if ((algorithms.gscjz & 1) != 0 || (algorithms[0] << 8) + algorithms[1] + 2 != algorithms.gscjz)
		{
			throw new znrhp((myckz)50, et.fi(1767));
		}
		return algorithms;
	}

	/// <summary>
	/// Returns clzer when nsdbd is null or the type is absent. With p1 true, the extension's two
	/// length bytes are prepended to the returned body.
	/// </summary>
	public ybzwi<byte> jmmxc(mndcr p0, bool p1 = false)
	{
		if (nsdbd == null)
		{
			return ybzwi<byte>.clzer;
		}
		ersxa reader = new ersxa(nsdbd);
		int end = reader.vtdmd - 1;
		while (reader.bapza < end)
		{
			ushort extensionType = reader.mdnpl();
			ybzwi<byte> header = ybzwi<byte>.clzer;
			if (p1)
			{
				header = jjkhh.ppxhg<byte>(reader.gqfxt(2));
				// Rewinds so that mdnpl below reads the same two length bytes again as the length.
				reader.bapza -= 2;
			}
			int length = (int)reader.mdnpl();
			if (extensionType == (int)p0)
			{
				byte[] data = reader.gqfxt(length);
				if (p1)
				{
					ybzwi<byte> body = jjkhh.ppxhg<byte>(data);
					return body.tzvgz(header);
				}
				return (ybzwi<byte>)data;
			}
			// Skips the body of a non-matching extension to reach the next type field.
			reader.gpvim(length);
		}
		return ybzwi<byte>.clzer;
	}
}
